using UnityEngine;
using UnityEngine.UI;

public class Target_Block : MonoBehaviour {

    public TARGET tARGET;
    public Text targetBLock;
    public Image fishImgBlock;
    public Sprite[] fish;

    // Use this for initialization
    void Start () {
        targetBLock.text = tARGET.CONTENT;
        // Shows fish sprite 0 for a target not yet reached and sprite 1 for any other status.
        if (tARGET.STATUS == 0)
        {
            fishImgBlock.sprite = fish[0];
        }
        else
        {
            fishImgBlock.sprite = fish[1];
        }
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
