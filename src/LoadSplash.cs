/*
 * Waits as long as the splash_music clip lasts, then loads C_Start_main_scene; the clip is only
 * read for its length here.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadSplash : MonoBehaviour {

    public AudioClip splash_music;

	void Start () {
        StartCoroutine("LoadScreen");
    }

    // Update is called once per frame
    void Update () {

    }

 public    IEnumerator LoadScreen() {
        yield return new WaitForSeconds(splash_music.length);
        Application.LoadLevel("C_Start_main_scene");
    }
}
