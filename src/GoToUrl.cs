using UnityEngine;

public class GoToUrl : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    /// <summary>
    /// Meant for UI button events. url goes to Application.OpenURL unchanged.
    /// </summary>
    public void OpenURL(string url)
    {
        Application.OpenURL(url); 
    }
}
