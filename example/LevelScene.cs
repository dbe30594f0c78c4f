// The objects that the scene F_Level_0 would hold in the Unity editor, built in code with the
// game's own components: camera, water, piranha, the round's HUD and a boat spawner whose boat
// prefab carries a Boat_base, a propeller and two crew members. Art and sounds are blank
// placeholders.
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Build fills the public fields with the scene's root objects and with the three components that
/// the host program drives or reads back: the HUD panel, the piranha's movement script and the boat
/// spawner.
/// </summary>
public class LevelScene
{
    public GameObject Camera, Water, Piranha, Hud;
    public Game_UI_Panel Game_UI_Panel;
    public Piranha_movement Piranha_movement;
    public BoatSpawner BoatSpawner;

    /// <summary>
    /// Builds the scene's objects inactive, wires them as the editor would, then activates them.
    /// </summary>
    public static LevelScene Build()
    {
        LevelScene scene = new LevelScene();
        // Node makes this root inactive, and it is not in the activation loop at the end. The boat
        // and effect templates built under it therefore stay inactive in the hierarchy and never
        // run themselves.
        GameObject prefabs = Node("Prefabs", null);

        // The MainCamera tag lets Camera.main, which looks for an enabled camera with that tag on
        // an active object, return this camera once the root is activated.
        scene.Camera = Node("Main Camera", null, "MainCamera");
        scene.Camera.AddComponent<Camera>();

        // Water is a trigger box. The host reports the piranha leaving and re-entering it by
        // sending trigger messages, not by simulating physics.
        scene.Water = Node("Water", null, CONSTANTS.WATER);
        scene.Water.AddComponent<BoxCollider2D>().isTrigger = true;
        scene.Water.AddComponent<UnderWater>();

        GameObject waterSplash = Node("WaterSplash", null);
        Money_Parent money_Parent = waterSplash.AddComponent<Money_Parent>();
        money_Parent.spawn_money = new[] { Effect<Money_Spread>(prefabs, "Pickup") };

        scene.Piranha = Node("Piranha", null, CONSTANTS.PIRANHA);
        // The piranha starts 3 units below the origin with zero gravity and a trigger box, so it
        // floats until something changes gravityScale.
        scene.Piranha.transform.position = new Vector3(0, -3, 0);
        scene.Piranha.AddComponent<Rigidbody2D>().gravityScale = 0;
        scene.Piranha.AddComponent<BoxCollider2D>().isTrigger = true;
        scene.Piranha_movement = scene.Piranha.AddComponent<Piranha_movement>();
        // Control starts switched off. The host reads this enabled flag again after the tutorial
        // is finished.
        scene.Piranha_movement.enabled = false;
        scene.Piranha_movement.waterSplash = waterSplash;
        Open_Player_effect glide = scene.Piranha.AddComponent<Open_Player_effect>();
        glide.enabled = false;
        // GlideIn and GlideOut are separate roots, not children of the piranha, so they stay in
        // place when the piranha moves. They are inactive until the final loop activates them.
        glide.target = new[] { Node("GlideIn", null).transform, Node("GlideOut", null).transform };
        glide.target[0].position = new Vector3(0, -2, 0);
        glide.target[1].position = new Vector3(0, -10, 0);
        glide.piranha_movement = scene.Piranha_movement;
        // camera_move receives the camera's GameObject, not its Camera component.
        scene.Piranha.AddComponent<FromWaterJump>().camera_move = scene.Camera;
        PlayEatingSound eatingSound = scene.Piranha.AddComponent<PlayEatingSound>();
        // The two bite clips and two jump clips play through this AudioSource on the piranha.
        eatingSound.BytePerson = scene.Piranha.AddComponent<AudioSource>();
        eatingSound.sfxBytes = Clips("bite", 2);
        eatingSound.JumpSfx = Clips("jump", 2);
        scene.Piranha.AddComponent<BloodSplash>().BloodSplashPrefab = Effect<BloodSplashes>(prefabs, "BloodSplash");
        Blood_Spoter blood_Spoter = scene.Piranha.AddComponent<Blood_Spoter>();
        blood_Spoter.BloodSpots = new GameObject[4];
        // There are four spots, BloodSpot0 to BloodSpot3, parented to the piranha. Node leaves
        // children active, so each one is switched off here. The host reads them by
        // Piranha_movement.bloodSpotsIndex.
        for (int i = 0; i < blood_Spoter.BloodSpots.Length; i++)
        {
            blood_Spoter.BloodSpots[i] = Node("BloodSpot" + i, scene.Piranha);
            blood_Spoter.BloodSpots[i].SetActive(false);
        }

        GameObject spawner = Node("BoatSpawner", null);
        // The spawner sits 12 units left of the origin and 2 units up.
        spawner.transform.position = new Vector3(-12, 2, 0);
        scene.BoatSpawner = spawner.AddComponent<BoatSpawner>();
        // This is a one-element array, so this boat is the spawner's only template.
        scene.BoatSpawner.spawn_boat = new[] { BoatPrefab(prefabs) };

        scene.Hud = Node("Game_UI_Panel", null);
        // The HUD is built after the spawner and the piranha because BuildHud stores both. The
        // movement script gets the panel only once the panel exists.
        scene.Game_UI_Panel = BuildHud(scene.Hud, scene.Piranha, scene.BoatSpawner);
        scene.Piranha_movement.game_UI_Panel = scene.Game_UI_Panel;

        // waterSplash and both glide targets are roots too, so they must be listed here or they
        // would stay inactive. Prefabs is not listed, so its templates stay inactive.
        foreach (GameObject root in new[] { scene.Camera, scene.Water, waterSplash, glide.target[0].gameObject, glide.target[1].gameObject, scene.Piranha, spawner, scene.Hud })
            root.SetActive(true);
        return scene;
    }

