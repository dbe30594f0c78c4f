/*
 * Moves this object toward the PIRANHA-tagged object each physics step and adds a small random
 * push after the smoothing.
 */
using UnityEngine;
public class FollowPlayer : MonoBehaviour
{

    public Transform target;
    public Transform rocket;
    public float smooth_speed = 0.012f;
    public Vector3 offset;

    public GameObject Pirhna;
    Piranha_Ui_Handel piranha_Ui_Handel;

    float pos_x;
    float pos_y;
    // Use this for initialization
    void Start()
    {
        Pirhna = GameObject.FindGameObjectWithTag("PIRANHA");
        target = Pirhna.gameObject.transform;
        pos_x = Random.Range(0.04f, 0.06f);
        pos_y = Random.Range(0.01f, -0.02f);
    }

    // Update is called once per frame
    void Update()
    {

    }

    void FixedUpdate()
    {
        Vector2 desired_position = target.transform.position + offset;
        Vector2 smooth_positon = Vector3.Lerp(transform.position, desired_position, smooth_speed);	
        // Because pos_x is added every step, a still target is never reached. With pos_x 0.05 and
        // smoothing 0.012, the object settles about 4.2 units to the right of target plus offset.
        transform.position = new Vector3(smooth_positon.x + pos_x, smooth_positon.y + pos_y);
    }
}
