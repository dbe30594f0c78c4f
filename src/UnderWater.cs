/*
 * Plays a blood splash on any PIRANHA-tagged collider that leaves this trigger.
 */
using UnityEngine;

public class UnderWater : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    private void OnTriggerExit2D(Collider2D other)
    {

        switch (other.tag)
        {
            case "PIRANHA":
                // Any exception from the Piranha_movement call, such as one from a missing
                // component, sends the effect to FollowSeed instead.
                try
                {
                    other.GetComponent<Piranha_movement>().Externalfunction(EFFECT.BLOOD_SPLASH);
                }
                catch { 
                    other.GetComponent<FollowSeed>().Externalfunction(EFFECT.BLOOD_SPLASH);
                }

                break;
        }
    }
}
