/*
 * Shows the swag and blood money the current level needs, and unlocks the next level when the
 * player already meets both. It then activates the level objects up to the unlocked index.
 * Out-of-range indexes are caught and logged rather than ending Start.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class LevelManagerPanel : MonoBehaviour {
    public GameObject[] LevelObjects;
    public string[] LevelName;
    public string[] Needed_Blood;
    public Text needed_blood_txt;
    public Text needed_swag_txt;

    public LEVEL_OBJECT[] lEVEL_OBJECT;
	// Use this for initialization
	void Start () {
        try
        {
            needed_swag_txt.text = string.Empty + lEVEL_OBJECT[GameManager.Instance.SCENE_LEVEL_COUNT].SWAG;
            needed_blood_txt.text = string.Empty + lEVEL_OBJECT[GameManager.Instance.SCENE_LEVEL_COUNT].NEEDED_BLOOD_MONEY;
        }
        catch (Exception)
        {
            // Reached when SCENE_LEVEL_COUNT runs past the array, so entry 5 is shown instead,
            // which needs at least six entries.
            needed_swag_txt.text = string.Empty + lEVEL_OBJECT[5].SWAG;
            needed_blood_txt.text = string.Empty + lEVEL_OBJECT[5].NEEDED_BLOOD_MONEY;
            Debug.Log("You Win");
        }
        try
        {
            // Swag only has to reach the target, while blood money must exceed it: with SWAG 3
            // against a need of 3 the first test holds, but blood 50 against a need of 50 fails.
            if (lEVEL_OBJECT[GameManager.Instance.SCENE_LEVEL_COUNT].SWAG-1 < GameManager.Instance.SWAG && lEVEL_OBJECT[GameManager.Instance.SCENE_LEVEL_COUNT].NEEDED_BLOOD_MONEY < GameManager.Instance.BLOOD_MONEY)
            {
                GameManager.Instance.SCENE_LEVEL_COUNT++;
            }
        }
        catch (Exception)
        {
            Debug.Log("You Win");
        }
        // The bound is inclusive, so level count 2 activates objects 0, 1 and 2; the texts above
        // still show the requirements from before any increment.
        for (int i = 0; i <= GameManager.Instance.SCENE_LEVEL_COUNT; i++)
        {
            try
            {
                LevelObjects[i].SetActive(true);
            }catch (Exception e)
            {
                Debug.Log("You Win" + e);
            }
        }

    }
	
	// Update is called once per frame
	void Update () {
	
	}

    public void onclickOnLevelLoad(int i)
    {
       Application.LoadLevel(LevelName[i]);
        GameManager.Instance.GAME_LEVEL = i;
    }
}
