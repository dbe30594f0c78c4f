using UnityEngine;

/// <summary>
/// Attaches to an object but holds no behaviour.
/// </summary>
public class Drop_Spawn : MonoBehaviour
{
    // Use this for initialization
    private void Start()
    {
    }

    // Update is called once per frame
    private void Update()
    {
    }
}
