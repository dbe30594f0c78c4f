using UnityEngine;
using UnityEngine.EventSystems;

public class NotificationDone : MonoBehaviour {

    Animator animator;
    // Use this for initialization
    void Start () {
        animator = GetComponent<Animator>();
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// Animation event that resets "close" so the next notification can play.
    /// </summary>
    public void NotifactionCompleted()
    {
        Debug.Log("NotifactionCompleted");
        animator.SetBool("close", false);
    }
}
