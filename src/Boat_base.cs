/*
 * Passes piranha contacts to the boat with a running hit count, and recycles the boat when it
 * touches a BOAT_END object.
 */
using UnityEngine;

public class Boat_base : MonoBehaviour
{
   public Boat boat;
    public int Count;
    void Start()
    {

    }
    void Update()
    {

    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        switch (collision.tag)
        {
            case "PIRANHA":
                try
                {
                    Count++;
                    // Count starts at 0, so the first hit passes 1; any exception here, such as
                    // from a short sprite array, is logged and the boat is sunk instead.
                    boat.hitByPirhana(Count);
                }
                catch (System.Exception e)
                {
                    Debug.Log("BOAT BASE EXCEPTION" + e);
                    boat.stopBoat();
                }
                    break;
            case "BOAT_END":
                Debug.Log("DEBUG CONTACT BOAT");
                boat.RecycleBoat();
                break;
        }
    }
}
