/*
 * Counts hits on a UI label. HIT shows the blood image and raises the count. AnimationDone,
 * reached through HitDone, hides the image and zeroes the count three seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BloodHitPanel : MonoBehaviour
{

    public Text HitCount;
    public int HitCountNum;
    public GameObject blood_Obj;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }


    public void HIT()
    {
        blood_Obj.SetActive(true);
        HitCountNum += 1;
        HitCount.text = "" + HitCountNum;

    }

    public void AnimationDone()
    {
        blood_Obj.SetActive(false);
        // A HIT during these three seconds does not cancel the reset, so the count still drops to
        // zero.
        StartCoroutine("ResetCountDown");
      
    }

    IEnumerator ResetCountDown()
    {
        yield return new WaitForSeconds(3);
        HitCountNum = 0;
    }


}
