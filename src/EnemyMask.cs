/*
 * Shows cumulative wound damage on an enemy in two stages. Each showBone call goes to BloodSpots,
 * which turns on the next blood spot object. Once healthCount runs past the bloodSpots array, the
 * index throws and ShowFaceBone takes over: it enables all sprite masks and steps one body part's
 * mask sprite down per call, in a fixed order from face to right arm. The masks stay disabled from
 * Start until that second stage begins.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class EnemyMask : MonoBehaviour
{
    #region SPRITE_MASK_VARIABLES
    public SpriteMask face_mask;
    public SpriteMask body_mask;
    public SpriteMask left_thigh_mask;
    public SpriteMask left_leg_mask;
    public SpriteMask left_shoulder_mask;
    public SpriteMask left_arm_mask;
    public SpriteMask right_thigh_mask;
    public SpriteMask right_leg_mask;
    public SpriteMask right_shoulder_mask;
    public SpriteMask right_arm_mask;
    #endregion

    #region SPRITE_GLOBAL_VARIABLES
    public Sprite[] face_mask_sprite;
    public Sprite[] body_mask_sprite;
    public Sprite[] left_thigh_mask_sprite;
    public Sprite[] left_leg_mask_sprite;
    public Sprite[] left_arm_mask_sprite;
    public Sprite[] right_thigh_mask_sprite;
    public Sprite[] right_leg_mask_sprite;
    public Sprite[] right_shoulder_mask_sprite;
    public Sprite[] right_arm_mask_sprite;
    #endregion

    #region INT_VARIABLES
    public int FaceMaskCount = 4;
    public int Body_mask_count = 4;
    public int Left_thigh_mask_count = 4;
    public int Left_leg_mask_count = 4;
    public int Left_shoulder_mask_count = 4;
    public int Left_arm_mask_count = 4;
    public int Right_thigh_mask_count = 4;
    public int Right_leg_mask_count = 4;
    public int Right_shoulder_mask_count = 4;
    public int Right_arm_mask_count = 4;
    public int health;
    #endregion

    #region GAMEOBJECT_GLOBAL_VARIABLES
    public int healthCount;
    public GameObject[] bloodSpots;
    #endregion

    void Start()
    {
        // Masks start disabled, so the sprites render uncut until ShowFaceBone enables them.
        EnableMask(false);
    }

    public void EnableMask(bool isEnable)
    {
        face_mask.enabled = isEnable;
        body_mask.enabled = isEnable;
        left_thigh_mask.enabled = isEnable;
        left_leg_mask.enabled = isEnable;
        left_shoulder_mask.enabled = isEnable;
        left_arm_mask.enabled = isEnable;
        right_thigh_mask.enabled = isEnable;
        right_leg_mask.enabled = isEnable;
        right_shoulder_mask.enabled = isEnable;
        right_arm_mask.enabled = isEnable;
    }



    void Update()
    {

    }

    #region SHOW_BONE_ON_ENCOLLISION 
    public void showBone(int i)
    {
        // Each call advances the damage by exactly one step; Enemy calls this on both PIRANHA and
        // SEEDS contacts.
        BloodSpots(i);
    }
    #endregion

    #region SHOW_BONE_ON_ENCOLLISION 
    public void ShowFaceBone(int i)
    {
        // Masks are enabled on every call, not just the first. The chain below then decrements
        // only the first part whose count is still above zero, so once face reaches 0 the body
        // takes the next hits.
        EnableMask(true);
        if (FaceMaskCount > 0)
        {
            FaceMaskCountDecrement();
        }
        else if (Body_mask_count > 0)
        {
            Body_mask_countDecrement();
        }
        else if (Left_thigh_mask_count > 0)
        {
            Left_thigh_mask_countDecrement();
        }
        else if (Left_leg_mask_count > 0)
        {
            Left_leg_mask_countDecrement();
        }
        else if (Left_shoulder_mask_count > 0)
        {
            left_shoulder_maskDecrement();
        }
        else if (Left_arm_mask_count > 0)
        {
            Left_arm_mask_countDecrement();
        }
        else if (Right_thigh_mask_count > 0)
        {
            Right_thigh_mask_countDecrement();
        }
        else if (Right_leg_mask_count > 0)
        {
            Right_leg_mask_countDecrement();
        }
        else if (Right_shoulder_mask_count > 0)
        {
            Right_shoulder_mask_countDecrement();
        }
        else if (Right_arm_mask_count > 0)
        {
            Right_arm_mask_countDecrement();
        }
        else if (Right_arm_mask_count > 0)
        {
            Right_arm_mask_countDecrement();
        }
    }
    #endregion

    #region SHOW_BONE_COUNT_DECREMENT_WISE
    public void FaceMaskCountDecrement()
    {
        try
        {
            // Unlike the other parts, face reads the sprite at the current count before
            // decrementing, so with the default 4 it needs index 4; if the read throws, the
            // exception is swallowed and FaceMaskCount stays as it was.
            face_mask.sprite = face_mask_sprite[FaceMaskCount];
            FaceMaskCount -= 1;
        }
        catch (System.Exception)
        {
        }
    }

    public void Body_mask_countDecrement()
    {
        // This decrements first, then indexes, so a count of 4 shows sprites 3, 2, 1 and 0 in
        // turn. The later part methods follow the same order and throw out of range if their array
        // is shorter than the starting count.
        Body_mask_count = Body_mask_count - 1;
        body_mask.sprite = body_mask_sprite[Body_mask_count];
    }

    public void Left_thigh_mask_countDecrement()
    {
        Left_thigh_mask_count = Left_thigh_mask_count - 1;
        left_thigh_mask.sprite = left_thigh_mask_sprite[Left_thigh_mask_count];
    }

    public void Left_leg_mask_countDecrement()
    {
        Left_leg_mask_count = Left_leg_mask_count - 1;
        left_leg_mask.sprite = left_leg_mask_sprite[Left_leg_mask_count];
    }

    public void left_shoulder_maskDecrement()
    {
        Left_shoulder_mask_count = Left_shoulder_mask_count - 1;
        left_shoulder_mask.sprite = right_shoulder_mask_sprite[Left_shoulder_mask_count];
    }

    public void Left_arm_mask_countDecrement()
    {
        Left_arm_mask_count = Left_arm_mask_count - 1;
        left_arm_mask.sprite = left_arm_mask_sprite[Left_arm_mask_count];
    }

    public void Right_thigh_mask_countDecrement()
    {
        Right_thigh_mask_count = Right_thigh_mask_count - 1;
        right_thigh_mask.sprite = right_thigh_mask_sprite[Right_thigh_mask_count];
    }

    public void Right_leg_mask_countDecrement()
    {
        Right_leg_mask_count = Right_leg_mask_count - 1;
        right_leg_mask.sprite = right_leg_mask_sprite[Right_leg_mask_count];
    }

    public void Right_shoulder_mask_countDecrement()
    {
        Right_shoulder_mask_count = Right_shoulder_mask_count - 1;
        right_shoulder_mask.sprite = right_shoulder_mask_sprite[Right_shoulder_mask_count];
    }

    public void Right_arm_mask_countDecrement()
    {
        Right_arm_mask_count = Right_arm_mask_count - 1;
        right_arm_mask.sprite = right_arm_mask_sprite[Right_arm_mask_count];
    }
    #endregion

    #region BLOOD_STAINS_ON_FACE
    public void BloodSpots(int i)
    {
        try
        {
            // healthCount is raised before indexing, so from 0 the first spot shown is
            // bloodSpots[1]. With three spots, the first two calls show 1 and 2 and the third
            // throws; because healthCount keeps rising, every later call also falls through to
            // ShowFaceBone.
            healthCount += 1;
            bloodSpots[healthCount].SetActive(true);
        }
        catch (System.Exception)
        {
            // Catching every exception type means a missing array or a null element also routes to
            // ShowFaceBone.
            ShowFaceBone(i);
            Debug.Log("Log : EXCEPTION");
        }
    }

    #endregion
}
