/*
 * Moves a player-controlled vehicle from the Horizontal and Vertical input axes and fires pooled
 * bullets with the space key. Each frame, Update turns it by the horizontal axis, accelerates or
 * brakes a signed speed, and moves it along its local up direction.
 */
#region

using Renvonix.Components.ObjectPooling;
using UnityEngine;

#endregion

public class Tank : MonoBehaviour
{
    public string Horizontal1;
    public string Vertical1;
    public Vector2 move, velocity;
    private float speed;
    public float maxSpeed = 5.0f;
    public float acceleration = 5.0f;
    public float brake = 5.0f;
    public float turnSpeed = 30.0f;
    public GameObject ball;
    private GameObject spawnedBullet;
    public GameObject BulletSpawnParent;
    public AudioClip shootBulletSound;

    // Use this for initialization
    void Start()
    {

    }


    void Update()
    {
        var h = Input.GetAxis("Horizontal");
        transform.Rotate(0, 0, -h * turnSpeed * Time.deltaTime);

        var v = Input.GetAxis("Vertical");
        if (v > 0)
        {
            speed = speed + acceleration * Time.deltaTime;
        }
        else if (v < 0)
        {
            speed = speed - acceleration * Time.deltaTime;
        }
        else if (speed > 0)
        {
            // With no vertical input, brake pulls speed back toward zero from either direction and
            // stops there.
            speed = Mathf.Clamp(speed - brake * Time.deltaTime, 0, maxSpeed);
        }
        else
        {
            // Mirrors the case above for reverse motion: a speed of -2 with brake 5 and a 0.1 s
            // frame becomes -1.5.
            speed = Mathf.Clamp(speed + brake * Time.deltaTime, -maxSpeed, 0);
        }

        // Keeps speed within plus or minus maxSpeed; with the defaults, holding forward from rest
        // reaches 5 after one second.
        speed = Mathf.Clamp(speed, -maxSpeed, maxSpeed);

        Vector2 velocity = Vector2.up * speed;

        transform.Translate(velocity * Time.deltaTime, Space.Self);

        if (Input.GetKeyDown(KeyCode.Space))
        {
            spawn();
        }

    }

    void spawn()
    {
        spawnedBullet = PoolManager.Instance.Spawn2D(ball);
        // Parenting the bullet to BulletSpawnParent, zeroing its local pose and then unparenting
        // it places it at the spawn point's world position and rotation without it following the
        // vehicle afterwards.
        spawnedBullet.transform.SetParent(BulletSpawnParent.transform);
        spawnedBullet.transform.localPosition = new Vector3(0, 0, 0);
        spawnedBullet.transform.localRotation = Quaternion.Euler(0, 0, 0);
        spawnedBullet.transform.SetParent(null);
    }


}
