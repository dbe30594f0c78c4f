/*
 * Holds two serializable strings, dollar_amt and blood, with no behaviour.
 */
using UnityEngine;
using UnityEngine.EventSystems;

[System.Serializable]
public class Purchase_panel_model
{
    public string dollar_amt;
    public string blood;
}
