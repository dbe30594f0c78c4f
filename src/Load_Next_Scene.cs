using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Load_Next_Scene : MonoBehaviour {

    public AudioClip playIntro;

    // Use this for initialization
    void Start () {
        StartCoroutine("LoadScreen");

    }
	
	// Update is called once per frame
	void Update () {
		
	}
    /// <summary>
    /// Holds the intro screen for the length of the intro clip, then opens the main menu.
    /// </summary>
    IEnumerator LoadScreen()
    {
        yield return new WaitForSeconds(playIntro.length);
		Application.LoadLevel("D_MainUiPage");
    }
}
