using UnityEngine;

public class HitDone : MonoBehaviour {

    public BloodHitPanel BloodHit;
 
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// Called from an animation event on the hit effect.
    /// </summary>
    public void Animation_Done()
    {
        BloodHit.AnimationDone();
    }
}
