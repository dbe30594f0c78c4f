/*
 * Drifts a pooled coin toward a random local point while shrinking it, and returns it to the pool
 * once its x scale reaches zero.
 */
using UnityEngine;

public class Money_Spread : MonoBehaviour
{
    public int xPos, yPos;
    private Vector3 newPosition;
    private float speed = .008f;
    private float rotateVal;
    private float c;

    //convert to alpha text
    private float alphaVal = 100;

    // Use this for initialization
    private void Start()
    {
        xPos = Random.Range(0, 360);
        yPos = Random.Range(0, 360);
        rotateVal = Random.Range(0f, 1f);

        newPosition = new Vector3(xPos, yPos, 0);
        name = gameObject.name;
        // Recycle later receives this name, so it is stored without the "(Clone)" suffix that
        // instantiation adds.
        gameObject.name = name = name.Replace("(Clone)", string.Empty);
    }

    private void Update()
    {
        transform.localPosition = Vector3.Lerp(transform.localPosition, newPosition, Time.deltaTime * speed);
        transform.Rotate(Vector3.right * Time.deltaTime);
        transform.Rotate(0, 0, rotateVal);
        transform.localEulerAngles = new Vector3(0, 0, rotateVal);
        alphaVal = c - 0.01f;
        // Each frame takes 0.01 off x and y scale, so a coin spawned at scale 1 by Money_Parent
        // lasts about 100 frames before it is recycled.
        transform.localScale -= new Vector3(0.01f, 0.01f, 0);

        if (transform.localScale.x <= 0)
        {
            PoolManager.Instance.Recycle(name, gameObject);
        }
    }

    private void FixedUpdate()
    {
    }
}
