/*
 * Shows the blood total to one decimal place every frame and, on request, switches to the main
 * menu scene one second later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Blood_Final : MonoBehaviour {

    public int Blood_Counter;
    public Text Blood_Text;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        Blood_Text.text = "" + GameManager.Instance.BLOOD_MONEY.ToString("F1");
    }

    public void GoToAnotherScene()
    {
        StartCoroutine("ShowMenu");
    }

    IEnumerator ShowMenu()
    {
        // WaitForSeconds counts scaled time, so this delay stalls while Time.timeScale is zero.
        yield return new WaitForSeconds(1);
        Application.LoadLevel("D_MainUiPage");
    }
}
