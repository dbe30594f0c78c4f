using UnityEngine;

/// <summary>
/// Holds the boat spawner reference for the level; it has no behaviour of its own.
/// </summary>
public class GameLevelController : MonoBehaviour
{
    public BoatSpawner boatSpawner;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

}
