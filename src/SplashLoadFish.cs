/*
 * Counts a loading percentage up on screen and calls Main_Admob.Load_ADMOB_APP once at start. It
 * then shows a button panel whose choice either clears saved data or keeps it, before loading
 * B_SplashScreen.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class SplashLoadFish : MonoBehaviour {
    public Image Fish;
    public Text NumCount;
    int counting;
    int count;
    public GameObject showButtonPanel;
    // Use this for initialization
    void Start () {
        StartCoroutine("SetCountText");
        Main_Admob.Load_ADMOB_APP();
    }
	
	// Update is called once per frame
	void Update () {
	
	}
    IEnumerator SetCountText()
    {
        NumCount.text = count + "%";
        count+=2;
        yield return new WaitForSeconds(0.1f);
        // Shows 0 to 100 in steps of 2 every 0.1 s; the panel appears once count reaches 100, just
        // after 98 is shown, and the loop stops after 100 is shown, once count is 102.
        if (count<102)
        {
            StartCoroutine("SetCountText");
        }
        if (count == 100)
        {
            showButtonPanel.SetActive(true);
        }


    }

    public void isNewGame(bool isTrue)
    {
        if (isTrue)
        {
            SaveData.DeletDataFromDisk();
            Application.LoadLevel("B_SplashScreen");
            
        }
        else
        {
            Application.LoadLevel("B_SplashScreen");
        }

   }

   
  

}
