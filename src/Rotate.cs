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
        // Degrees grows without bound each frame and is then scaled by deltaTime, so rotation
        // speed depends on frame rate.
        degrees += 30.0f;
        transform.rotation = Quaternion.Euler(Vector3.forward * degrees * Time.deltaTime * speed);
    }
}
