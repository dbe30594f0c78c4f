using UnityEngine;

/// <summary>
/// Only holds sprites for other code; it has no behaviour of its own.
/// </summary>
public class RandomBlood : MonoBehaviour {

    public Sprite[] bloodSpots;


	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
