using UnityEngine;

/// <summary>
/// Carries no state or logic; its Unity messages are empty.
/// </summary>
public class Upgrade_Panel : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