    /// <summary>
    /// The piranha and the spawner must already be built. The panel stores both, and every HUD part
    /// is made a child of hud so that it switches on together with it.
    /// </summary>
    private static Game_UI_Panel BuildHud(GameObject hud, GameObject piranha, BoatSpawner boatSpawner)
    {
        Game_UI_Panel panel = hud.AddComponent<Game_UI_Panel>();
        panel.Piranha = piranha;
        panel.boatSpawner = boatSpawner;
        panel.Game_Ui_Panel_anim = hud.AddComponent<Animator>();
        panel.bg_audioSource = hud.AddComponent<AudioSource>();
        panel.bg_audioClip = Clips("track", 3);
        // The health indicator, timer and game-completed banner start hidden, while the tutorial
        // banner and notification start visible. The host later reads Health_indicator.activeSelf
        // to see whether finishing the tutorial showed it.
        panel.Health_indicator = Hidden("Health_indicator", hud);
        panel.Tutorial_Banner = Node("Tutorial_Banner", hud);
        panel.tutorial_anim = panel.Tutorial_Banner.AddComponent<Animator>();
        // The notification object carries its Animator, its NotificationDone and its Text
        // together.
        GameObject notification = Node("Notification", hud);
        panel.Notification_anim = notification.AddComponent<Animator>();
        notification.AddComponent<NotificationDone>();
        panel.notification_text = notification.AddComponent<Text>();
        panel.timerobj = Hidden("Timer", hud);
        panel.timerText = panel.timerobj.AddComponent<Text>();
        panel.GameCompleted = Hidden("GameCompleted", hud);

        // The goals of List.Target, each saved under its own key.
        string[] goals = { "Reach 20  LbS", "REach 35 LBS", "Kill 20 People", "Kill 40 People", "First Jump", "First Litre of Blood consumed" };
        // Goal i is saved under CONSTANTS.TARGET followed by "_" and i, so "Kill 20 People" at
        // index 2 uses the suffix _2. Program.Notices reads the same keys with a fixed bound of
        // six, which must match goals.Length.
        panel.tARGET = new TARGET[goals.Length];
        for (int i = 0; i < goals.Length; i++)
            panel.tARGET[i] = new TARGET { HEAD = CONSTANTS.TARGET + "_" + i, CONTENT = goals[i] };

        // HitCount is the Text on the panel's own object. The hidden BloodHit child gets an
        // Animator and a HitDone that points back at the panel.
        GameObject hits = Node("BloodHitPanel", hud);
        panel.bloodHitPanel = hits.AddComponent<BloodHitPanel>();
        panel.bloodHitPanel.HitCount = hits.AddComponent<Text>();
        panel.bloodHitPanel.blood_Obj = Hidden("BloodHit", hits);
        panel.bloodHitPanel.blood_Obj.AddComponent<Animator>();
        panel.bloodHitPanel.blood_Obj.AddComponent<HitDone>().BloodHit = panel.bloodHitPanel;
        return panel;
    }

