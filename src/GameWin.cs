using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameWin : MonoBehaviour {
    float GameWinTime = 2.5f;
    // Use this for initialization
    void Start () {
        StartCoroutine("GameOverEnum");
    }
	
	// Update is called once per frame
	void Update () {
	}
    /// <summary>
    /// Loads the main UI scene after GameWinTime seconds (2.5). The scene must be in the build
    /// settings.
    /// </summary>
    IEnumerator GameOverEnum()
    {
        yield return new WaitForSeconds(GameWinTime);
        Application.LoadLevel("D_MainUiPage");
    }
}
