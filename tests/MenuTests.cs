/*
 * Exercises the main-menu components built by MenuScene. The tests cover panel switching on the
 * canvas animator and the upgrade panel's texts and prices. They also cover purchases that finish
 * after the bubble animation, rebuilding the preview fish from saved levels, option cycling and
 * level selection. Tests read and write saved levels, money and swag through the GameManager
 * singleton. They advance simulated time with Run or Engine.Frame to reach the steps that wait.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests : EngineTest
{
    [Fact]
    public void CanvasAnimationHandler_switches_panels_plays_the_bubble_and_goes_out()
    {
        MenuScene menu = MenuScene.Build();
        // Panel 1 centres the fish and sends the hand out; going back to panel 0 below clears
        // isMiddle again.
        menu.Canvas.PlayUIAnimaion(1);
        Assert.Equal(1, menu.Ui.GetInteger("ui_state"));
        Assert.True(menu.FishAnim.GetBool("isMiddle"));
        Assert.True(menu.Canvas.Hand_obj.GetComponent<Animator>().GetBool("out"));
        menu.Canvas.PlayUIAnimaion(6);
        Assert.Equal(6, menu.Ui.GetInteger("ui_state"));
        menu.Canvas.PlayUIAnimaion(0);
        Assert.Equal(0, menu.Ui.GetInteger("ui_state"));
        Assert.False(menu.FishAnim.GetBool("isMiddle"));

        // The argument 5 does not become the state: finishing an upgrade leaves ui_state at 2.
        menu.Canvas.DoneUpgradeAnimaion(5);
        Assert.Equal(2, menu.Ui.GetInteger("ui_state"));

        menu.Canvas.playBubbleEffect();
        Assert.True(menu.FishAnim.GetBool("bubble_effect"));
        // 3.5 seconds covers the bubble; when it ends, bubble_effect is cleared and the UI moves
        // from panel 2 to panel 1.
        Run(3.5f);
        Assert.False(menu.FishAnim.GetBool("bubble_effect"));
        Assert.Equal(1, menu.Ui.GetInteger("ui_state"));

        menu.Canvas.Go_Out();
        Assert.True(menu.Canvas.bg_Music_source.isPlaying);
        Assert.True(menu.FishAnim.GetBool("go_out"));
    }

    [Fact]
    public void CanvasAnimationHandler_maps_choices_to_panels_and_parts()
    {
        MenuScene menu = MenuScene.Build();
        // With ON_CLICK_NO_ADS false, the no-ads button opens panel 1; once the flag is true, it
        // returns to panel 0.
        menu.Canvas.NoAdsClicked();
        Assert.Equal(1, menu.Ui.GetInteger("ui_state"));
        menu.Canvas.ON_CLICK_NO_ADS = true;
        menu.Canvas.NoAdsClicked();
        Assert.Equal(0, menu.Ui.GetInteger("ui_state"));
        menu.Canvas.PlayUIAnimaion(3);
        // Asked from panel 3, CONSTANTS.GOAL_PANEL is expected to leave ui_state at 4.
        menu.Canvas.PlayUIAnimaion(CONSTANTS.GOAL_PANEL);
        Assert.Equal(4, menu.Ui.GetInteger("ui_state"));

        // Upgrade types 0 to 4 map in order to seeds, fins, spines, jaws and scales, and the index
        // itself is stored as UPGRADE_TYPE as well.
        BODY_PART_TYPE[] parts = { BODY_PART_TYPE.SEEDS, BODY_PART_TYPE.FINS, BODY_PART_TYPE.SPINES, BODY_PART_TYPE.JAWS, BODY_PART_TYPE.SCALES };
        for (int i = 0; i < parts.Length; i++)
        {
            menu.Canvas.SelectUpgradeType(i);
            Assert.Equal(parts[i], GameManager.Instance.bODY_PART_TYPE);
            Assert.Equal(i, GameManager.Instance.UPGRADE_TYPE);
        }
    }

    [Fact]
    public void Upgrade_panel_shows_the_next_level_of_the_part_and_counts_seed_piranhas()
    {
        MenuScene menu = MenuScene.Build();
        // Fins at level 1 make the panel offer the next level. At 3 blood and 2 swag per level, as
        // the jaws test shows, that gives a price of 6 and swag of 4.
        GameManager.Instance.FINS = 1;
        menu.Open(1);
        Assert.Equal("UPGRADE FINS", menu.Upgrade.lbl_text_head.text);
        Assert.Equal("-new Ability:Swim Faster", menu.Upgrade.lbl_ability.text);
        Assert.Equal("6", menu.Upgrade.money_count.text);
        Assert.Equal("4", menu.Upgrade.swag_txt.text);
        // The plus and minus buttons are hidden for fins and come back for the seed view below.
        Assert.False(menu.Upgrade.Button_List[0].activeSelf);

        menu.Canvas.PlayUIAnimaion(2);
        Assert.Equal(2, menu.Ui.GetInteger("ui_state"));
        menu.Open(0);
        Assert.Equal("UPGRADE SEED", menu.Upgrade.lbl_text_head.text);
        Assert.True(menu.Upgrade.Button_List[0].activeSelf && menu.Upgrade.Button_List[1].activeSelf);
        // Seeds cost 1.5 blood and 1 swag each. One increase from 1 piranha gives 2, with price 3
        // and swag 2; decreasing returns to 1.5 and 1.
        menu.Upgrade.countIncrease();
        Assert.Equal("+ 2  Piranha", menu.Upgrade.lbl_ability.text);
        Assert.Equal("3", menu.Upgrade.money_count.text);
        Assert.Equal("2", menu.Upgrade.swag_txt.text);
        menu.Upgrade.countDecrease();
        Assert.Equal("1)Piranha", menu.Upgrade.lbl_ability.text);
        Assert.Equal("1.5", menu.Upgrade.money_count.text);
        Assert.Equal("1", menu.Upgrade.swag_txt.text);
    }

    [Fact]
    public void Seed_piranha_count_stays_between_1_and_20()
    {
        MenuScene menu = MenuScene.Build();
        menu.Open(0);
        // Decreasing at the minimum keeps 1 piranha at 1.5. Twenty-five increases stop at 20, and
        // 20 × 1.5 = 30.
        menu.Upgrade.countDecrease();
        Assert.Equal(1, menu.Upgrade.Numcount);
        // Moneycount is read from the class, so it is static state shared by every panel.
        Assert.Equal(1.5f, Upgrade_Child_Sub_Panel.Moneycount);
        for (int i = 0; i < 25; i++)
            menu.Upgrade.countIncrease();
        Assert.Equal(20, menu.Upgrade.Numcount);
        Assert.Equal(30f, Upgrade_Child_Sub_Panel.Moneycount);
    }

    [Fact]
    public void Upgrade_prices_and_swag_rise_with_the_level_and_stay_past_the_last()
    {
        MenuScene menu = MenuScene.Build();
        menu.Open(3);
        for (int level = 0; level < 5; level++)
        {
            GameManager.Instance.JAWS = level;
            menu.Upgrade.GetPropertyJAWS();
            // For levels 0 to 3 the panel shows the next level's cost: 3 × (level + 1) blood and 2
            // × (level + 1) swag. At level 4, past the last level, it keeps level 3's 12 and 8.
            int shown = level < 4 ? level : 3;
            Assert.Equal(string.Empty + 3 * (shown + 1), menu.Upgrade.money_count.text);
            Assert.Equal(string.Empty + 2 * (shown + 1), menu.Upgrade.swag_txt.text);
        }
    }

    [Fact]
    public void Buying_charges_blood_adds_swag_raises_the_level_and_swaps_the_part_after_the_bubble()
    {
        MenuScene menu = MenuScene.Build();
        GameManager.Instance.BLOOD_MONEY = 10;
        menu.Open(1);
        // Nothing happens until the bubble ends. At 3.4 s no blood is charged yet; by 3.5 s fins
        // cost 3 (10 → 7), 2 swag is added and FINS goes from 0 to 1. The tail and upper fin then
        // switch to their level-1 clones, and the price moves on to 6.
        menu.Upgrade.buyBodyPart();
        Assert.True(menu.FishAnim.GetBool("bubble_effect"));
        Run(3.4f);
        Assert.Equal(10, GameManager.Instance.BLOOD_MONEY);
        Run(0.1f);
        Assert.Equal(7, GameManager.Instance.BLOOD_MONEY);
        Assert.Equal(2, GameManager.Instance.SWAG);
        Assert.Equal(1, GameManager.Instance.FINS);
        Assert.Equal("tail1(Clone)", MenuScene.Shown(menu.Fish.Tail));
        Assert.Equal("upper_fin1(Clone)", MenuScene.Shown(menu.Fish.upper_fin));
        Assert.Equal("6", menu.Upgrade.money_count.text);
    }

    [Fact]
    public void Seed_piranhas_are_bought_at_the_shown_price_and_added_to_the_saved_army()
    {
        // Two saved seeds mean two copies already exist at build time. Buying 3 more at 4.5 takes
        // 10 blood to 5.5, adds 3 swag and leaves 5 seeds and 5 copies.
        GameManager.Instance.SEEDS = 2;
        GameManager.Instance.BLOOD_MONEY = 10;
        MenuScene menu = MenuScene.Build();
        // A stale static price is set first, to show that opening the seed view resets it to 1.5
        // for one piranha.
        Upgrade_Child_Sub_Panel.Moneycount = 4.5f;
        // Scales are opened before seeds, so the seed view's price and swag reset is checked after
        // another part was shown.
        menu.Open(4);
        menu.Open(0);
        Assert.Equal("1.5", menu.Upgrade.money_count.text);
        Assert.Equal("1", menu.Upgrade.swag_txt.text);
        menu.Upgrade.countIncrease();
        menu.Upgrade.countIncrease();
        Assert.Equal("4.5", menu.Upgrade.money_count.text);
        menu.Upgrade.buyBodyPart();
        Run(3.5f);
        Assert.Equal(5.5f, GameManager.Instance.BLOOD_MONEY);
        Assert.Equal(3, GameManager.Instance.SWAG);
        Assert.Equal(5, GameManager.Instance.SEEDS);
        Assert.Equal(5, Spawned.All.Count);
    }

    [Fact]
    public void Short_funds_open_the_purchase_panel_and_buy_nothing()
    {
        MenuScene menu = MenuScene.Build();
        // Three blood is not enough for spines at level 0. The buy jumps to ui_state 7, and even
        // after 4 seconds it charges nothing and leaves spin0 in the slot.
        GameManager.Instance.BLOOD_MONEY = 3;
        menu.Open(2);
        menu.Upgrade.buyBodyPart();
        Assert.Equal(7, menu.Ui.GetInteger("ui_state"));
        Run(4);
        Assert.Equal(3, GameManager.Instance.BLOOD_MONEY);
        Assert.Equal(0, GameManager.Instance.SPINES);
        Assert.Equal("spin0(Clone)", MenuScene.Shown(menu.Fish.spine));
    }

    [Fact]
    public void The_last_jaws_and_fins_levels_are_bought_once()
    {
        MenuScene menu = MenuScene.Build();
        GameManager.Instance.BLOOD_MONEY = 50;
        // Jaws from 2 to 3 cost 9 (50 → 41) and add 6 swag. From 3, the next buy costs 12 and
        // reaches 4, and the following tap buys nothing, so 41 − 12 = 29.
        GameManager.Instance.JAWS = 2;
        menu.Open(3);
        menu.Upgrade.buyBodyPart();
        Run(3.5f);
        Assert.Equal(41, GameManager.Instance.BLOOD_MONEY);
        Assert.Equal(6, GameManager.Instance.SWAG);
        Assert.Equal(3, GameManager.Instance.JAWS);
        // The jaws level picks the mouth sprite by index, so level 3 gives mouth3.
        Assert.Equal("mouth3", menu.Fish.Mouth.GetComponent<SpriteRenderer>().sprite.name);
        for (int tap = 0; tap < 2; tap++)
        {
            menu.Upgrade.buyBodyPart();
            Run(3.5f);
        }
        Assert.Equal(29, GameManager.Instance.BLOOD_MONEY);
        Assert.Equal(4, GameManager.Instance.JAWS);

        GameManager.Instance.FINS = 3;
        menu.Open(1);
        // Fins from 3 to 4 cost 12 (29 → 17), and the second tap at the last level charges
        // nothing.
        for (int tap = 0; tap < 2; tap++)
        {
            menu.Upgrade.buyBodyPart();
            Run(3.5f);
        }
        Assert.Equal(17, GameManager.Instance.BLOOD_MONEY);
        Assert.Equal(4, GameManager.Instance.FINS);
    }

    [Fact]
    public void Scales_cost_what_the_panel_shows_and_a_second_tap_in_the_bubble_buys_them_once()
    {
        MenuScene menu = MenuScene.Build();
        // Scales at level 0 show 3 blood and 2 swag. A second tap one second into the bubble is
        // ignored, so 3 is charged once and SCALES ends at 1.
        GameManager.Instance.BLOOD_MONEY = 20;
        menu.Open(4);
        Assert.Equal("3", menu.Upgrade.money_count.text);
        Assert.Equal("2", menu.Upgrade.swag_txt.text);
        menu.Upgrade.buyBodyPart();
        Run(1);
        menu.Upgrade.buyBodyPart();
        Run(3.5f);
        Assert.Equal(17, GameManager.Instance.BLOOD_MONEY);
        Assert.Equal(2, GameManager.Instance.SWAG);
        Assert.Equal(1, GameManager.Instance.SCALES);
        Assert.Equal("6", menu.Upgrade.money_count.text);

        // The next scales level again pays only after the full 3.5 s. It takes 6 blood (17 → 11)
        // and 4 swag (2 → 6), and the body sprite becomes body2.
        menu.Upgrade.buyBodyPart();
        Run(3.4f);
        Assert.Equal(17, GameManager.Instance.BLOOD_MONEY);
        Run(0.1f);
        Assert.Equal(11, GameManager.Instance.BLOOD_MONEY);
        Assert.Equal(6, GameManager.Instance.SWAG);
        Assert.Equal(2, GameManager.Instance.SCALES);
        Assert.Equal("body2", menu.Fish.Body.GetComponent<SpriteRenderer>().sprite.name);
    }

    [Fact]
    public void Piranha_Ui_Handel_rebuilds_the_saved_fish_previews_a_part_and_goes_out()
    {
        // Levels saved before Build drive the rebuild. Scales and jaws pick the body and mouth
        // sprites, while fins and spines put one clone in each of their slots. Each saved seed
        // makes one Spawned copy.
        GameManager.Instance.SCALES = 1;
        GameManager.Instance.JAWS = 2;
        GameManager.Instance.FINS = 3;
        GameManager.Instance.SPINES = 4;
        GameManager.Instance.SEEDS = 2;
        MenuScene menu = MenuScene.Build();
        Assert.Equal("body1", menu.Fish.Body.GetComponent<SpriteRenderer>().sprite.name);
        Assert.Equal("mouth2", menu.Fish.Mouth.GetComponent<SpriteRenderer>().sprite.name);
        Assert.Equal("lower_fin3(Clone)", MenuScene.Shown(menu.Fish.lower_fin));
        // The fins level also selects the tentacle clones, so FINS 3 shows tentacle_1_3.
        Assert.Equal("tentacle_1_3(Clone)", MenuScene.Shown(menu.Fish.tentacle_1));
        Assert.Equal("spin4(Clone)", MenuScene.Shown(menu.Fish.spine));
        // The spine slot holds only its clone, so the placeholder was removed rather than kept
        // beside it.
        Assert.Equal(1, menu.Fish.spine.transform.childCount);
        Assert.Equal(2, Spawned.All.Count);

        // SpwanGameObject previews a level directly, without a purchase: scales level 2 shows
        // body2.
        menu.Fish.SpwanGameObject(BODY_PART_TYPE.SCALES, 2);
        Assert.Equal("body2", menu.Fish.Body.GetComponent<SpriteRenderer>().sprite.name);
        menu.Fish.Go_Out_Piranha();
        Assert.Equal("E_LevelManager", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void Piranha_Ui_Handel_skips_a_fin_level_it_has_no_part_for_and_still_sets_the_spine()
    {
        // Fins 7 has no template, since they run 0 to 4, so the tail keeps its placeholder while
        // the spine still gets spin1.
        GameManager.Instance.FINS = 7;
        GameManager.Instance.SPINES = 1;
        MenuScene menu = MenuScene.Build();
        Assert.Equal("Tail_start", MenuScene.Shown(menu.Fish.Tail));
        Assert.Equal("spin1(Clone)", MenuScene.Shown(menu.Fish.spine));
    }

    [Fact]
    public void Piranha_applies_the_saved_levels_to_its_sprites()
    {
        GameManager.Instance.JAWS = 1;
        GameManager.Instance.SPINES = 2;
        GameManager.Instance.FINS = 3;
        // Each saved level indexes a sprite array. Scales 1 gives body1 and jaws 1 gives both
        // teeth. The upper fin follows SPINES (2) and the lower fin follows FINS (3).
        GameManager.Instance.SCALES = 1;
        GameObject fish = LevelScene.Node("Piranha", null);
        Piranha piranha = fish.AddComponent<Piranha>();
        PLAYER_BODY_PART parts = piranha.pLAYER_BODY_PART;
        parts.BODY_SPRITES = LevelScene.Sprites("body", 4);
        parts.DOWN_FIN_SPRITES = LevelScene.Sprites("down_fin", 4);
        parts.UPPER_FINE_SPRITES = LevelScene.Sprites("upper_fin", 4);
        parts.DOWN_TEETH_SPRITES = LevelScene.Sprites("down_teeth", 4);
        parts.UPPER_TEETH_SPRITES = LevelScene.Sprites("upper_teeth", 4);
        parts.BODY_RENDERER = LevelScene.Part<SpriteRenderer>(fish, "body");
        parts.DOWN_FIN_RENDERER = LevelScene.Part<SpriteRenderer>(fish, "down_fin");
        parts.UPPER_FINE_RENDERER = LevelScene.Part<SpriteRenderer>(fish, "upper_fin");
        parts.DOWN_TEETH_RENDERER = LevelScene.Part<SpriteRenderer>(fish, "down_teeth");
        parts.UPPER_TEETH_RENDERER = LevelScene.Part<SpriteRenderer>(fish, "upper_teeth");
        fish.SetActive(true);
        Engine.Frame(0.1f);
        Assert.Equal("body1", parts.BODY_RENDERER.sprite.name);
        Assert.Equal("down_teeth1", parts.DOWN_TEETH_RENDERER.sprite.name);
        Assert.Equal("upper_teeth1", parts.UPPER_TEETH_RENDERER.sprite.name);
        Assert.Equal("upper_fin2", parts.UPPER_FINE_RENDERER.sprite.name);
        Assert.Equal("down_fin3", parts.DOWN_FIN_RENDERER.sprite.name);
    }

    [Fact]
    public void OptionPanel_cycles_volume_and_graphics_and_SoundSetting_follows_the_volume()
    {
        GameObject options = LevelScene.Node("Options", null);
        OptionPanel panel = options.AddComponent<OptionPanel>();
        panel.Sound = LevelScene.Part<Image>(options, "Sound");
        panel.Graphics = LevelScene.Part<Image>(options, "Graphics");
        panel.graphicsSprite = LevelScene.Sprites("graphics", 4);
        panel.SoundSprite = LevelScene.Sprites("sound", 4);
        // At SOUND_COUNT 2, the sound image shows the sprite at index 2 as soon as the panel
        // starts.
        GameManager.Instance.SOUND_COUNT = 2;
        options.SetActive(true);
        Assert.Equal("graphics2", panel.Sound.sprite.name);

        SoundSetting music = LevelScene.Node("Music", null).AddComponent<SoundSetting>();
        music.gameObject.AddComponent<AudioSource>();
        music.gameObject.SetActive(true);
        // The count wraps over four values, so five steps from 2 end at 3 with the same 0.65 as
        // the first step. SoundSetting picks up each new volume on the next frame.
        float[] volumes = { 0.65f, 1, 0, 0.3f, 0.65f };
        foreach (float volume in volumes)
        {
            panel.IncreaseVolume();
            Assert.Equal(volume, GameManager.Instance.SOUND_VOLUME);
            Engine.Frame(0.1f);
            Assert.Equal(volume, music.audioSource.volume);
        }
        Assert.Equal(3, GameManager.Instance.SOUND_COUNT);

        panel.IncreaseGraphics();
        Assert.Equal("sound1", panel.Graphics.sprite.name);
        panel.IncreaseGraphics();
        panel.IncreaseGraphics();
        Assert.Equal("sound3", panel.Graphics.sprite.name);
        Assert.Equal(0, GameManager.Instance.GRAPHICS_COUNT);
    }

    /// <summary>
    /// Seven level buttons start hidden, with scenes F_Level_0 to F_Level_6. Level i needs 5·i swag
    /// and 4·i blood, and the seventh button has no needs entry. Activation plus one frame lets the
    /// panel check the unlocks.
    /// </summary>
    private static LevelManagerPanel LevelSelect()
    {
        GameObject select = LevelScene.Node("LevelManagerPanel", null);
        LevelManagerPanel panel = select.AddComponent<LevelManagerPanel>();
        panel.needed_blood_txt = LevelScene.Part<Text>(select, "Blood");
        panel.needed_swag_txt = LevelScene.Part<Text>(select, "Swag");
        panel.LevelObjects = new GameObject[7];
        panel.LevelName = new string[7];
        panel.lEVEL_OBJECT = new LEVEL_OBJECT[6];
        for (int i = 0; i < 7; i++)
        {
            panel.LevelObjects[i] = LevelScene.Hidden("Level" + i, select);
            panel.LevelName[i] = "F_Level_" + i;
            if (i < 6)
                panel.lEVEL_OBJECT[i] = new LEVEL_OBJECT { SWAG = 5 * i, NEEDED_BLOOD_MONEY = 4 * i };
        }
        select.SetActive(true);
        Engine.Frame(0.1f);
        return panel;
    }

    [Fact]
    public void Level_select_shows_the_needs_unlocks_the_next_level_and_loads_a_level()
    {
        // From count 2 the panel checks level 2's needs of 10 swag and 8 blood. Ten swag and 8.5
        // blood pass, so the count becomes 3 and button 3 is shown, while button 4 stays hidden.
        GameManager.Instance.SCENE_LEVEL_COUNT = 2;
        GameManager.Instance.SWAG = 10;
        GameManager.Instance.BLOOD_MONEY = 8.5f;
        LevelManagerPanel panel = LevelSelect();
        Assert.Equal("10", panel.needed_swag_txt.text);
        Assert.Equal("8", panel.needed_blood_txt.text);
        Assert.Equal(3, GameManager.Instance.SCENE_LEVEL_COUNT);
        Assert.True(panel.LevelObjects[3].activeSelf);
        Assert.False(panel.LevelObjects[4].activeSelf);

        // Loading button 3 opens F_Level_3 and records 3 as GAME_LEVEL.
        panel.onclickOnLevelLoad(3);
        Assert.Equal("F_Level_3", SceneManager.GetActiveScene().name);
        Assert.Equal(3, GameManager.Instance.GAME_LEVEL);
    }

    [Fact]
    public void Level_select_unlocks_only_with_enough_swag_and_more_blood_than_needed()
    {
        GameManager.Instance.SCENE_LEVEL_COUNT = 2;
        GameManager.Instance.SWAG = 10;
        // Blood exactly equal to the need of 8 does not unlock, and 9 swag against 10 fails even
        // with 100 blood.
        GameManager.Instance.BLOOD_MONEY = 8;
        LevelSelect();
        Assert.Equal(2, GameManager.Instance.SCENE_LEVEL_COUNT);

        GameManager.Instance.SWAG = 9;
        GameManager.Instance.BLOOD_MONEY = 100;
        LevelSelect();
        Assert.Equal(2, GameManager.Instance.SCENE_LEVEL_COUNT);

        // At count 6 the panel shows the last entry's 25 swag, and button 6 is shown.
        GameManager.Instance.SCENE_LEVEL_COUNT = 6;
        LevelManagerPanel last = LevelSelect();
        Assert.Equal("25", last.needed_swag_txt.text);
        Assert.True(last.LevelObjects[6].activeSelf);
    }
}
