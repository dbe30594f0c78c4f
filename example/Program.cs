// The start: a console program that does Unity's part for one level round. It loads F_Level_0 as
// the level select would, builds that scene's objects (LevelScene), runs frames, presses the
// tutorial's done button, holds the pointer and delivers the contacts that physics would, and
// prints what the game's code did. The game's own Debug.Log output is left out.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Program plays one scripted round through the game's components. It advances time only through
/// Engine.Frame in 0.1-second steps and writes each observation with Say.
/// </summary>
public static class Program
{
    /// <summary>
    /// PlayRound sets this before any call to Say.
    /// </summary>
    private static TextWriter output;

    public static void Main()
    {
        TextWriter console = Console.Out;
        // The real console writer is kept first. After this line, anything written through
        // Console.Out is discarded, so only Say's lines reach the screen.
        Console.SetOut(TextWriter.Null);
        PlayRound(console);
    }

    public static void PlayRound(TextWriter writer)
    {
        output = writer;
        // A fixed seed makes UnityEngine.Random produce the same values on each run, so the
        // printed round repeats.
        UnityEngine.Random.InitState(7);

        // A saved game: some blood money, and the jaws bought up to level 3 (2 bites per 0.1).
        PlayerPrefs.SetFloat(CONSTANTS.BLOOD_MONEY, 2.5f);
        PlayerPrefs.SetInt(CONSTANTS.PLAYER_JAWS, 3);
        // The level must load first: a scene load destroys existing root objects, so anything
        // built before it would be swept away.
        Application.LoadLevel(CONSTANTS.F_Level_0);
        LevelScene scene = LevelScene.Build();
        // Three frames pass so the new objects can start and update before the first report.
        Run(0.3f);
        Say("Scene " + SceneManager.GetActiveScene().name + ": music " + scene.Game_UI_Panel.bg_audioSource.clip
            + (scene.Game_UI_Panel.bg_audioSource.loop ? " looping" : "") + ", boats every " + scene.BoatSpawner.timeSpawn + " s");
        Report("Start");

        // This is called directly, as the tutorial's done button would call it.
        scene.Game_UI_Panel.Tutorial_Done();
        Run(1.2f);
        Say("Tutorial done: health indicator " + (scene.Game_UI_Panel.Health_indicator.activeSelf ? "shown" : "hidden")
            + ", piranha control " + (scene.Piranha_movement.enabled ? "on" : "off")
            + ", boats out: " + UnityEngine.Object.FindObjectOfType<Boat>());

        // Camera.ScreenToWorldPoint returns its argument unchanged here, so (6, -1) is both the
        // screen position and the world target the piranha turns toward.
        Input.mousePosition = new Vector3(6, -1, 0);
        Input.SetMouseButton(0, true);
        Run(1);
        Say("Pointer held at " + Input.mousePosition + ": piranha " + scene.Piranha_movement.CURR_STATE + " at "
            + scene.Piranha.transform.position + ", turned to it: facingRight " + scene.Piranha_movement.facingRight
            + ", angle " + scene.Piranha.transform.rotation.eulerAngles.z.ToString("F0"));

        Collider2D piranha = scene.Piranha.GetComponent<Collider2D>();
        Collider2D water = scene.Water.GetComponent<Collider2D>();
        // The contact is reported to both sides, piranha first, as the physics step would report
        // it. Only then does a frame run.
        scene.Piranha.SendMessage("OnTriggerExit2D", water);
        scene.Water.SendMessage("OnTriggerExit2D", piranha);
        Run(0.6f);
        Rigidbody2D body = scene.Piranha.GetComponent<Rigidbody2D>();
        Say("Leap out of the water: " + scene.Piranha_movement.CURR_STATE + ", pushed " + (Vector3)body.velocity
            + ", gravity " + body.gravityScale + ", pickups burst: " + UnityEngine.Object.FindObjectOfType<Money_Spread>());

        Boat boat = UnityEngine.Object.FindObjectOfType<Boat>();
        // Only BoatBase is told of this contact; the piranha receives no message for it.
        boat.BoatBase.SendMessage("OnTriggerEnter2D", piranha);
        Run(0.1f);
        Say("Boat hit: sprite " + boat.GetComponent<SpriteRenderer>().sprite + ", damage " + boat.countHealth
            + ", crew thrown off: " + (boat.Enemies.TrueForAll(e => e.transform.parent == null) ? "yes" : "no"));

        foreach (Enemy crew in boat.Enemies)
        {
            // Each bite sends the contact to both the piranha and the pirate, then runs one
            // 0.1-second frame, three bites per crew member.
            for (int bite = 0; bite < 3; bite++)
            {
                scene.Piranha.SendMessage("OnTriggerEnter2D", crew.GetComponent<Collider2D>());
                crew.gameObject.SendMessage("OnTriggerEnter2D", piranha);
                Run(0.1f);
            }
            Say("Bit " + crew.name + " 3 times: its damage " + crew.health + ", mouth " + crew.faceMouth.sprite
                + ", blood spots " + crew.GetComponent<EnemyMask>().healthCount);
        }
        Report("After the bites");

        // Re-entering the water is reported to the piranha alone.
        scene.Piranha.SendMessage("OnTriggerEnter2D", water);
        Run(0.1f);
        Say("Back in the water: gravity " + body.gravityScale);
        boat.BoatBase.SendMessage("OnTriggerEnter2D", piranha);
        Run(0.1f);
        Say("Second boat hit: sprite " + boat.GetComponent<SpriteRenderer>().sprite + ", dropping with gravity "
            + boat.GetComponent<Rigidbody2D>().gravityScale);

        // No frame runs after the propeller contact, so the blood spot's state is read in the same
        // step.
        scene.Piranha.SendMessage("OnTriggerEnter2D", boat.Propeller_Obj.GetComponent<Collider2D>());
        Say("Propeller hit: blood spot " + scene.Piranha_movement.bloodSpotsIndex + " shown: "
            + scene.Piranha.GetComponent<Blood_Spoter>().BloodSpots[scene.Piranha_movement.bloodSpotsIndex].activeSelf);

        Input.SetMouseButton(0, false);
        // With the pointer released, this runs up to 400 frames, or 40 seconds. The loop ends
        // early once the game leaves F_Level_0 for another scene.
        for (int frame = 0; frame < 400 && SceneManager.GetActiveScene().name == CONSTANTS.F_Level_0; frame++)
            Engine.Frame(0.1f);
        Say("Round over at " + Time.time.ToString("F1") + " s: ad state " + GameManager.Instance.IS_ADS_PLAYING
            + " (2 = shown and closed), back to " + SceneManager.GetActiveScene().name);
        Report("Saved");
    }

