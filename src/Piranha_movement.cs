/*
 * Drives the player piranha: while the pointer is held it swims toward it, and trigger contacts
 * decide the rest. Update mirrors the PLAYER_FSM state into CURR_STATE, feeds a WATER command on a
 * held button and runs pirahnaMove in WATER_FLOAT. Leaving water starts the FromWaterJump jump;
 * entering triggers handle water, enemies bitten for blood, and propeller or shark hits passed to
 * Blood_Spoter. Counters live in GameManager, and game_UI_Panel must be assigned for the
 * notification calls.
 */
using UnityEngine;

// Effects that other objects raise on the piranha through Externalfunction.
public enum EFFECT
{
    BLOOD_SPLASH,
    WATER_BUBBLE
}

public class Piranha_movement : MonoBehaviour
{
    /// <summary>
    /// Used as a per-frame Lerp fraction with no time scaling: 10 units from the pointer, the fish
    /// moves 0.04 units that frame.
    /// </summary>
    public float moveSpeed = 0.004f;
    public bool facingRight = true;

    /// <summary>
    /// Set true on leaving the water and cleared by FromWaterJump about 1.3 s later; while it is
    /// true, clicks reach the state machine only if isFloating is set.
    /// </summary>
    public bool IsOnlyUp;
    public bool isFloating;

    public GameObject waterSplash;
    public string CURR_STATE = "CURRENT_STATE";

    public PLAYER_FSM pLAYER_FSM;

    public int count_Blood;

    public Game_UI_Panel game_UI_Panel;

    public Blood_Spoter blood_spoter;
    /// <summary>
    /// Incremented before each damage call, so the first hit shows BloodSpots[2]; with five spots,
    /// the fourth hit uses index 5 and loads Game_Over.
    /// </summary>
    public int bloodSpotsIndex = 1;
    public Vector3 difference;

    // Use this for initialization

    private void Start()
    {
        pLAYER_FSM = new PLAYER_FSM();

        gameObject.GetComponent<Transform>().localScale = new Vector3(-.4f, .4f, 0);
        blood_spoter = gameObject.GetComponent<Blood_Spoter>();
    }

    // Update is called once per frame
    private void Update()
    {
        CURR_STATE = string.Empty + pLAYER_FSM.CurrentState;

        if (isFloating || !IsOnlyUp)
        {
            if (Input.GetMouseButton(0))
            {
                pLAYER_FSM.MoveNext(PLAYER_COMMAND.WATER);
            }
        }

        switch (pLAYER_FSM.CurrentState)
        {
            case PLAYER_STATE.WATER_FLOAT:
                pirahnaMove();
                break;

            case PLAYER_STATE.WATER_JUMP:
                // While FIRST_JUMP is 0 this calls calculateNotification on every frame spent in
                // WATER_JUMP.
                if (GameManager.Instance.FIRST_JUMP == 0)
                {
                    game_UI_Panel.calculateNotification();
                }
                break;
        }
    }

    public void pirahnaMove()
    {
        if (Input.GetMouseButton(0))
        {
            transform.position = Vector2.Lerp(transform.position,
                                                    Camera.main.ScreenToWorldPoint(Input.mousePosition),
                                                    moveSpeed);
            difference = Camera.main.ScreenToWorldPoint(Input.mousePosition) - transform.position;
            //store the difference from the touch to the current object position as a Vector3

            difference.Normalize();
            float tempAngle;
            transform.rotation = Quaternion.Euler(0f, 0f, 0);

            // After Normalize, x lies between -1 and 1, so these tests depend only on its sign: a
            // pointer to the left flips a fish that is not facingRight, one to the right flips one
            // that is.
            if (difference.x > -180f && difference.x < 0f && !facingRight)
            {
                Flip();
            }
            else if (difference.x > 0f && difference.x < 180f && facingRight)
            {
                Flip();
            }

            // A pointer up and to the right at equal x and y gives 45 degrees here; when
            // facingRight the direction is negated, so up and to the left gives atan2(-0.71,
            // 0.71), which is -45 degrees.
            if (!facingRight)
            {
                tempAngle = Mathf.Atan2(difference.y, difference.x) * Mathf.Rad2Deg;
                transform.rotation = Quaternion.Euler(0f, 0f, tempAngle);
            }
            else
            {
                tempAngle = Mathf.Atan2(-difference.y, -difference.x) * Mathf.Rad2Deg;
                transform.rotation = Quaternion.Euler(0f, 0f, tempAngle);
            }
        }
    }

    public void Flip()
    {
        facingRight = !facingRight;
        Vector3 theScale = transform.localScale;
        theScale.x *= -1;
        transform.localScale = theScale;
    }

