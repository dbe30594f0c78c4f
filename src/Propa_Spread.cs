/*
 * Drifts a pooled piece toward a random local point while shrinking it quickly, and returns it to
 * the pool once its x scale reaches zero.
 */
using UnityEngine;

public class Propa_Spread : MonoBehaviour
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
        xPos = Random.Range(0, 250);
        yPos = Random.Range(0, -250);
        rotateVal = Random.Range(0f, 1f);

        newPosition = new Vector3(xPos, yPos, 0);
        name = gameObject.name;
        gameObject.name = name = name.Replace("(Clone)", string.Empty);
    }

    private void Update()
    {
        transform.localPosition = Vector3.Lerp(transform.localPosition, newPosition, Time.deltaTime * speed);
        alphaVal = c - 0.01f;
        // At 0.09 per frame, a piece spawned at scale 3 by Propa_Parent reaches zero after 34
        // frames (3 / 0.09 is about 33.3) and is recycled.
        transform.localScale -= new Vector3(0.09f, 0.09f, 0);

        if (transform.localScale.x <= 0)
        {
            PoolManager.Instance.Recycle(name, gameObject);
        }
    }

    private void FixedUpdate()
    {
    }
}
