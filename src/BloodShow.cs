using UnityEngine;
using UnityEngine.UI;

public class BloodShow : MonoBehaviour {

    public Text show_Blood;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // Refreshes the blood total every frame, so it tracks changes made anywhere.
        show_Blood.text = "" + GameManager.Instance.BLOOD_MONEY;
	}
}