    /// <summary>
    /// A boat with its base, propeller, splash and one crew member on each of two seats.
    /// </summary>
    public static GameObject BoatPrefab(GameObject prefabs)
    {
        // The boat is built under Prefabs, so the template itself stays inactive. It gets a
        // gravity-free body and a solid, non-trigger box.
        GameObject boatObject = Node("Boat", prefabs, CONSTANTS.BOAT);
        boatObject.AddComponent<SpriteRenderer>();
        boatObject.AddComponent<AudioSource>();
        boatObject.AddComponent<Rigidbody2D>().gravityScale = 0;
        boatObject.AddComponent<BoxCollider2D>();
        Boat boat = boatObject.AddComponent<Boat>();
        // The boat has four hull sprites and two break clips.
        boat.boat_sprites = Sprites("boat", 4);
        boat.break_audioClip = Clips("break", 2);
        boat.object_spawnPoint = new Transform[2];
        for (int i = 0; i < boat.object_spawnPoint.Length; i++)
        {
            boat.object_spawnPoint[i] = Node("Seat" + i, boatObject).transform;
            // The seats sit 1 unit up and 1.5 units apart around the centre: i = 0 gives x =
            // -0.75, and i = 1 gives x = 0.75.
            boat.object_spawnPoint[i].localPosition = new Vector3(i * 1.5f - 0.75f, 1, 0);
            // Each seat gets one pirate as its child, so a boat built here holds two Enemy crew
            // members.
            Crew(boat.object_spawnPoint[i].gameObject);
        }
        boat.BoatBase = Node("BoatBase", boatObject);
        // BoatBase is a trigger whose Boat_base refers back to the boat. The host hits the boat by
        // sending OnTriggerEnter2D to this object.
        boat.BoatBase.AddComponent<BoxCollider2D>().isTrigger = true;
        boat.BoatBase.AddComponent<Boat_base>().boat = boat;
        // The propeller is a kinematic trigger tagged PROPELLER. The host delivers its collider to
        // the piranha as a contact.
        boat.Propeller_Obj = Node("Propeller", boatObject, CONSTANTS.PROPELLER);
        boat.Propeller_Obj.AddComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Kinematic;
        boat.Propeller_Obj.AddComponent<BoxCollider2D>().isTrigger = true;
        boat.splash_back = Node("PropellerSplash", boatObject).AddComponent<Propa_Parent>();
        // Unlike Money_Parent's array on waterSplash, splash_back takes a single Debris template.
        boat.splash_back.spawn_money = Effect<Propa_Spread>(prefabs, "Debris");
        return boatObject;
    }

