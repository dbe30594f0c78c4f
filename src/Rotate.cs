using UnityEngine;

public class Rotate : MonoBehaviour
{
    int speed = 15;
    float degrees = 90;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Turns 30 * speed degrees a second, whatever the frame time.
        degrees += 30.0f * speed * Time.deltaTime;
        transform.rotation = Quaternion.Euler(Vector3.forward * degrees);
    }
}
