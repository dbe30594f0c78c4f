/*
 * Turns on one randomly chosen background algae object when the scene starts.
 */
using UnityEngine;

public class AlgaeManager : MonoBehaviour
{
    public GameObject[] bg_algae_Object;

    void Start()
    {
        bg_algae_Object[Random.Range(0, bg_algae_Object.Length)].SetActive(true);
    }
    void Update()
    {

    }
}
