/*
 * Shows damage by switching on the blood spot at the given index, and leaves the level for
 * Game_Over once an index cannot be shown.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Blood_Spoter : MonoBehaviour
{
    public GameObject[] BloodSpots;
    public int healthPointer;

    // Use this for initialization
    private void Start()
    {
    }

    // Update is called once per frame
    private void Update()
    {
    }

    /// <summary>
    /// Any exception on activation, such as an index outside BloodSpots or an empty slot, is logged
    /// and loads the Game_Over scene.
    /// </summary>
    public void DecreaseHealth(int health)
    {
        try
        {
            BloodSpots[health].SetActive(true);
        }
        catch (System.Exception e)
        {
            Debug.Log("Game_Over " + e);
            UnityEngine.Application.LoadLevel("Game_Over");
        }
    }
}
