/*
 * Plays F_Level_0 as built by LevelScene and checks the round's rules: the tutorial gate, the
 * piranha's swimming and jumping, both state machines, blood and weight from bites, goal notices,
 * the countdown, the win and game-over conditions, and a scripted example round. Round gives a
 * level where the piranha is already under control. The tests drive it through trigger messages,
 * the pointer and direct calls such as IncreaseBlood, then read GameManager, PlayerPrefs and the
 * active scene.
 */
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class LevelRoundTests : EngineTest
{
    /// <summary>
    /// F_Level_0 with the tutorial done and the intro glide over, so the piranha is under control.
    /// </summary>
    private static LevelScene Round()
    {
        Application.LoadLevel(CONSTANTS.F_Level_0);
        LevelScene scene = LevelScene.Build();
        Engine.Frame(0.1f);
        scene.Game_UI_Panel.Tutorial_Done();
        // 1.2 seconds covers the intro glide, which hands over control between 0.5 and 1.1 seconds
        // after Tutorial_Done.
        Run(1.2f);
        return scene;
    }

    [Fact]
    public void The_example_round_eats_crew_and_ends_with_the_ad_and_the_menu()
    {
        GameObject menu = null;
        // The console output is captured so the ad call can be counted; the Menu object is made
        // after PlayRound returns and must still exist after the extra second.
        string log = Log(() =>
        {
            Program.PlayRound(TextWriter.Null);
            menu = new GameObject("Menu");
            Run(1);
        });

        Assert.True(menu != null);
        Assert.Single(System.Text.RegularExpressions.Regex.Matches(log, "SHOW ADMOB"));

        Assert.Equal("D_MainUiPage", SceneManager.GetActiveScene().name);
        // The example round ends back on the menu with the ad flag at 2, blood at 2.8, weight at
        // 5.6 and target 5 reached.
        Assert.Equal(2, GameManager.Instance.IS_ADS_PLAYING);
        Assert.Equal(2.8f, GameManager.Instance.BLOOD_MONEY, 3);
        Assert.Equal(5.6f, GameManager.Instance.WEIGHT, 3);
        Assert.Equal(1, PlayerPrefs.GetInt(CONSTANTS.TARGET + "_5"));
    }

    [Fact]
    public void The_round_timer_and_the_boats_wait_for_the_tutorial()
    {
        Application.LoadLevel(CONSTANTS.F_Level_0);
        LevelScene scene = LevelScene.Build();
        // Thirty seconds pass without Tutorial_Done: the round never ends, no boat spawns and the
        // piranha stays locked, while the looping background music plays.
        Run(30);
        Assert.Equal(CONSTANTS.F_Level_0, SceneManager.GetActiveScene().name);
        Assert.Null(Object.FindObjectOfType<Boat>());
        Assert.False(scene.Piranha_movement.enabled);
        Assert.True(scene.Game_UI_Panel.bg_audioSource.isPlaying && scene.Game_UI_Panel.bg_audioSource.loop);
    }

    [Fact]
    public void CountDown_at_1_stops_the_piranha_glides_it_out_and_shows_the_score()
    {
        LevelScene scene = Round();
        CountDown countDown = new GameObject("CountDown").AddComponent<CountDown>();
        Text text = countDown.gameObject.AddComponent<Text>();
        countDown.open_Player_Effect = scene.Piranha.GetComponent<Open_Player_effect>();
        countDown.game_UI_Panel = scene.Game_UI_Panel;
        countDown.change_count(2);
        Engine.Frame(0.1f);
        Assert.Equal("2", text.text);

        // At 1 the countdown takes control away and glides the piranha down; the completed panel
        // shows between 0.9 and 1.1 seconds later.
        countDown.change_count(1);
        Assert.False(scene.Piranha_movement.enabled);
        float y = scene.Piranha.transform.position.y;
        Run(0.9f);
        Assert.True(scene.Piranha.transform.position.y < y);
        Assert.False(scene.Game_UI_Panel.GameCompleted.activeSelf);
        Run(0.2f);
        Assert.True(scene.Game_UI_Panel.GameCompleted.activeSelf);
    }

    [Fact]
    public void The_piranha_swims_to_the_held_pointer_leaps_out_of_the_water_and_floats_again()
    {
        LevelScene scene = Round();
        Piranha_movement fish = scene.Piranha_movement;
        Rigidbody2D body = scene.Piranha.GetComponent<Rigidbody2D>();
        Vector3 start = scene.Piranha.transform.position;
        Input.mousePosition = new Vector3(6, -1, 0);
        // Holding the button with the pointer at (6, -1) swims the piranha right and tilts it by
        // 10 to 25 degrees; facingRight reads false while scale x stays positive.
        Input.SetMouseButton(0, true);
        Run(1);
        Assert.Equal("WATER_FLOAT", fish.CURR_STATE);
        Assert.True(scene.Piranha.transform.position.x > start.x);
        Assert.False(fish.facingRight);
        Assert.True(scene.Piranha.transform.localScale.x > 0);
        Assert.InRange(scene.Piranha.transform.rotation.eulerAngles.z, 10, 25);

        // Leaving the water launches a jump at velocity (700, 700) with a jump sound. Gravity is 1
        // at 0.5 s, and 1.4 s after leaving the piranha floats again with gravity 0.
        scene.Piranha.SendMessage("OnTriggerExit2D", scene.Water.GetComponent<Collider2D>());
        Assert.Equal(PLAYER_STATE.WATER_JUMP, fish.pLAYER_FSM.CurrentState);
        Assert.Equal(new Vector3(700, 700, 0), (Vector3)body.velocity);
        Assert.StartsWith("jump", scene.Piranha.GetComponent<AudioSource>().clip.name);
        Run(0.5f);
        Assert.Equal(1, body.gravityScale);
        Assert.Equal("WATER_JUMP", fish.CURR_STATE);
        Run(0.9f);
        Assert.Equal(0, body.gravityScale);
        Assert.Equal(PLAYER_STATE.WATER_FLOAT, fish.pLAYER_FSM.CurrentState);

        // Entering the water also sets gravity to zero, whatever it was before.
        body.gravityScale = 1;
        Enter(scene.Piranha.transform, scene.Water.GetComponent<Collider2D>());
        Assert.Equal(0, body.gravityScale);
    }

    [Fact]
    public void The_piranha_state_machine_follows_only_its_transitions()
    {
        // JUMP_AIR leaves IDLE in place; the steps below enter the water, jump and come back, and
        // repeating a command keeps the state.
        PLAYER_FSM fsm = new PLAYER_FSM();
        Assert.Equal(PLAYER_STATE.IDLE, fsm.MoveNext(PLAYER_COMMAND.JUMP_AIR));
        // xUnit's Assert.Throws needs the exact type, so GetNext must throw System.Exception
        // itself, not a subclass of it.
        Assert.Throws<System.Exception>(() => fsm.GetNext(PLAYER_COMMAND.NONE));
        Assert.Equal(PLAYER_STATE.WATER_FLOAT, fsm.MoveNext(PLAYER_COMMAND.WATER));
        Assert.Equal(PLAYER_STATE.WATER_FLOAT, fsm.MoveNext(PLAYER_COMMAND.WATER));
        Assert.Equal(PLAYER_STATE.WATER_JUMP, fsm.MoveNext(PLAYER_COMMAND.JUMP_AIR));
        Assert.Equal(PLAYER_STATE.WATER_JUMP, fsm.MoveNext(PLAYER_COMMAND.JUMP_AIR));
        Assert.Equal(PLAYER_STATE.WATER_FLOAT, fsm.MoveNext(PLAYER_COMMAND.WATER));
    }

    [Fact]
    public void The_enemy_state_machine_runs_one_way_to_swimming_under_water()
    {
        // The enemy path only moves forward: IDLE, STUGGLE, SWIMING, UNDER_WATER_SWIM. SWIM at
        // IDLE and UNDER_WATER at STUGGLE keep the state, and ATTACK at the last state throws.
        ENEMY_FSM fsm = new ENEMY_FSM();
        Assert.Equal(ENEMY_STATE.IDLE, fsm.MoveNext(ENEMY_COMMAND.SWIM));
        Assert.Equal(ENEMY_STATE.STUGGLE, fsm.MoveNext(ENEMY_COMMAND.ATTACK));
        Assert.Equal(ENEMY_STATE.STUGGLE, fsm.MoveNext(ENEMY_COMMAND.UNDER_WATER));
        Assert.Equal(ENEMY_STATE.SWIMING, fsm.MoveNext(ENEMY_COMMAND.SWIM));
        Assert.Equal(ENEMY_STATE.UNDER_WATER_SWIM, fsm.MoveNext(ENEMY_COMMAND.UNDER_WATER));
        Assert.Throws<System.Exception>(() => fsm.GetNext(ENEMY_COMMAND.ATTACK));
    }

    [Fact]
    public void Bites_add_weight_and_blood_show_the_hit_counter_and_raise_each_goal_notice_once()
    {
        GameManager.Instance.BLOOD_MONEY = 5;
        LevelScene scene = Round();
        Game_UI_Panel hud = scene.Game_UI_Panel;
        Collider2D crew = Tagged(CONSTANTS.ENEMY);
        // Eight bites add one tenth of blood, 5 to 5.1, which is the rate the next test shows for
        // JAWS 0; weight ends at 5.8.
        for (int bite = 0; bite < 8; bite++)
            Enter(scene.Piranha.transform, crew);
        Assert.Equal(5.1f, GameManager.Instance.BLOOD_MONEY, 4);
        Assert.Equal(5.8f, GameManager.Instance.WEIGHT, 4);
        Assert.Equal("8", hud.bloodHitPanel.HitCount.text);
        Assert.True(hud.bloodHitPanel.blood_Obj.activeSelf);
        Assert.NotNull(Object.FindObjectOfType<BloodSplashes>());
        Assert.StartsWith("bite", scene.Piranha.GetComponent<AudioSource>().clip.name);

        // The bites reach goals 4 and 5, and the notice shown is the blood one; its close flag
        // stays set until NotifactionCompleted clears it.
        Assert.Equal("First Litre of Blood consumed", hud.notification_text.text);
        Assert.Equal(1, PlayerPrefs.GetInt(CONSTANTS.TARGET + "_4"));
        Assert.Equal(1, PlayerPrefs.GetInt(CONSTANTS.TARGET + "_5"));
        Assert.True(hud.Notification_anim.GetBool("close"));
        hud.Notification_anim.gameObject.SendMessage("NotifactionCompleted");
        Assert.False(hud.Notification_anim.GetBool("close"));
        // A ninth bite raises no new notice, since both goals are already saved.
        Enter(scene.Piranha.transform, crew);
        Assert.False(hud.Notification_anim.GetBool("close"));

        // Animation_Done hides the blood panel; the hit counter keeps 9 for 2.9 s after the last
        // bite and drops to 0 at 3 s.
        hud.bloodHitPanel.blood_Obj.SendMessage("Animation_Done");
        Assert.False(hud.bloodHitPanel.blood_Obj.activeSelf);
        Run(2.9f);
        Assert.Equal(9, hud.bloodHitPanel.HitCountNum);
        Run(0.1f);
        Assert.Equal(0, hud.bloodHitPanel.HitCountNum);
    }

    [Fact]
    public void Blood_money_takes_fewer_bites_with_better_jaws()
    {
        LevelScene scene = Round();
        // Bites needed per tenth of blood for JAWS 0 to 3: with Blood_Count at 0, n-1 calls leave
        // the blood at 5 and the n-th call gives 5.1.
        int[] bitesPerTenth = { 8, 6, 4, 2 };
        for (int jaws = 0; jaws < bitesPerTenth.Length; jaws++)
        {
            GameManager.Instance.JAWS = jaws;
            GameManager.Instance.BLOOD_MONEY = 5;
            GameManager.Instance.Blood_Count = 0;
            for (int bite = 1; bite < bitesPerTenth[jaws]; bite++)
                scene.Piranha_movement.IncreaseBlood();
            Assert.Equal(5, GameManager.Instance.BLOOD_MONEY);
            scene.Piranha_movement.IncreaseBlood();
            Assert.Equal(5.1f, GameManager.Instance.BLOOD_MONEY, 4);
        }
        // A Blood_Count of 5 is already past the 4 that JAWS 2 needs, so the next call pays out at
        // once (5.1 to 5.2) and resets the count.
        GameManager.Instance.JAWS = 2;
        GameManager.Instance.Blood_Count = 5;
        scene.Piranha_movement.IncreaseBlood();
        Assert.Equal(5.2f, GameManager.Instance.BLOOD_MONEY, 4);
        Assert.Equal(0, GameManager.Instance.Blood_Count);
    }

    [Fact]
    public void A_bite_wins_only_with_more_than_18_blood_and_60_swag()
    {
        LevelScene scene = Round();
        // Both conditions are strict: 18 blood with 61 swag and 19 blood with 60 swag both keep
        // the level, and only 19 with 61 wins.
        GameManager.Instance.BLOOD_MONEY = 18;
        GameManager.Instance.SWAG = 61;
        scene.Piranha_movement.IncreaseBlood();
        GameManager.Instance.BLOOD_MONEY = 19;
        GameManager.Instance.SWAG = 60;
        scene.Piranha_movement.IncreaseBlood();
        Assert.Equal(CONSTANTS.F_Level_0, SceneManager.GetActiveScene().name);
        GameManager.Instance.SWAG = 61;
        scene.Piranha_movement.IncreaseBlood();
        Assert.Equal("Game_Win", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void Goal_notices_follow_their_thresholds_and_are_never_shown_twice()
    {
        LevelScene scene = Round();
        Game_UI_Panel hud = scene.Game_UI_Panel;
        // At weight 20 with 11 pirates down, target 0 stays open, target 2 is reached, and the
        // notice reads Kill 20 People.
        GameManager.Instance.WEIGHT = 20;
        GameManager.Instance.PIRATE_DEAD = 11;
        hud.calculateNotification();
        Assert.Equal(0, hud.tARGET[0].STATUS);
        Assert.Equal(1, hud.tARGET[2].STATUS);
        Assert.Equal("Kill 20 People", hud.notification_text.text);

        GameManager.Instance.WEIGHT = 36;
        hud.calculateNotification();
        Assert.Equal(1, hud.tARGET[0].STATUS);
        Assert.Equal(1, hud.tARGET[1].STATUS);
        Assert.Equal(0, hud.tARGET[3].STATUS);
        // With the text cleared, a second calculation and PlayNotication(6) both leave it empty,
        // so nothing already reached is shown again.
        hud.notification_text.text = string.Empty;
        hud.calculateNotification();
        hud.PlayNotication(6);
        Assert.Equal(string.Empty, hud.notification_text.text);
    }

    [Fact]
    public void Propeller_and_shark_hits_light_the_next_blood_spot_until_the_game_is_over()
    {
        LevelScene scene = Round();
        Blood_Spoter spots = scene.Piranha.GetComponent<Blood_Spoter>();
        // Each propeller or shark hit lights the next blood spot, starting at index 2; the third
        // hit ends the game.
        Enter(scene.Piranha.transform, Tagged(CONSTANTS.PROPELLER));
        Assert.True(spots.BloodSpots[2].activeSelf);
        Assert.False(spots.BloodSpots[3].activeSelf);
        Enter(scene.Piranha.transform, Tagged(CONSTANTS.SHARK));
        Assert.True(spots.BloodSpots[3].activeSelf);
        Assert.Equal(CONSTANTS.F_Level_0, SceneManager.GetActiveScene().name);
        Enter(scene.Piranha.transform, Tagged(CONSTANTS.PROPELLER));
        Assert.Equal("Game_Over", SceneManager.GetActiveScene().name);
    }
}
