using UnityEngine;

/// <summary>
/// Forwards piranha contact on the body collider to the main Shark for health loss.
/// </summary>
public class SharkMidBody : MonoBehaviour
{

    public GameObject sharkMainBody;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        switch (collision.tag)
        {
            case "PIRANHA":
                sharkMainBody.GetComponent<Shark>().DecrementHealth();
                break;
        }
    }
}
