/*
 * Drives one enemy figure: it sets its body-part sprites, optional idle action and fence, plays
 * sounds, and reacts to trigger contacts by tag. PIRANHA contacts raise health, advance the wound
 * visuals through EnemyMask.showBone and cycle the mouth sprite. SEEDS lowers health, WATER
 * switches to a dive animation, and BOAT_END hands the object back to PoolManager.
 * AnimationHandler's HIT_ON_BOAT case turns the body into a dynamic rigidbody, and Throw then
 * eases its gravity over half a second.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using UnityEngine.SceneManagement;

#region PUBLIC_ENUM_VARIABLES
public enum ENEMY_IDLE_TYPE
{
    ACTION,
    NORMAL,
    STAND
}

public enum ATTACK_STATE_ENEMY
{
    IDEAL_ON_BOAT,
    HIT_ON_BOAT,
    SWIM_UNDER_WATER,
    SWING_OVER_WATER
}
#endregion

public class Enemy : MonoBehaviour
{
    #region GAMEOBJECT_VARIABLES
    public Animator animator;
    public SpriteRenderer fence;
    public Sprite[] fencesprite;
    #endregion

    #region INT_GLOBAL_VARIABLES
    public int health;
    string name;
    public int healthCount;
    #endregion

    #region SPRITE_VARIABLES
    /// <summary>
    /// These are parallel arrays: attachSkin reads the same index from all ten, so each must be at
    /// least as long as face and hold at least six entries, because Awake applies index 5.
    /// </summary>
    public Sprite[] face;
    public Sprite[] body;
    public Sprite[] left_sholder;
    public Sprite[] right_shoulder;
    public Sprite[] left_arm;
    public Sprite[] right_arm;
    public Sprite[] left_thies;
    public Sprite[] right_thies;
    public Sprite[] left_leg;
    public Sprite[] right_leg;

    [Space]

    public SpriteRenderer face_Renderer;
    public SpriteRenderer body_Renderer;
    public SpriteRenderer left_sholder_Renderer;
    public SpriteRenderer right_shoulder_Renderer;
    public SpriteRenderer left_arm_Renderer;
    public SpriteRenderer right_arm_Renderer;
    public SpriteRenderer left_thies_Renderer;
    public SpriteRenderer right_thies_Renderer;
    public SpriteRenderer left_leg_Renderer;
    public SpriteRenderer right_leg_Renderer;

    /// <summary>
    /// faceByte needs at least three entries, since ByteOnFace shows indexes 1 and 2.
    /// </summary>
    public Sprite[] faceByte;
    public SpriteRenderer faceMouth;
    #endregion

    #region AUDIOCLIP_VARIABLES
    public AudioClip[] calm_sound;
    public AudioClip[] attack_sound;
    public AudioSource playSoundEffect;
    #endregion

    #region FLOAT_GLOBAL_VARIABLES
    /// <summary>
    /// The push along the enemy's local up axis is applied once in HIT_ON_BOAT and again at the
    /// start of Throw.
    /// </summary>
    private float forceAmountForRotation = 20f;
    #endregion

    #region INT_PUBLIC_VARIABLES
    public int EnemyActionStateInt;
    private int mouthIndex = 0;
    #endregion

    #region ENUMERATOR_VARIABLES
    public ENEMY_IDLE_TYPE eNEMY_IDLE_TYPE;
    #endregion

    void Awake()
    {
        // attachSkin(5) runs here, before Start, so every one of the ten part arrays needs an
        // index 5; Start then overwrites this skin with a random one.
        health = 5;
        attachSkin(health);
        name = gameObject.name;
        // Instantiated copies carry Unity's "(Clone)" suffix; stripping it makes the name handed
        // to PoolManager.Recycle equal the prefab's name.
        gameObject.name = name = name.Replace("(Clone)", string.Empty);
        // The fence is cleared first so only ACTION enemies show one.
        fence.sprite = null;
        switch (eNEMY_IDLE_TYPE)
        {
            case ENEMY_IDLE_TYPE.ACTION:
                animator.SetInteger("Action", 1);
                animator.SetBool("ActionCheck", true);
                // Any of the fence sprites, picked at random.
                fence.sprite = fencesprite[Random.RandomRange(0, fencesprite.Length)];
                break;

            case ENEMY_IDLE_TYPE.NORMAL:
                break;

            case ENEMY_IDLE_TYPE.STAND:
                break;

            default:
                break;
        }
    }

    void Start()
    {
        playSoundEffect = this.gameObject.GetComponent<AudioSource>();
        // With ints, RandomRange excludes the upper bound, so any clip in calm_sound can be
        // chosen, and an empty array throws.
        playSoundEffect.clip = calm_sound[Random.RandomRange(0, calm_sound.Length)];
        playSoundEffect.Play();
        // The skin index comes from face.Length alone, so a shorter array for any other part would
        // throw in attachSkin.
        attachSkin(Random.RandomRange(0, face.Length));
    }
    #region SKIN RENDERER
    public void attachSkin(int i)
    {
        face_Renderer.sprite = face[i];
        body_Renderer.sprite = body[i];
        left_sholder_Renderer.sprite = left_sholder[i];
        right_shoulder_Renderer.sprite = right_shoulder[i];
        left_arm_Renderer.sprite = left_arm[i];
        right_arm_Renderer.sprite = right_arm[i];
        left_thies_Renderer.sprite = left_thies[i];
        right_thies_Renderer.sprite = right_thies[i];
        left_leg_Renderer.sprite = left_leg[i];
        right_leg_Renderer.sprite = right_leg[i];
    }
    #endregion

    void Update()
    {
    }

    #region ON_COLLLISION_EVENT_CALLBACKS
    void OnTriggerEnter2D(Collider2D collision)
    {
        switch (collision.tag)
        {
            // Each piranha contact adds one to health, then advances EnemyMask's wound sequence by
            // one step and plays a bite through ByteOnFace.
            case CONSTANTS.PIRANHA:
                health += 1;
                GetComponent<EnemyMask>().showBone(health);
                ByteOnFace();
                break;

            case CONSTANTS.WATER:
                AnimationHandler(ATTACK_STATE_ENEMY.SWING_OVER_WATER);
                break;

            case CONSTANTS.WATER_WAVE:
                break;

            case CONSTANTS.BOAT_END:
                // Awake and Start run once per object, so nothing in this class resets health,
                // mouthIndex or the rigidbody settings when a pooled enemy is reused.
                PoolManager.Instance.Recycle(name, gameObject);
                break;

            // Seeds lower health but still call showBone, which advances the same wound sequence
            // as a piranha hit.
            case CONSTANTS.SEEDS:
                health -= 1;
                GetComponent<EnemyMask>().showBone(health);
                break;
        }
    }
    #endregion

    #region COUNT_OF_BUGS_ON_FACE
    public void ByteOnFace()
    {
        playSoundEffect.clip = attack_sound[Random.RandomRange(0, attack_sound.Length)];
        playSoundEffect.Play();
        // Over successive bites the mouth sprite cycles 1, 1, 2. From 0 the index is raised before
        // reading, from 1 it is read then raised, and from 2 it is read and reset to 0.
        switch (mouthIndex)
        {
            case 0:
                mouthIndex += 1;
                faceMouth.sprite = faceByte[mouthIndex];
                break;

            case 1:
                faceMouth.sprite = faceByte[mouthIndex];
                mouthIndex += 1;
                break;

            case 2:
                faceMouth.sprite = faceByte[mouthIndex];
                mouthIndex = 0;
                break;

            default:
                break;
        }
    }
    #endregion

    #region CALL_ANIMATION_SPRITE_SWAP_AND_THROW
    public void AnimationHandler(ATTACK_STATE_ENEMY aTTACK_STATE_ENEMY)
    {
        switch (aTTACK_STATE_ENEMY)
        {
            case ATTACK_STATE_ENEMY.IDEAL_ON_BOAT:
                break;

            case ATTACK_STATE_ENEMY.HIT_ON_BOAT:
                // Detaching from the parent lets the body move on its own instead of following the
                // parent's transform.
                this.transform.SetParent(null);
                if (eNEMY_IDLE_TYPE == ENEMY_IDLE_TYPE.ACTION)
                {
                    animator.SetInteger("Action", 0);
                    animator.SetBool("ActionCheck", false);
                }

                // attack gets a value from 0 to 3, with the upper bound excluded; SWING_OVER_WATER
                // later resets it to 0 and picks dive the same way.
                animator.SetInteger("attack", Random.RandomRange(0, 4));
                gameObject.GetComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Dynamic;
                gameObject.GetComponent<Rigidbody2D>().gravityScale = 0.5f;
                gameObject.GetComponent<Rigidbody2D>().drag = 3.5f;
                gameObject.GetComponent<Rigidbody2D>().angularDrag = 1.5f;
                gameObject.GetComponent<Rigidbody2D>().AddForce(transform.up * forceAmountForRotation);
                // The coroutine is started by name, so it must keep the name Throw.
                StartCoroutine("Throw");
                break;

            case ATTACK_STATE_ENEMY.SWIM_UNDER_WATER:
                break;

            case ATTACK_STATE_ENEMY.SWING_OVER_WATER:
                animator.SetInteger("attack", 0);
                animator.SetInteger("dive", Random.RandomRange(0, 4));
                break;

            default:
                break;
        }
    }
    #endregion

    #region ON_EXIT_THROW_CALL
    public IEnumerator Throw()
    {
        // A second upward push is applied with gravity off for 0.2 s, then gravity is 0.3 for 0.3
        // s, then a slow 0.09. These values override the 0.5 set in HIT_ON_BOAT.
        this.gameObject.GetComponent<Rigidbody2D>().AddForce(this.transform.up * (this.forceAmountForRotation));
        this.gameObject.GetComponent<Rigidbody2D>().gravityScale = 0;
        yield return new WaitForSeconds(0.2f);
        this.gameObject.GetComponent<Rigidbody2D>().angularDrag = 1;
        this.gameObject.GetComponent<Rigidbody2D>().gravityScale = 0.3f;
        yield return new WaitForSeconds(0.3f);
        this.gameObject.GetComponent<Rigidbody2D>().gravityScale = 0.09f;
    }
    #endregion
}
