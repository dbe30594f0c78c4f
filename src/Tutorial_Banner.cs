/*
 * Shows one randomly chosen tutorial image and tip when the banner starts, and closes it by
 * setting the animator's "close" flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class Tutorial_Banner : MonoBehaviour {

    public Animator myAnimator;
    public TUTORIAL[] tUTORIALs;
    public Image tutoImage;
    public Text tipMsg;

	// Use this for initialization
	void Start () {
        myAnimator = this.gameObject.GetComponent<Animator>();
        ShowTutorial();
	}
    public void ShowTutorial()
    {
        // The upper bound is exclusive, so any entry can appear; tUTORIALs must not be empty.
        int i = Random.RandomRange(0, tUTORIALs.Length);
        tutoImage.sprite = tUTORIALs[i].Images;
        tipMsg.text = tUTORIALs[i].content;
    }
	// Update is called once per frame
	void Update () {
		
	}

    public void closeAnimation()
    {
        myAnimator.SetBool("close",true);
    }
	
}
