/*
 * Builds a small main-menu hierarchy in code for the menu tests and keeps handles to its key
 * components. Build wires up the canvas handler, the piranha preview, the seed spawner and the
 * hidden upgrade panel. The preview gets one slot per part and five prefab choices for each part,
 * and the components are linked to each other. Build then activates the canvas and runs one frame,
 * so start-up logic sees the saved levels. Spawned lets tests count seed copies, and Shown reads
 * which part a slot currently displays.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Counts the copies of a prefab that carries it, since the engine has no FindObjectsOfType.
/// </summary>
public class Spawned : MonoBehaviour
{
    /// <summary>
    /// Every copy adds itself on Awake and nothing here removes it, so the count only resets when
    /// Build clears the list.
    /// </summary>
    public static readonly List<Spawned> All = new List<Spawned>();

    private void Awake()
    {
        All.Add(this);
    }
}

/// <summary>
/// The main menu's objects: the canvas with its panels, the piranha preview and the upgrade panel
/// (hidden until it is opened).
/// </summary>
public class MenuScene
{
    public CanvasAnimationHandler Canvas;
    public Upgrade_Child_Sub_Panel Upgrade;
    public Piranha_Ui_Handel Fish;

    public Animator Ui { get { return Canvas.GetComponent<Animator>(); } }
    public Animator FishAnim { get { return Canvas.PiranhaUI.GetComponent<Animator>(); } }

    public static MenuScene Build()
    {
        // Cleared before anything can spawn, because the static list would otherwise still hold
        // copies from an earlier test.
        Spawned.All.Clear();
        MenuScene menu = new MenuScene();
        GameObject prefabs = LevelScene.Node("Prefabs", null);
        GameObject canvas = LevelScene.Node("Canvas", null);
        canvas.AddComponent<Animator>();
        menu.Canvas = canvas.AddComponent<CanvasAnimationHandler>();
        menu.Canvas.bg_Music_source = canvas.AddComponent<AudioSource>();
        menu.Canvas.PiranhaUI = LevelScene.Node("PiranhaUI", canvas);
        menu.Canvas.PiranhaUI.AddComponent<Animator>();
        menu.Canvas.Hand_obj = LevelScene.Node("Hand", canvas);
        menu.Canvas.Hand_obj.AddComponent<Animator>();

        Piranha_Ui_Handel fish = menu.Fish = menu.Canvas.PiranhaUI.AddComponent<Piranha_Ui_Handel>();
        fish.Body = LevelScene.Part<SpriteRenderer>(fish.gameObject, "Body").gameObject;
        fish.Mouth = LevelScene.Part<SpriteRenderer>(fish.gameObject, "Mouth").gameObject;
        fish.Prefab_Body = LevelScene.Sprites("body", 5);
        fish.Prefab_Mouth = LevelScene.Sprites("mouth", 5);
        fish.Tail = Slot(fish, "Tail");
        fish.tentacle_0 = Slot(fish, "tentacle_0");
        fish.tentacle_1 = Slot(fish, "tentacle_1");
        fish.lower_fin = Slot(fish, "lower_fin");
        fish.middle_fin = Slot(fish, "middle_fin");
        fish.upper_fin = Slot(fish, "upper_fin");
        fish.spine = Slot(fish, "spine");
        fish.Prefab_Tail = Parts(prefabs, "tail");
        fish.Prefab_tentacle_0 = Parts(prefabs, "tentacle_0_");
        fish.Prefab_tentacle_1 = Parts(prefabs, "tentacle_1_");
        fish.Prefab_lower_fin = Parts(prefabs, "lower_fin");
        fish.Prefab_middle_fin = Parts(prefabs, "middle_fin");
        fish.Prefab_upper_fin = Parts(prefabs, "upper_fin");
        fish.Prefab_spin = Parts(prefabs, "spin");
        fish.seedSpawn = LevelScene.Node("SeedSpawn", canvas).AddComponent<SeedSpawn>();
        fish.seedSpawn.seed_prefab = LevelScene.Node("Seed", prefabs);
        // Marking the seed template means each copy spawned from it registers itself in
        // Spawned.All when it wakes.
        fish.seedSpawn.seed_prefab.AddComponent<Spawned>();

        // The panel is created hidden, so its activation logic runs only when Open toggles it.
        GameObject panel = LevelScene.Hidden("Upgrade_Child_Sub_Panel", canvas);
        Upgrade_Child_Sub_Panel upgrade = menu.Upgrade = panel.AddComponent<Upgrade_Child_Sub_Panel>();
        upgrade.lbl_text_head = LevelScene.Part<Text>(panel, "Title");
        upgrade.lbl_ability = LevelScene.Part<Text>(panel, "Ability");
        upgrade.money_count = LevelScene.Part<Text>(panel, "Price");
        upgrade.swag_txt = LevelScene.Part<Text>(panel, "Swag");
        upgrade.Button_List = new[] { LevelScene.Node("Plus", panel), LevelScene.Node("Minus", panel) };
        upgrade.piranha_Ui_Handel = fish;
        upgrade.seedSpawn = fish.seedSpawn;
        upgrade.canvasAnimationHandler = menu.Canvas;
        // The handler and the panel point at each other, and the panel also reaches the fish and
        // the seed spawner, so one purchase can drive the canvas, the preview and the seeds.
        menu.Canvas.upgrade_Child_Sub_Panel = upgrade;

        // Activation comes only after every field is assigned, so the components' start-up code
        // finds them filled; the frame then lets that code run.
        canvas.SetActive(true);
        Engine.Frame(0.1f);
        return menu;
    }

    /// <summary>
    /// Opens the upgrade panel on a part, as SelectUpgradeType and panel 2 do.
    /// </summary>
    public void Open(int upgradeType)
    {
        Canvas.SelectUpgradeType(upgradeType);
        // Turning the panel off and on again forces its enable logic to rerun for the newly
        // selected type, even when the panel was already showing.
        Upgrade.gameObject.SetActive(false);
        Upgrade.gameObject.SetActive(true);
    }

    /// <summary>
    /// Each slot gets a placeholder child named name plus "_start". Shown reports that placeholder
    /// until a part clone takes its place; for example, "Tail_start" appears while no tail part
    /// fits the level.
    /// </summary>
    private static GameObject Slot(Piranha_Ui_Handel fish, string name)
    {
        GameObject slot = LevelScene.Node(name, fish.gameObject);
        LevelScene.Node(name + "_start", slot);
        return slot;
    }

    /// <summary>
    /// Creates five templates named name0 to name4, so a part level indexes straight into the
    /// array; level 3 of "tail" is tail3.
    /// </summary>
    private static GameObject[] Parts(GameObject prefabs, string name)
    {
        GameObject[] parts = new GameObject[5];
        for (int i = 0; i < parts.Length; i++)
            parts[i] = LevelScene.Node(name + i, prefabs);
        return parts;
    }

    /// <summary>
    /// Reads only the first child's name, so it gives a meaningful answer when a slot holds one
    /// child: either the placeholder or a single clone.
    /// </summary>
    public static string Shown(GameObject slot)
    {
        return slot.transform.GetChild(0).name;
    }
}
