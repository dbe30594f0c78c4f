/*
 * Moves a pooled wave right at a fixed speed and returns it to PoolManager once it has travelled
 * pos_add from its start.
 */
using UnityEngine;

public class NewWAVE : MonoBehaviour {

    float wavespeed = 5f;
    public float DeadToEnd ;
    public float end_pos = 100f;
    public float curr_pos;
    public float pos_add = 120f;
    // Use this for initialization
    void Start()
    {
        // Example: a start at x = -10 with pos_add 120 gives end_pos 110.
        curr_pos = transform.position.x;
        end_pos = curr_pos + pos_add;
        name = gameObject.name;
        gameObject.name = name = name.Replace("(Clone)", string.Empty);
    }
    void Update() {
        transform.position += Vector3.right * Time.deltaTime * wavespeed;

        if (transform.position.x >= end_pos)
        {
            PoolManager.Instance.Recycle(name, gameObject);
        }
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
      
    }
}
