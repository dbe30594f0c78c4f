/*
 * Runs the in-game HUD. Start picks random looping background music and requests an interstitial.
 * Tutorial_Done then enables the player effect, closes the tutorial, and starts the timer and boat
 * spawning. Update polls TimerStarted until TimeForWait seconds pass; the timer object then
 * appears, and 15 seconds later the ad shows and the menu scene loads. Achievement notifications
 * flow through calculateNotification and PlayNotication, which mark each TARGET as shown so it
 * appears once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Game_UI_Panel : MonoBehaviour
{
	public GameObject Health_indicator;
	public GameObject Tutorial_Banner;
    public Animator Game_Ui_Panel_anim;
    public TARGET[] tARGET;
    public Text notification_text;
    public Animator tutorial_anim;
    public Animator Notification_anim;
    public GameObject Piranha;
    public Time timeCountDown;
    public GameObject timerobj;
    public Text timerText;
    private float startTime;
    public GameObject GameCompleted;
    public BloodHitPanel bloodHitPanel;
    public float healthBar;
    public bool isBool;
    public AudioClip[] bg_audioClip;
    public AudioSource bg_audioSource;
    public BoatSpawner boatSpawner;
    public GameObject Shark;
    public int TimeForWait = 5;
    // Use this for initialization
    void Start()
    {
		// The integer Random range excludes its upper bound, so any clip can be chosen;
		// bg_audioClip needs at least one entry.
		int music_sfx = Random.RandomRange(0, bg_audioClip.Length);
        bg_audioSource.clip = bg_audioClip[music_sfx];
        bg_audioSource.Play();
        bg_audioSource.loop = true; 
		Main_Admob.RequestInterstitial();
    }

    // Update is called once per frame
    void Update()
    {
        if (isBool)
            TimerStarted();
    }

    public void TimerOnloadStarted()
    {
        startTime = Time.time;
        isBool = true;
        boatSpawner.SpawnBoatStart();
    }

    /// <summary>
    /// Called every frame from the timer's start until TimeForWait has passed; the timer text stays
    /// empty.
    /// </summary>
    public void TimerStarted()
    {
        // With TimeForWait 5, the first frame where t exceeds 5 seconds triggers. The modulo would
        // matter only past 60 seconds, which the default never reaches.
        float t = Time.time - startTime;

        timerText.text = string.Empty;
        // Once past TimeForWait the timer stops, so only one 15 s wait shows the ad and loads the
        // menu.
        if (t % 60 > TimeForWait)
        {
			timerobj.SetActive(true);
            StartCoroutine("ShowTheLoadLevel");
            isBool = false;
        }
    }

		
	IEnumerator ShowTheLoadLevel()
	{
		yield return new WaitForSeconds(15);
		Main_Admob.ShowAd ();
		Application.LoadLevel("D_MainUiPage");
    }

    public void Tutorial_Done()
    {
		 this.Piranha.GetComponent<Open_Player_effect>().enabled = true;
        tutorial_anim.SetBool("close", true);
        Health_indicator.SetActive(true);
		TimerOnloadStarted();
    }

    /// <summary>
    /// Cases 0 to 5 share one rule: an entry with STATUS 0 has its CONTENT shown, is marked 1 and
    /// schedules a close 10 seconds later. Other values, such as the 6 and 7 sent by
    /// calculateNotification, match no case.
    /// </summary>
    public void PlayNotication(int i)
    {
        switch (i)
        {
            case 0:
                if (tARGET[i].STATUS == 0)
                {
					
                    notification_text.text = tARGET[i].CONTENT;
                    tARGET[i].STATUS = 1;
                    Notification_anim.SetBool("close",true);
                    StartCoroutine("waitNotification");
                }
                break;
            case 1:
                if (tARGET[i].STATUS == 0)
                {
                    notification_text.text = tARGET[i].CONTENT;
                    tARGET[i].STATUS = 1;
                    Notification_anim.SetBool("close", true);
                    StartCoroutine("waitNotification");
                }
                break;
            case 2:
                if (tARGET[i].STATUS == 0)
                {
                    notification_text.text = tARGET[i].CONTENT;
                    tARGET[i].STATUS = 1;
                    Notification_anim.SetBool("close", true);
                    StartCoroutine("waitNotification");
                }
                break;
            case 3:
                if (tARGET[i].STATUS == 0)
                {
                    notification_text.text = tARGET[i].CONTENT;
                    tARGET[i].STATUS = 1;
                    Notification_anim.SetBool("close", true);
                    StartCoroutine("waitNotification");
                }
                break;
            case 4:
                if (tARGET[i].STATUS == 0)
                {
					tARGET[i].STATUS = 1;
                    notification_text.text = tARGET[i].CONTENT;
					
                    Notification_anim.SetBool("close", true);
                    StartCoroutine("waitNotification");
                }
                break;
            case 5:
                if (tARGET[i].STATUS == 0)
                {
					tARGET[i].STATUS = 1;
                    notification_text.text = tARGET[i].CONTENT;
					
                    Notification_anim.SetBool("close", true);
                    StartCoroutine("waitNotification");
                }
                break;

        }
    }
    public IEnumerator waitNotification()
    {
        // closeNotification sets "close" to true again; nothing in this class sets it to false.
        yield return new WaitForSeconds(10);

        closeNotification();
    }

    public void calculateNotification()
    {
        // Thresholds are strict and checked in order. WEIGHT 36 requests target 0 and then target
        // 1 in one pass, and the second overwrites the text, so target 1's content stays shown.
        if (GameManager.Instance.WEIGHT > 20)
        {
            PlayNotication(0);
        }
        if (GameManager.Instance.WEIGHT > 35)
        {
            PlayNotication(1);
        }
        if (GameManager.Instance.PIRATE_DEAD > 10)
        {
            PlayNotication(2);
        }
        if (GameManager.Instance.PIRATE_DEAD > 40)
        {
            PlayNotication(3);
        }
        // Any positive FIRST_JUMP is set to 1 and target 4 is requested; STATUS keeps it from
        // showing twice.
        if (GameManager.Instance.FIRST_JUMP > 0)
        {
            GameManager.Instance.FIRST_JUMP = 1;
            PlayNotication(4);

        }
        // Moving FIRST_LITRE from 1 to 2 makes this branch fire once, after FollowSeed sets the
        // flag on the first litre.
        if (GameManager.Instance.FIRST_LITRE == 1)
        {
            GameManager.Instance.FIRST_LITRE = 2;
            PlayNotication(5);
        }
        if (GameManager.Instance.SEEDS >= 21)
        {
            PlayNotication(6);
        }
        if (GameManager.Instance.CLEAR_AREA_6 == 1)
        {
            PlayNotication(7);
        }
    }

    public void BytePiranha()
    {
        // Each bite adds 0.1 to healthBar, so ten bites add 1.0, and the hit is passed to the
        // blood panel counter.
        healthBar += 0.1f;
        bloodHitPanel.HIT();

    }

    public void closeNotification()
    {
        Notification_anim.SetBool("close", true);
    }

    public void GameIsCompletedShowTheScore()
    {
        GameCompleted.SetActive(true);
    }
}
