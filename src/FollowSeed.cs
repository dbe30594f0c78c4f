/*
 * Seed that trails the piranha, turns toward the mouse cursor and reacts to what it touches.
 * Update positions it using per-seed random offsets chosen in Start. Water contact turns off its
 * gravity. Touching an enemy raises blood money and asks Game_UI_Panel for achievement
 * notifications.
 */
using UnityEngine;

public class FollowSeed : MonoBehaviour
{
    public Vector3 offset;
    public GameObject Pirhna;
    Piranha_Ui_Handel piranha_Ui_Handel;
    int pos_x;
    int pos_y;
    public Piranha_movement piranha_Movement;
    private float randRange_x;
    private float randRange_y;
    public Money_Parent waterSplash;

    public float smooth_speed = 0.012f;
    // Use this for initialization
    void Start()
    {
        Pirhna = GameObject.FindGameObjectWithTag("PIRANHA");
        piranha_Movement = Pirhna.GetComponent<Piranha_movement>();
        piranha_Ui_Handel = Pirhna.GetComponent<Piranha_Ui_Handel>();
        // The x offset falls between -0.02 and 0 and the y offset between 0 and 0.02; both stay
        // fixed for this seed's life.
        randRange_x = Random.Range(0, -0.02f);
        randRange_y = Random.Range(0, 0.02f);
        offset = new Vector3(randRange_x, randRange_y, 0);
    }

    bool facingRight = true;

    // Update is called once per frame
    void Update()
    {
        Vector3 targetDir = Camera.main.ScreenToWorldPoint(Input.mousePosition) - transform.position;
        targetDir.Normalize();
        // The flag and the sign of the x scale toggle together. Starting true, the first frame
        // with the cursor to the right flips the seed, and it flips back once the cursor is to the
        // left.
        if (targetDir.x > -180 && targetDir.x < 0 && !facingRight)
        {
            Flip();
        }
        else if (targetDir.x > 0 && targetDir.x < 180 && facingRight) {
            Flip();
        }


        Vector3 desired_position = new Vector3(Pirhna.transform.position.x + randRange_x, Pirhna.transform.position.y + randRange_y, 0);
        Vector2 smooth_positon = Vector3.Lerp(transform.position, desired_position, smooth_speed);
        // The lerp closes 1.2% of the gap each frame, so a seed 10 units away moves 0.12. The
        // offsets are then applied again, with the sign of x reversed.
        transform.position = new Vector3(smooth_positon.x - randRange_x, smooth_positon.y + randRange_y, 0);
    }

    void FixedUpdate()
    {

    }

    public void Flip()
    {
        facingRight = !facingRight;
        Vector3 newScale = transform.localScale;
        newScale.x *= -1;
        transform.localScale = newScale;
    }


    private void OnTriggerEnter2D(Collider2D collision)
    {
        switch (collision.tag)
        {
            case "WATER":
                // Zero gravity keeps the seed from sinking once it is in water.
                gameObject.GetComponent<Rigidbody2D>().gravityScale = 0;
                break;
            case "ENEMY":
                gameObject.GetComponent<BloodSplash>().Splash(collision.transform);
                piranha_Movement.IncreaseBlood();
                // Setting FIRST_LITRE to 1 here is what lets calculateNotification show target 5
                // and move the flag to 2, so that notification appears once.
                if (GameManager.Instance.BLOOD_MONEY > 1)
                {
                    GameManager.Instance.FIRST_LITRE = 1;
                    piranha_Movement.game_UI_Panel.PlayNotication(4);
                }
                if (GameManager.Instance.FIRST_LITRE == 1)
                {
                    // The checks below can call calculateNotification several times per hit. The
                    // STATUS guard in PlayNotication keeps each of targets 0 to 5 from repeating.
                    piranha_Movement.game_UI_Panel.calculateNotification();
                }
                  if(GameManager.Instance.PIRATE_DEAD >= 20)
                {
                  piranha_Movement.game_UI_Panel.calculateNotification();
                }
                  if(GameManager.Instance.PIRATE_DEAD >= 40)
                {
                    piranha_Movement.game_UI_Panel.calculateNotification();
                } 
                if (GameManager.Instance.WEIGHT >= 20)
                 {
                    piranha_Movement.game_UI_Panel.calculateNotification();
                 } 
                if (GameManager.Instance.WEIGHT >= 20)
                 {
                    piranha_Movement.game_UI_Panel.calculateNotification();
                 }   
                break;
        }
    }
    public void TriggerWaterSplash()
    {
        waterSplash.transform.position = new Vector3(transform.position.x, transform.position.y, 0);
        waterSplash.GetComponent<Money_Parent>().SplashMoney();
    }
    public void Externalfunction(EFFECT effect)
    {
        // Only BLOOD_SPLASH has an action; WATER_BUBBLE is accepted and ignored.
        switch (effect)
        {
            case EFFECT.BLOOD_SPLASH:
                TriggerWaterSplash();
                break;
            case EFFECT.WATER_BUBBLE:
                break;
        }
    }
}