    public static void Crew(GameObject seat)
    {
        // The pirate is tagged ENEMY and sits under its seat, with a trigger box and a body that
        // keeps the default gravity.
        GameObject crew = Node("Pirate", seat, CONSTANTS.ENEMY);
        crew.AddComponent<Rigidbody2D>();
        crew.AddComponent<BoxCollider2D>().isTrigger = true;
        crew.AddComponent<AudioSource>();
        Enemy enemy = crew.AddComponent<Enemy>();
        enemy.animator = crew.AddComponent<Animator>();
        // Each renderer comes from Part, so every body part is its own child object named after
        // its field, such as "left_arm".
        enemy.fence = Part<SpriteRenderer>(crew, "fence");
        // The sprite counts are one fence sprite, six per body part and three mouth sprites.
        enemy.fencesprite = Sprites("fence", 1);
        enemy.face = Sprites("face", 6);
        enemy.body = Sprites("body", 6);
        enemy.left_sholder = Sprites("left_sholder", 6);
        enemy.right_shoulder = Sprites("right_shoulder", 6);
        enemy.left_arm = Sprites("left_arm", 6);
        enemy.right_arm = Sprites("right_arm", 6);
        enemy.left_thies = Sprites("left_thies", 6);
        enemy.right_thies = Sprites("right_thies", 6);
        enemy.left_leg = Sprites("left_leg", 6);
        enemy.right_leg = Sprites("right_leg", 6);
        enemy.face_Renderer = Part<SpriteRenderer>(crew, "face");
        enemy.body_Renderer = Part<SpriteRenderer>(crew, "body");
        enemy.left_sholder_Renderer = Part<SpriteRenderer>(crew, "left_sholder");
        enemy.right_shoulder_Renderer = Part<SpriteRenderer>(crew, "right_shoulder");
        enemy.left_arm_Renderer = Part<SpriteRenderer>(crew, "left_arm");
        enemy.right_arm_Renderer = Part<SpriteRenderer>(crew, "right_arm");
        enemy.left_thies_Renderer = Part<SpriteRenderer>(crew, "left_thies");
        enemy.right_thies_Renderer = Part<SpriteRenderer>(crew, "right_thies");
        enemy.left_leg_Renderer = Part<SpriteRenderer>(crew, "left_leg");
        enemy.right_leg_Renderer = Part<SpriteRenderer>(crew, "right_leg");
        enemy.faceByte = Sprites("mouth", 3);
        enemy.faceMouth = Part<SpriteRenderer>(crew, "mouth");
        enemy.calm_sound = Clips("calm", 2);
        enemy.attack_sound = Clips("scream", 2);

        // EnemyMask gets one SpriteMask child per part, four or five bone sprites per part, and
        // three hidden blood children. The host reads its healthCount after the bites.
        EnemyMask mask = crew.AddComponent<EnemyMask>();
        mask.face_mask = Part<SpriteMask>(crew, "face_mask");
        mask.body_mask = Part<SpriteMask>(crew, "body_mask");
        mask.left_thigh_mask = Part<SpriteMask>(crew, "left_thigh_mask");
        mask.left_leg_mask = Part<SpriteMask>(crew, "left_leg_mask");
        mask.left_shoulder_mask = Part<SpriteMask>(crew, "left_shoulder_mask");
        mask.left_arm_mask = Part<SpriteMask>(crew, "left_arm_mask");
        mask.right_thigh_mask = Part<SpriteMask>(crew, "right_thigh_mask");
        mask.right_leg_mask = Part<SpriteMask>(crew, "right_leg_mask");
        mask.right_shoulder_mask = Part<SpriteMask>(crew, "right_shoulder_mask");
        mask.right_arm_mask = Part<SpriteMask>(crew, "right_arm_mask");
        mask.face_mask_sprite = Sprites("face_bone", 5);
        mask.body_mask_sprite = Sprites("body_bone", 4);
        mask.left_thigh_mask_sprite = Sprites("left_thigh_bone", 4);
        mask.left_leg_mask_sprite = Sprites("left_leg_bone", 4);
        mask.left_arm_mask_sprite = Sprites("left_arm_bone", 4);
        mask.right_thigh_mask_sprite = Sprites("right_thigh_bone", 4);
        mask.right_leg_mask_sprite = Sprites("right_leg_bone", 4);
        mask.right_shoulder_mask_sprite = Sprites("right_shoulder_bone", 4);
        mask.right_arm_mask_sprite = Sprites("right_arm_bone", 4);
        mask.bloodSpots = new GameObject[3];
        for (int i = 0; i < mask.bloodSpots.Length; i++)
            mask.bloodSpots[i] = Hidden("blood" + i, crew);
    }

    /// <summary>
    /// A pooled effect prefab: a sprite with the script that moves and recycles it.
    /// </summary>
    public static GameObject Effect<T>(GameObject prefabs, string name) where T : Component
    {
        // The effect is named after its template (Pickup, BloodSplash or Debris) and placed under
        // Prefabs, so the script of type T sits on an inactive template.
        GameObject effect = Node(name, prefabs);
        effect.AddComponent<SpriteRenderer>();
        effect.AddComponent<T>();
        return effect;
    }

    /// <summary>
    /// A root is made inactive until the scene is built; a child goes under its parent.
    /// </summary>
    public static GameObject Node(string name, GameObject parent, string tag = "Untagged")
    {
        GameObject node = new GameObject(name);
        node.tag = tag;
        if (parent == null)
            node.SetActive(false);
        else
            node.transform.SetParent(parent.transform, false);
        return node;
    }

    public static GameObject Hidden(string name, GameObject parent)
    {
        // Node hides only roots, so a child is switched off explicitly here. It stays off when its
        // root is activated later.
        GameObject node = Node(name, parent);
        node.SetActive(false);
        return node;
    }

    public static T Part<T>(GameObject parent, string name) where T : Component
    {
        // This returns the added component, not the child object named name that holds it.
        return Node(name, parent).AddComponent<T>();
    }

    public static Sprite[] Sprites(string name, int count)
    {
        Sprite[] sprites = new Sprite[count];
        for (int i = 0; i < count; i++)
            sprites[i] = new Sprite { name = name + i };
        return sprites;
    }

    public static AudioClip[] Clips(string name, int count)
    {
        AudioClip[] clips = new AudioClip[count];
        for (int i = 0; i < count; i++)
            clips[i] = AudioClip.Create(name + i, 44100 * 2, 1, 44100, false);
        return clips;
    }
}
