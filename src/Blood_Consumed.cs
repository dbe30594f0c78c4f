using UnityEngine;

/// <summary>
/// Attaches to an object but holds no behaviour.
/// </summary>
public class Blood_Consumed : MonoBehaviour
{
    private void Start()
    {
    }

    // Update is called once per frame
    private void Update()
    {
    }
}
