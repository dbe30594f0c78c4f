using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Intro glide that eases toward target[0] and then hands control to Piranha_movement after one
/// second.
/// </summary>
public class Open_Player_effect : MonoBehaviour
{
    //target position
    public Transform[] target;

    public Vector3 offset;

    public float smooth_speed = 0.012f;

    public Piranha_movement piranha_movement;

    public int count = 0;

    // Use this for initialization
    private void Start()
    {
        isFirstTrue = true;

        StartCoroutine("EnableMovement");
    }

    public bool isFirstTrue, isSecondTrue;

    // Update is called once per frame
    private void Update()
    {
        // Lerp by a fixed fraction per frame: each frame covers 1.2% of the remaining gap, so it
        // slows near the target.
        if (isFirstTrue && target[0].position != transform.position)
        {
            //get position and add offest
            Vector2 point = target[0].transform.position + offset;

            //to the Lerping later
            Vector2 SmoothToTarget = Vector2.Lerp(transform.position, point, smooth_speed);

            //then finally update
            transform.position = new Vector3(SmoothToTarget.x, SmoothToTarget.y, 0);
        }

        // isSecondTrue is never set here; target[1] must still be assigned if it is set from
        // elsewhere.
        if (isSecondTrue && target[1].position != transform.position)
        {
            //get position and add offest
            Vector2 point = target[1].transform.position + offset;

            //to the Lerping later
            Vector2 SmoothToTarget = Vector2.Lerp(transform.position, point, smooth_speed);

            //then finally update
            transform.position = new Vector3(SmoothToTarget.x, SmoothToTarget.y, 0);
        }
    }

    private IEnumerator EnableMovement()
    {
        yield return new WaitForSeconds(1f);
        this.isFirstTrue = false;

        // Disables this script so Update stops pulling the fish once movement takes over.
        gameObject.GetComponent<Open_Player_effect>().enabled = false;
        piranha_movement.enabled = true;
    }
}