    private static void Run(float seconds)
    {
        // Subtracting 0.01 absorbs float drift in the summed steps. Run(0.3f) gives t = 0, 0.1 and
        // 0.2, so three frames, where a sum landing just under 0.3 could otherwise add a fourth.
        for (float t = 0; t < seconds - 0.01f; t += 0.1f)
            Engine.Frame(0.1f);
    }

    private static void Report(string when)
    {
        Say(when + ": blood money " + GameManager.Instance.BLOOD_MONEY.ToString("F1") + ", weight "
            + GameManager.Instance.WEIGHT.ToString("F1") + ", hit count " + HitCount()
            + ", goal notices " + Notices());
    }

    private static string HitCount()
    {
        BloodHitPanel panel = UnityEngine.Object.FindObjectOfType<BloodHitPanel>();
        // "-" means no BloodHitPanel was found, as happens once the level's HUD is gone.
        return panel == null ? "-" : panel.HitCountNum.ToString();
    }

    private static string Notices()
    {
        string shown = string.Empty;
        // These are the six goal keys in the form BuildHud saves them. The result lists the
        // indices stored as 1, such as "0, 4", or "none".
        for (int i = 0; i < 6; i++)
        {
            if (PlayerPrefs.GetInt(CONSTANTS.TARGET + "_" + i) == 1)
                shown += (shown.Length > 0 ? ", " : "") + i;
        }
        return shown.Length > 0 ? shown : "none";
    }

    private static void Say(string line)
    {
        // Each line starts with the game clock to one decimal, for example "[1.5 s] ".
        output.WriteLine("[" + Time.time.ToString("F1") + " s] " + line);
    }
}
