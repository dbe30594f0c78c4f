/*
 * Copies a countdown string into this object's Text each frame. When the count reaches 1, it hands
 * control to the player effect and, one second later, shows the completion panel.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CountDown : MonoBehaviour
{
	public Open_Player_effect open_Player_Effect;
    public string countDown;
    public Game_UI_Panel game_UI_Panel;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        GetComponent<UnityEngine.UI.Text>().text = "" + countDown;
    }

    public void change_count(int i)
    {
        countDown = "" + i;
        if (i == 1)
        {
			StartCoroutine("ShowAnimationDone");
        }
    }
    public IEnumerator ShowAnimationDone()
    {  
		// Movement is disabled first so piranha_movement stops updating while the end effect runs.
		open_Player_Effect.piranha_movement.enabled = false;
		open_Player_Effect.enabled = true;
        open_Player_Effect.isSecondTrue = true;
        yield return new WaitForSeconds(1);
		
        game_UI_Panel.GameIsCompletedShowTheScore();
    }
}
