/*
 * Drives the upgrade sub-panel. It fills the title, ability, price and swag labels for the body
 * part chosen in GameManager, and runs a purchase when buy is tapped. AnimationStarted picks the
 * texts by UPGRADE_TYPE and hands off to getSetGo, which shows price and swag for bODY_PART_TYPE.
 * A purchase coroutine checks BLOOD_MONEY, plays the bubble through CanvasAnimationHandler and
 * waits. It then charges, adds SWAG, spawns the part and raises the stored level; short funds
 * switch the canvas to the IAP sub-panel.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class Upgrade_Child_Sub_Panel : MonoBehaviour {
    /// <summary>
    /// These labels are filled by AnimationStarted, getSetGo and the count buttons.
    /// </summary>
    public Text lbl_text_head,lbl_ability, money_count,swag_txt;
    public GameObject[] Button_List;
    /// <summary>
    /// Both arrays have five entries indexed by UPGRADE_TYPE, so it must be 0 to 4 or
    /// AnimationStarted throws IndexOutOfRangeException.
    /// </summary>
    string[] contain_ability = {"Piranha", "-new Ability:Swim Faster", "-new Ability:Hit Boats Harder",
        "-new Ability:Eat Faster", "-new Ability:Be more resistant"};
    string[] contain_title = { "SEED", "FINS", "SPINS", "JAWS", "SCALES" };
    /// <summary>
    /// Spawns bought parts at their new level; seedSpawn handles seeds instead.
    /// </summary>
    public Piranha_Ui_Handel piranha_Ui_Handel;
    /// <summary>
    /// Number of seeds chosen with the count buttons, kept between 1 and 20 by countIncrease and
    /// countDecrease.
    /// </summary>
    public int Numcount = 1;
    public GameObject button_onclick;
    public SeedSpawn seedSpawn;
    /// <summary>
    /// Price and swag of the level on show. getSetGo, the GetProperty methods and the Buy
    /// coroutines all overwrite them, and BuySeed reads swag as the seed display left it.
    /// </summary>
    float money=3f;
    int swag = 1;
    /// <summary>
    /// Wait between starting the bubble and applying a purchase. CanvasAnimationHandler's
    /// bubbleTime also defaults to 3.5 s.
    /// </summary>
    float BubbleTime = 3.5f;
    // Use this for initialization
    void Start () {
    }
    
    /// <summary>
    /// Seed price shown by the +/- buttons: 1.5 per piranha of Numcount, set again by getSetGo
    /// each time the seeds are shown.
    /// </summary>
    public static float Moneycount = 1.5f;
    /// <summary>
    /// Receives playBubbleEffect and the switch to the IAP panel.
    /// </summary>
    public CanvasAnimationHandler canvasAnimationHandler;
    /// <summary>
    /// Reads only GameManager, so it assumes SelectUpgradeType has already chosen the body part.
    /// </summary>
    public void AnimationStarted()
    {
        // The first two Button_List entries show only for UPGRADE_TYPE 0, the seeds choice in
        // SelectUpgradeType.
        if (GameManager.Instance.UPGRADE_TYPE == 0)
        {
            Button_List[0].SetActive(true);
            Button_List[1].SetActive(true);
        }
        else
        {
            Button_List[0].SetActive(false);
            Button_List[1].SetActive(false);
        }
        // The header joins UPGRADE with the title: UPGRADE_TYPE 1 gives "UPGRADE FINS".
        lbl_text_head.text = "UPGRADE "+ contain_title[GameManager.Instance.UPGRADE_TYPE];
        lbl_ability.text = contain_ability[GameManager.Instance.UPGRADE_TYPE];
        // Price and swag come from bODY_PART_TYPE, which SelectUpgradeType sets together with
        // UPGRADE_TYPE.
        getSetGo();
   }
    /// <summary>
    /// Refreshes the panel each time it becomes active, in addition to when CanvasAnimationHandler
    /// opens the child panel.
    /// </summary>
    void OnEnable()
    {
        AnimationStarted();
    }
    /// <summary>
    /// SEEDS sets and shows the seed price Moneycount and the swag for Numcount piranhas, as
    /// countIncrease and countDecrease keep them.
    /// </summary>
    public void getSetGo() {
        // A value that matches none of the cases leaves the labels unchanged.
        switch (GameManager.Instance.bODY_PART_TYPE)
          {
            case BODY_PART_TYPE.SEEDS:
                // Recomputes the seed price from Numcount, so Numcount 3 gives Moneycount 4.5 and
                // swag 3.
                swag = Numcount; Moneycount = 1.5f * Numcount;
                money_count.text = string.Empty + Moneycount;
                swag_txt.text = string.Empty + swag;
                break;
            case BODY_PART_TYPE.FINS:
                GetPropertyFINS();
                break;
            case BODY_PART_TYPE.SPINES:
                GetPropertySPINES();
                break;
            case BODY_PART_TYPE.JAWS:
                GetPropertyJAWS();
                break;
            case BODY_PART_TYPE.SCALES:
                GetPropertySCALES();
                break;
        }
    }
    /// <summary>
    /// Shows price and swag for the next spines level. Level n from 0 to 3 gives price 3(n+1) and
    /// swag 2(n+1), so level 2 shows 9 and 6. At level 4 or above no case matches, and the previous
    /// values are shown again.
    /// </summary>
    public void GetPropertySPINES()
    {
        switch (GameManager.Instance.SPINES)
        {
            case 0:swag = 2; money = 3f; break;
            case 1: swag = 4; money = 6f; break;
            case 2: swag = 6; money = 9f; break;
            case 3: swag = 8; money = 12f; break;

        }
        // Floats print through string concatenation, so 3f shows as "3".
        money_count.text = string.Empty + money;
        swag_txt.text = string.Empty + swag;

    }
    /// <summary>
    /// Same table as GetPropertySPINES, read from JAWS.
    /// </summary>
    public void GetPropertyJAWS()
    {
        switch (GameManager.Instance.JAWS)
        {
            case 0: swag = 2; money = 3f; break;
            case 1: swag = 4; money = 6f; break;
            case 2: swag = 6; money = 9f; break;
            case 3: swag = 8; money = 12f; break;

        }
        money_count.text = string.Empty + money;
        swag_txt.text = string.Empty + swag;

    }
    /// <summary>
    /// Same table, read from SCALES.
    /// </summary>
    public void GetPropertySCALES()
    {
        switch (GameManager.Instance.SCALES)
        {
            case 0: swag = 2; money = 3f; break;
            case 1: swag = 4; money = 6f; break;
            case 2: swag = 6; money = 9f; break;
            case 3: swag = 8; money = 12f; break;

        }
        money_count.text = string.Empty + money;
        swag_txt.text = string.Empty + swag;
    }
    /// <summary>
    /// Same table, read from FINS.
    /// </summary>
    public void GetPropertyFINS()
    {
        switch (GameManager.Instance.FINS)
        {
            case 0: swag = 2; money = 3f; break;
            case 1: swag = 4; money = 6f; break;
            case 2: swag = 6; money = 9f; break;
            case 3: swag = 8; money = 12f; break;

        }
        money_count.text = string.Empty + money;
        swag_txt.text = string.Empty + swag;
    }
    /// <summary>
    /// Each purchase runs as a coroutine started by name. A tap made during its wait stops the
    /// purchase in progress, so the level is bought once.
    /// </summary>
    public void buyBodyPart() {
        // StopAllCoroutines reaches only this component's coroutines. A bubble already started on
        // canvasAnimationHandler keeps running and still returns to the upgrade panel.
        StopAllCoroutines();
        switch (GameManager.Instance.bODY_PART_TYPE)
        {
            case BODY_PART_TYPE.SPINES:
                StartCoroutine("Buyspine");
                break;
            case BODY_PART_TYPE.SCALES:
                StartCoroutine("BuyScales");
                
                break;
            case BODY_PART_TYPE.JAWS:
                StartCoroutine("BuyJAWS");
                break;
            case BODY_PART_TYPE.SEEDS:
                StartCoroutine("BuySeed");
                break;
            case BODY_PART_TYPE.FINS:
                StartCoroutine("BuyFINS");
                break;

        }


    }
    /// <summary>
    /// If funds strictly exceed the level's price, this plays the bubble and waits BubbleTime. It
    /// then charges, adds SWAG, spawns the next spine level and stores it. Funds are checked only
    /// before the wait. Short funds open panel 7. getSetGo refreshes the labels afterwards.
    /// </summary>
    public IEnumerator Buyspine()
    {
        // A level of 4 or above matches no case, so nothing is charged and only the labels
        // refresh.
        switch (GameManager.Instance.SPINES)
        {
            // Worked case: BLOOD_MONEY 5 at level 0 buys for 3, leaves 2, adds 2 SWAG and sets
            // SPINES to 1. BLOOD_MONEY of exactly 3 is refused.
            case 0: money = 3f;swag = 2;
                if (GameManager.Instance.BLOOD_MONEY > money)
                {
                    canvasAnimationHandler.playBubbleEffect();
                    // Another tap on buy can cancel the purchase here, before anything has been
                    // charged.
                    yield return new WaitForSeconds(BubbleTime);
                    GameManager.Instance.BLOOD_MONEY = GameManager.Instance.BLOOD_MONEY - money;
                    GameManager.Instance.SWAG = GameManager.Instance.SWAG + swag;
                    piranha_Ui_Handel.SpwanGameObject(BODY_PART_TYPE.SPINES, 1);
                    // The level is written as a fixed value, not incremented, so a level-0
                    // purchase always ends at 1.
                    GameManager.Instance.SPINES = 1;
                }
                else
                {
                    IAP_PANEL();
                }

                break;
            // Levels 1 to 3 repeat level 0 at prices 6, 9 and 12 and SWAG 4, 6 and 8, and also
            // write the price label after the wait.
            case 1: money = 6f; swag = 4;
                if (GameManager.Instance.BLOOD_MONEY > money)
                {
                    canvasAnimationHandler.playBubbleEffect();
                    yield return new WaitForSeconds(BubbleTime);
                    money_count.text = string.Empty + money;
                    GameManager.Instance.BLOOD_MONEY = GameManager.Instance.BLOOD_MONEY - money;
                    GameManager.Instance.SWAG = GameManager.Instance.SWAG + swag;
                    piranha_Ui_Handel.SpwanGameObject(BODY_PART_TYPE.SPINES, 2);
                    GameManager.Instance.SPINES = 2;
                }
                else
                {
                    IAP_PANEL();
                }
                break;
            case 2: money = 9f; swag = 6;
                if (GameManager.Instance.BLOOD_MONEY > money)
                {
                    canvasAnimationHandler.playBubbleEffect();
                    yield return new WaitForSeconds(BubbleTime);
                    money_count.text = string.Empty + money;
                    GameManager.Instance.BLOOD_MONEY = GameManager.Instance.BLOOD_MONEY - money;
                    GameManager.Instance.SWAG = GameManager.Instance.SWAG + swag;
                    piranha_Ui_Handel.SpwanGameObject(BODY_PART_TYPE.SPINES, 3);
                    GameManager.Instance.SPINES = 3;
                }
                else
                {
                    IAP_PANEL();
                }
                break;
            case 3: money = 12f; swag = 8;
                if (GameManager.Instance.BLOOD_MONEY > money)
                {
                    canvasAnimationHandler.playBubbleEffect();
                    yield return new WaitForSeconds(BubbleTime);
                    money_count.text = string.Empty + money;
                    GameManager.Instance.BLOOD_MONEY = GameManager.Instance.BLOOD_MONEY - money;
                    GameManager.Instance.SWAG = GameManager.Instance.SWAG + swag;
                    piranha_Ui_Handel.SpwanGameObject(BODY_PART_TYPE.SPINES, 4);
                    GameManager.Instance.SPINES = 4;
                }
                else
                {
                    IAP_PANEL();
                }
                break;

        }
        // Shows the next level's price, or the same level's price after a refusal.
        getSetGo();

    }
    /// <summary>
    /// Same flow for levels 0..3: prices 3/6/9/12, SWAG 2/4/6/8. getSetGo refreshes the labels
    /// afterwards, refused or not.
    /// </summary>
    public IEnumerator BuyJAWS()
    {
        switch (GameManager.Instance.JAWS)
        {
            case 0:
                money = 3f;
                swag = 2;

                if (GameManager.Instance.BLOOD_MONEY > money)
                {
                    canvasAnimationHandler.playBubbleEffect();
                    yield return new WaitForSeconds(BubbleTime);
                    // Here the part is spawned before funds are charged, and the level is raised
                    // by one rather than set.
                    piranha_Ui_Handel.SpwanGameObject(BODY_PART_TYPE.JAWS, 1);
                    GameManager.Instance.BLOOD_MONEY = GameManager.Instance.BLOOD_MONEY - money;
                    GameManager.Instance.SWAG = GameManager.Instance.SWAG + swag;
                    GameManager.Instance.JAWS = GameManager.Instance.JAWS + 1;
                }
                else {
                    IAP_PANEL();
                }
                break;
            case 1:
                money = 6f; swag = 4;
                if (GameManager.Instance.BLOOD_MONEY > money)
                {
                    canvasAnimationHandler.playBubbleEffect();
                    yield return new WaitForSeconds(BubbleTime);
                    piranha_Ui_Handel.SpwanGameObject(BODY_PART_TYPE.JAWS, 2);
                    GameManager.Instance.BLOOD_MONEY = GameManager.Instance.BLOOD_MONEY - money;
                    GameManager.Instance.SWAG = GameManager.Instance.SWAG + swag;
                    GameManager.Instance.JAWS = GameManager.Instance.JAWS + 1;
                }
                else
                {
                    IAP_PANEL();
                }
                break;
            case 2:
                money = 9f;
                swag = 6;

                if (GameManager.Instance.BLOOD_MONEY > money)
                {
                    canvasAnimationHandler.playBubbleEffect();
                    yield return new WaitForSeconds(BubbleTime);
                    piranha_Ui_Handel.SpwanGameObject(BODY_PART_TYPE.JAWS, 3);
                    GameManager.Instance.BLOOD_MONEY = GameManager.Instance.BLOOD_MONEY - money;
                    GameManager.Instance.SWAG = GameManager.Instance.SWAG + swag;
                    GameManager.Instance.JAWS = GameManager.Instance.JAWS + 1;
                }
                else
                {
                    IAP_PANEL();
                }
                break;
            case 3:
                money = 12f;
                swag = 8;
                if (GameManager.Instance.BLOOD_MONEY > money)
                {
                    canvasAnimationHandler.playBubbleEffect();
                    yield return new WaitForSeconds(BubbleTime);
                    piranha_Ui_Handel.SpwanGameObject(BODY_PART_TYPE.JAWS, 4);
                    GameManager.Instance.BLOOD_MONEY = GameManager.Instance.BLOOD_MONEY - money;
                    GameManager.Instance.SWAG = GameManager.Instance.SWAG + swag;
                    GameManager.Instance.JAWS = GameManager.Instance.JAWS + 1;
                }
                else
                {
                    IAP_PANEL();
                }
                break;
        }
        getSetGo();

    }

    
    /// <summary>
    /// Follows BuyJAWS for FINS, with the same prices, SWAG and timing; the level is raised by one
    /// after the wait.
    /// </summary>
    public IEnumerator BuyFINS()
    {


        switch (GameManager.Instance.FINS)
        {
            case 0:
                money = 3f;
                swag = 2;

                if (GameManager.Instance.BLOOD_MONEY > money)
                {
                    canvasAnimationHandler.playBubbleEffect();
                    yield return new WaitForSeconds(BubbleTime);
                    piranha_Ui_Handel.SpwanGameObject(BODY_PART_TYPE.FINS, 1);
                    GameManager.Instance.BLOOD_MONEY = GameManager.Instance.BLOOD_MONEY - money;
                    GameManager.Instance.SWAG = GameManager.Instance.SWAG + swag;
                    GameManager.Instance.FINS = GameManager.Instance.FINS + 1;
                }
                else
                {
                    IAP_PANEL();
                }
                break;
            case 1:
                money = 6f; swag = 4;
                if (GameManager.Instance.BLOOD_MONEY > money)
                {
                    canvasAnimationHandler.playBubbleEffect();
                    yield return new WaitForSeconds(BubbleTime);
                    piranha_Ui_Handel.SpwanGameObject(BODY_PART_TYPE.FINS, 2);
                    GameManager.Instance.BLOOD_MONEY = GameManager.Instance.BLOOD_MONEY - money;
                    GameManager.Instance.FINS = GameManager.Instance.FINS + 1;
                    GameManager.Instance.SWAG = GameManager.Instance.SWAG + swag;
                }
                else
                {
                    IAP_PANEL();
                }
                break;
            case 2:
                money = 9f;
                swag = 6;

                if (GameManager.Instance.BLOOD_MONEY > money)
                {
                    canvasAnimationHandler.playBubbleEffect();
                    yield return new WaitForSeconds(BubbleTime);
                    piranha_Ui_Handel.SpwanGameObject(BODY_PART_TYPE.FINS, 3);
                    GameManager.Instance.BLOOD_MONEY = GameManager.Instance.BLOOD_MONEY - money;
                    GameManager.Instance.FINS = GameManager.Instance.FINS + 1;
                    GameManager.Instance.SWAG = GameManager.Instance.SWAG + swag;
                }
                else
                {
                    IAP_PANEL();
                }
                break;
            case 3:
                money = 12f;
                swag = 8;
                if (GameManager.Instance.BLOOD_MONEY > money)
                {
                    canvasAnimationHandler.playBubbleEffect();
                    yield return new WaitForSeconds(BubbleTime);
                    piranha_Ui_Handel.SpwanGameObject(BODY_PART_TYPE.FINS, 4);
                    GameManager.Instance.BLOOD_MONEY = GameManager.Instance.BLOOD_MONEY - money;
                    GameManager.Instance.SWAG = GameManager.Instance.SWAG + swag;
                    GameManager.Instance.FINS = GameManager.Instance.FINS + 1;
                }
                else
                {
                    IAP_PANEL();
                }
                break;
        }
        getSetGo();
    }
    /// <summary>
    /// Only levels 0 and 1 are handled, at the shown prices 3 and 6 and SWAG 2 and 4. Any other
    /// level only refreshes the labels.
    /// </summary>
    public IEnumerator BuyScales()
    {


        // Example: SCALES 1 with BLOOD_MONEY 10 spends 6, leaves 4, adds 4 SWAG and ends at level
        // 2.
        switch (GameManager.Instance.SCALES)
        {
            case 0:
                money = 3f;
                swag = 2;

                if (GameManager.Instance.BLOOD_MONEY > money)
                {
                    canvasAnimationHandler.playBubbleEffect();
                    yield return new WaitForSeconds(BubbleTime);
                    piranha_Ui_Handel.SpwanGameObject(BODY_PART_TYPE.SCALES, 1);
                    GameManager.Instance.BLOOD_MONEY = GameManager.Instance.BLOOD_MONEY - money;
                    GameManager.Instance.SCALES = GameManager.Instance.SCALES + 1;
                    GameManager.Instance.SWAG = GameManager.Instance.SWAG + swag;
                }
                else
                {
                    IAP_PANEL();
                }
                break;
            case 1:
                money = 6f;
                swag = 4;
                if (GameManager.Instance.BLOOD_MONEY > money)
                {
                    canvasAnimationHandler.playBubbleEffect();
                    yield return new WaitForSeconds(BubbleTime);
                    piranha_Ui_Handel.SpwanGameObject(BODY_PART_TYPE.SCALES, 2);
                    GameManager.Instance.BLOOD_MONEY = GameManager.Instance.BLOOD_MONEY - money;
                    GameManager.Instance.SCALES = GameManager.Instance.SCALES + 1;
                    GameManager.Instance.SWAG = GameManager.Instance.SWAG + swag;
                }
                else
                {
                    IAP_PANEL();
                }
                break;
        }
        getSetGo();
    }

    /// <summary>
    /// Charges the seed price Moneycount and adds the seed swag, as shown. Numcount is added to
    /// SEEDS, and the same count is spawned.
    /// </summary>
    public IEnumerator BuySeed() {
        // The check uses Moneycount, so the price is whatever the display last set: Numcount 4
        // costs 6.
        if (GameManager.Instance.BLOOD_MONEY > Moneycount)
        {
            canvasAnimationHandler.playBubbleEffect();
            yield return new WaitForSeconds(BubbleTime);

            // Example: Numcount 2 charges 3, adds 2 SWAG and 2 SEEDS, and passes 2 to seedSpawn.
            GameManager.Instance.BLOOD_MONEY = GameManager.Instance.BLOOD_MONEY - Moneycount;
            // swag equals Numcount here as long as getSetGo or the count buttons set it last.
            GameManager.Instance.SWAG = GameManager.Instance.SWAG + swag;
            GameManager.Instance.SEEDS = GameManager.Instance.SEEDS + Numcount ;
            // No getSetGo follows, so the chosen count and price stay on screen after the
            // purchase.
            seedSpawn.SpwanObjectNumber(Numcount);
        }
        else
        {
            IAP_PANEL();
        }
    }
    /// <summary>
    /// Every purchase coroutine uses this when funds are not strictly greater than the price.
    /// </summary>
    public void IAP_PANEL()
    {
        canvasAnimationHandler.PlayUIAnimaion(CONSTANTS.IAP_SUB_PANEL);
    }
    // Update is called once per frame
    void Update () {
       
    }
    /// <summary>
    /// Caps Numcount at 20, because the check still passes at 19. Example: Numcount 1 and
    /// Moneycount 1.5 become 2 and 3, the label reads "+ 2  Piranha" and swag rises by one.
    /// </summary>
    public void countIncrease()
    {if (Numcount <= 19)
        {
            Numcount += 1; swag += 1;
            lbl_ability.text = "+ " + Numcount + "  Piranha";
            swag_txt.text = string.Empty + swag;
            // The price is stepped by 1.5 rather than recomputed, so it matches Numcount only if
            // getSetGo set it first.
            Moneycount = Moneycount + 1.5f;
            money_count.text = string.Empty + Moneycount;
             if (Moneycount > GameManager.Instance.BLOOD_MONEY)
            {

            }
        }
    }
    /// <summary>
    /// Stops at 1 and mirrors countIncrease: 3 piranhas at 4.5 step down to 2 at 3.
    /// </summary>
    public void countDecrease()
    {
        if (Numcount > 1)
        {
            Numcount -= 1;
            swag -= 1;
            lbl_ability.text = Numcount + ")Piranha";
            swag_txt.text= string.Empty + swag;
            Moneycount = Moneycount- 1.5f;
            money_count.text = string.Empty + Moneycount;
            if (Moneycount < GameManager.Instance.BLOOD_MONEY)
            {
                
            }
        }
    }
}
