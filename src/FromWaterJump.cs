/*
 * Throws the piranha out of the water when Piranha_movement sees it leave, then lets it fall back.
 * TrigerWater copies the facing and IsOnlyUp flags from Piranha_movement, pushes the body up and
 * sideways, and starts jumpByDown. That coroutine turns gravity on after 0.5 s and, 0.8 s later,
 * turns it off and clears Piranha_movement.IsOnlyUp so input works again. Start must have cached
 * the Rigidbody2D before TrigerWater runs.
 */
using System.Collections;
using UnityEngine;

public class FromWaterJump : MonoBehaviour
{
    private Rigidbody2D m_rigitBody;
    public GameObject camera_move;
    public bool isTrigger;
    public bool IsOnlyUp;
    public float TrigerWaterCOUNT;

    public float jumpVelocity = 700f;
    public float jumpTorque = 30;
    public bool facingRight = true;

    // Use this for initialization
    private void Start()
    {
        m_rigitBody = this.gameObject.GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    private void Update()
    {
    }

    public void TrigerWater()
    {
        StartCoroutine("jumpByDown");

        IsOnlyUp = gameObject.GetComponent<Piranha_movement>().IsOnlyUp;
        facingRight = gameObject.GetComponent<Piranha_movement>().facingRight;

        // In Piranha_movement facingRight becomes true after flipping toward a pointer on the
        // left, so the sideways push goes left in that case and right otherwise.
        if (facingRight)
        {
            m_rigitBody.AddForce(Vector2.up * jumpVelocity);
            m_rigitBody.AddForce(Vector2.left * jumpVelocity);
        }
        else if (!facingRight)
        {
            m_rigitBody.AddForce(Vector2.up * jumpVelocity);
            m_rigitBody.AddForce(Vector2.right * jumpVelocity);
        }
    }

    /// <summary>
    /// Picks a point 10 units left or right of camera_move and, when facing right, clears the
    /// rotation; it waits 0.2 s, or 0.4 s in total when facing right.
    /// </summary>
    private IEnumerator RotateOnWater()
    {
        Vector3 pos;

        if (facingRight)
        {
            pos = new Vector3(camera_move.transform.position.x - 10, camera_move.transform.position.y, 0);
            transform.rotation = Quaternion.Euler(0, 0, 0);

            yield return new WaitForSeconds(0.2f);
        }
        else
        {
            pos = new Vector3(camera_move.transform.position.x + 10, camera_move.transform.position.y, 0);
        }
        yield return new WaitForSeconds(0.2f);
    }

    private void Flip()
    {
        facingRight = !facingRight;
        Vector3 theScale = transform.localScale;
        theScale.x *= -1;
        transform.localScale = theScale;
    }

    private IEnumerator jumpByDown()
    {
        yield return new WaitForSeconds(0.5f);
        gameObject.GetComponent<Rigidbody2D>().gravityScale = 1;
        yield return new WaitForSeconds(0.8f);
        gameObject.GetComponent<Piranha_movement>().IsOnlyUp = false;
        gameObject.GetComponent<Rigidbody2D>().gravityScale = 0;
    }
}
