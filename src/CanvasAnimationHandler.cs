/*
 * Switches the menu canvas between panels by writing the ui_state integer on its Animator, and
 * moves the piranha and hand animators for the main and upgrade panels. Other UI code calls into
 * it. SelectUpgradeType records in GameManager which body part is being upgraded. playBubbleEffect
 * runs a timed bubble and then returns to the upgrade panel, and the upgrade child panel is told
 * to refresh when it opens. Start looks the animators up, so the public methods assume Start has
 * run.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class CanvasAnimationHandler : MonoBehaviour {

    public Animator canvas_animator;
    public Upgrade_Child_Sub_Panel upgrade_Child_Sub_Panel;
    public GameObject PiranhaUI, Hand_obj;
    public Animator piranha_anim, Hand_anim;
    public AudioSource bg_Music_source;
    public bool ON_CLICK_NO_ADS;
    public float bubbleTime = 3.5f;
    // Use this for initialization
    void Start () {
        // These lookups overwrite any animators assigned in the Inspector. PiranhaUI and Hand_obj
        // must be set, or Start throws.
        canvas_animator = gameObject.GetComponent<Animator>();
        piranha_anim = PiranhaUI.GetComponent<Animator>();
        Hand_anim = Hand_obj.GetComponent<Animator>();
    }
	
	// Update is called once per frame
	void Update () {
	}
    /// <summary>
    /// panelNo becomes "ui_state". Only 0 and 1 also move the piranha and hand, and 2 refreshes the
    /// upgrade sub-panel. Values outside 0..7 change nothing.
    /// </summary>
    public void PlayUIAnimaion(int panelNo)
    {
        switch (panelNo)
        {
            case CONSTANTS.MAIN_PANEL:
                piranha_anim.SetBool("isMiddle", false);
                Hand_anim.SetBool("out", false);
                canvas_animator.SetInteger("ui_state", CONSTANTS.MAIN_PANEL);
                break; // MMAin ui panel
            case CONSTANTS.UPGRADE_PANEL:
                piranha_anim.SetBool("isMiddle", true);
                Hand_anim.SetBool("out", true);
                canvas_animator.SetInteger("ui_state", CONSTANTS.UPGRADE_PANEL);
                break;//NEXT ui panel
            case CONSTANTS.UPGRADE_CHILD_PANEL:
                canvas_animator.SetInteger("ui_state", CONSTANTS.UPGRADE_CHILD_PANEL);
                upgrade_Child_Sub_Panel.AnimationStarted();
                break;
            case CONSTANTS.OPTION_PANEL:
                canvas_animator.SetInteger("ui_state", CONSTANTS.OPTION_PANEL);
                break;
            case CONSTANTS.GOAL_PANEL:
                canvas_animator.SetInteger("ui_state", CONSTANTS.GOAL_PANEL);
                break;
            case CONSTANTS.EXTRAS_MAIN_PANEL:
                canvas_animator.SetInteger("ui_state", CONSTANTS.EXTRAS_MAIN_PANEL);
                break;

            case CONSTANTS.EXTRAS_SUB_PANEL:
                canvas_animator.SetInteger("ui_state", CONSTANTS.EXTRAS_SUB_PANEL);
                break;
            case CONSTANTS.IAP_SUB_PANEL:
                canvas_animator.SetInteger("ui_state", CONSTANTS.IAP_SUB_PANEL);
                break;
        }
    }
    /// <summary>
    /// ON_CLICK_NO_ADS picks the target: true returns to the main panel and false opens the upgrade
    /// panel.
    /// </summary>
    public void NoAdsClicked()
    {
        if (ON_CLICK_NO_ADS)
        {
            PlayUIAnimaion(CONSTANTS.MAIN_PANEL);
        }
        else
        {
            PlayUIAnimaion(CONSTANTS.UPGRADE_PANEL);
        }
    }
    public void DoneUpgradeAnimaion(int panelNo)
    {
        // Always sets the upgrade child state; panelNo is not read.
        canvas_animator.SetInteger("ui_state", CONSTANTS.UPGRADE_CHILD_PANEL);
    }
    public void SelectUpgradeType(int i)
    {
        // UPGRADE_TYPE is stored as given, but bODY_PART_TYPE changes only for 0 to 4, so other
        // values leave the previous body part in place. Upgrade_Child_Sub_Panel indexes five-entry
        // arrays with UPGRADE_TYPE.
        GameManager.Instance.UPGRADE_TYPE = i;
        switch (i)
        {
            case 0: GameManager.Instance.bODY_PART_TYPE = BODY_PART_TYPE.SEEDS; break;
            case 1: GameManager.Instance.bODY_PART_TYPE = BODY_PART_TYPE.FINS; break;
            case 2: GameManager.Instance.bODY_PART_TYPE = BODY_PART_TYPE.SPINES; break;
            case 3: GameManager.Instance.bODY_PART_TYPE = BODY_PART_TYPE.JAWS; break;
            case 4: GameManager.Instance.bODY_PART_TYPE = BODY_PART_TYPE.SCALES; break;

        }
    }
    public void playBubbleEffect()
    {
        // A second call while one is running starts a second timer.
        StartCoroutine("DisableBubble");
    }
    IEnumerator DisableBubble()
    {
        // Holds bubble_effect for bubbleTime seconds and then goes back to the upgrade panel. Its
        // default of 3.5 s matches the wait in Upgrade_Child_Sub_Panel's purchases.
        piranha_anim.SetBool("bubble_effect", true);
        yield return new WaitForSeconds(bubbleTime);
        piranha_anim.SetBool("bubble_effect", false);
        PlayUIAnimaion(CONSTANTS.UPGRADE_PANEL);

    }
    public void Go_Out()
    {
        bg_Music_source.Play();
        piranha_anim.SetBool("go_out", true);
    }
}
