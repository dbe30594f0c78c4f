using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
public class Game_Over : MonoBehaviour {
    public float GameOver= 5f;
    // Use this for initialization
    void Start () {
        StartCoroutine("GameOverEnum");
    }
	
	// Update is called once per frame
	void Update () {
	}
     /// <summary>
     /// WEIGHT is reset at once. The main UI scene loads after GameOver seconds (5 by default).
     /// </summary>
     IEnumerator GameOverEnum() {
        GameManager.Instance.WEIGHT = 5;
        yield return new WaitForSeconds(GameOver);
        Application.LoadLevel("D_MainUiPage");
    }
}