    private void OnTriggerExit2D(Collider2D collision)
    {
        // Only leaving a WATER trigger acts: IsOnlyUp is set before TrigerWater so FromWaterJump
        // copies the locked value, then the FSM gets JUMP_AIR and the jump sound plays.
        switch (collision.tag)
        {
            case "WATER":
                IsOnlyUp = true;
                TrigerWater();
                pLAYER_FSM.MoveNext(PLAYER_COMMAND.JUMP_AIR);
                gameObject.GetComponent<PlayEatingSound>().JumpEffect();

                break;
        }
    }

    public void TrigerEnter(Collider2D collision)
    {
        switch (collision.tag)
        {
            case "WATER":
                gameObject.GetComponent<Rigidbody2D>().gravityScale = 0;
                game_UI_Panel.PlayNotication(4);
                break;

            case "ENEMY":
                gameObject.GetComponent<BloodSplash>().Splash(collision.transform);
                IncreaseBlood();
                gameObject.GetComponent<PlayEatingSound>().PlayByteSfx();

                // These checks are independent and run after IncreaseBlood: once BLOOD_MONEY
                // passes 1 this sets FIRST_LITRE so the next check fires on the same bite, and at
                // high PIRATE_DEAD and WEIGHT one bite calls calculateNotification five times.
                if (GameManager.Instance.BLOOD_MONEY > 1)
                {
                    GameManager.Instance.FIRST_LITRE = 1;
                    game_UI_Panel.PlayNotication(4);
                }

                if (GameManager.Instance.FIRST_LITRE == 1)
                {
                    game_UI_Panel.calculateNotification();
                }

                if (GameManager.Instance.PIRATE_DEAD >= 20)
                {
                    game_UI_Panel.calculateNotification();
                }

                if (GameManager.Instance.PIRATE_DEAD >= 40)
                {
                    game_UI_Panel.calculateNotification();
                }

                if (GameManager.Instance.WEIGHT >= 20)
                {
                    game_UI_Panel.calculateNotification();
                }

                if (GameManager.Instance.WEIGHT >= 20)
                {
                    game_UI_Panel.calculateNotification();
                }

                break;

            case "PROPELLER":
                bloodSpotsIndex = bloodSpotsIndex + 1;
                blood_spoter.DecreaseHealth(bloodSpotsIndex);

                break;

            case "SHARK":
                bloodSpotsIndex = bloodSpotsIndex + 1;
                try
                {
                    // DecreaseHealth catches its own index errors, so this handler only sees
                    // exceptions such as an unassigned blood_spoter.
                    blood_spoter.DecreaseHealth(bloodSpotsIndex);
                }
                catch (System.Exception)
                {
                    Debug.Log("Exception");
                }
                break;
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        TrigerEnter(collision);
    }

    public void IncreaseBlood()
    {
        // The win test uses BLOOD_MONEY from before this bite, and the rest of the method still
        // runs after the scene load is requested.
        if (GameManager.Instance.BLOOD_MONEY > 18.0f)
        {
            if (GameManager.Instance.SWAG > 60)
            {
                UnityEngine.Application.LoadLevel("Game_Win");
            }
        }

        game_UI_Panel.BytePiranha();
        GameManager.Instance.Blood_Count = GameManager.Instance.Blood_Count + 1;
        //increased when pitana eats pirates
        GameManager.Instance.WEIGHT = GameManager.Instance.WEIGHT + (0.1f);
        // With a JAWS value outside 0 to 3 it stays 0, so every bite pays.
        int JAWS_bloodcount = 0;

        // Worked example: JAWS 2 sets the target to 4, so bites 1 to 3 only count and the 4th adds
        // 0.1; 40 bites raise BLOOD_MONEY by 1.0, and higher JAWS levels need fewer bites per
        // payment.
        switch (GameManager.Instance.JAWS)
        {
            case 0:
                JAWS_bloodcount = 8;
                break;

            case 1:
                JAWS_bloodcount = 6;
                break;

            case 2:
                JAWS_bloodcount = 4;
                break;

            case 3:
                JAWS_bloodcount = 2;
                break;
        }

        // Reaching or passing the target pays, as after a jaws upgrade lowers it, and the count
        // starts again.
        if (GameManager.Instance.Blood_Count >= JAWS_bloodcount)
        {
            GameManager.Instance.BLOOD_MONEY = GameManager.Instance.BLOOD_MONEY + 0.1f;
            Debug.Log("GameManager.Instance.BLOOD_MONEY" + GameManager.Instance.BLOOD_MONEY);
            GameManager.Instance.Blood_Count = 0;
        }
    }

    public void TrigerWater()
    {
        FromWaterJump TrigerInstance = gameObject.GetComponent<FromWaterJump>();
        TrigerInstance.TrigerWater();
    }

    /// <summary>
    /// Moves waterSplash to the fish and asks its Money_Parent for a coin burst.
    /// </summary>
    public void TriggerWaterSplash()
    {
        waterSplash.transform.position = new Vector3(transform.position.x, transform.position.y, 0);
        waterSplash.GetComponent<Money_Parent>().SplashMoney();
    }

    public void Externalfunction(EFFECT effect)
    {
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
