/*
 * Moves a UI coin toward a random world point, spins it and fades every child CanvasRenderer by
 * 0.01 per physics step, destroying it when faded.
 */
using UnityEngine;
using UnityEngine.UI;

public class money_blast : MonoBehaviour
{
    public int xPos, yPos;
    Vector3 newPosition;
    float speed = .8f;
    float rotateVal;
    float alphaVal = 100;
    CanvasRenderer[] canvasRenderers;

    // Use this for initialization
    private void Start()
    {
        xPos = Random.Range(0, 360);
        yPos = Random.Range(0, 360);
        rotateVal = Random.Range(0f, 1f);
        newPosition = new Vector3(xPos, yPos, 0);
        canvasRenderers = GetComponentsInChildren<CanvasRenderer>();
    }

    private void FixedUpdate()
    {
        transform.position = Vector3.Lerp(transform.position, newPosition, Time.deltaTime * speed);
        transform.Rotate(0, 0, rotateVal);
        for (int i = 0; i < canvasRenderers.Length; i++)
        {
            alphaVal = (canvasRenderers[i].GetAlpha()) - 0.01f;
            canvasRenderers[i].SetAlpha(alphaVal);
        }

        // alphaVal holds the last renderer's new alpha; from alpha 1 that takes 100 fixed steps,
        // and with no CanvasRenderer it stays 100, so the object is never destroyed.
        if (alphaVal <= 0)
        {
            DestroyImmediate(gameObject);
        }
    }
}
