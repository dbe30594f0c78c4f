/*
 * Serializable holder for one pool setting, an initial capacity.
 */
#region

using UnityEngine;

#endregion

[System.Serializable]
public class ObjectToPool
{
    public int initialCapacity;
}
