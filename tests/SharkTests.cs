/*
 * Drives shark spawning, movement and damage. Two spawners, one on each side, share the same two
 * shark prefabs. Each is given the other side as the spawner its sharks report back to. A spawned
 * shark walks its waypoints and then goes back to the pool, and the opposite spawner sends the
 * next shark. Contact with a piranha opens the shark's mouth, and repeated hits on the mid body
 * step its sprites down.
 */
using UnityEngine;
using Xunit;

public class SharkTests : EngineTest
{
    /// <summary>
    /// Builds a shark with three sprites per body part, a Mouth collider, and two waypoints under a
    /// Points child. It also adds a MidBody child that points back to the shark root.
    /// </summary>
    private static GameObject SharkPrefab(GameObject prefabs, string name)
    {
        GameObject shark = LevelScene.Node(name, prefabs, CONSTANTS.SHARK);
        Shark skin = shark.AddComponent<Shark>();
        skin.midBody = LevelScene.Sprites("mid", 3);
        skin.face = LevelScene.Sprites("face", 3);
        skin.tail = LevelScene.Sprites("tail", 3);
        skin.fin = LevelScene.Sprites("fin", 3);
        skin.midBodySkin = LevelScene.Part<SpriteRenderer>(shark, "mid");
        skin.faceSkin = LevelScene.Part<SpriteRenderer>(shark, "face");
        skin.tailSkin = LevelScene.Part<SpriteRenderer>(shark, "tail");
        skin.finSkin = LevelScene.Part<SpriteRenderer>(shark, "fin");
        skin.mouthEnable = LevelScene.Part<BoxCollider2D>(shark, "Mouth");
        GameObject points = LevelScene.Node("Points", shark);
        skin.gamePointerContainer = points.transform;
        shark_movement movement = shark.AddComponent<shark_movement>();
        movement.wayPointList = new[] { LevelScene.Node("Point0", points).transform, LevelScene.Node("Point1", points).transform };
        // The waypoints are set in local space, so they follow the shark's position and mirroring
        // once it spawns.
        movement.wayPointList[0].localPosition = new Vector3(4, 0, 0);
        movement.wayPointList[1].localPosition = new Vector3(4, 3, 0);
        LevelScene.Node("MidBody", shark).AddComponent<SharkMidBody>().sharkMainBody = shark;
        return shark;
    }

    private static SpawnShark Spawner(string name, float x, bool isBack, GameObject[] prefabs)
    {
        SpawnShark spawner = LevelScene.Node(name, null).AddComponent<SpawnShark>();
        spawner.transform.position = new Vector3(x, -5, 0);
        spawner.isBack = isBack;
        // Only the back (left) spawner starts on its own, and the right one waits to be asked.
        spawner.OnStart = isBack;
        spawner.prefab = prefabs;
        return spawner;
    }

    private static SpawnShark[] Spawners()
    {
        GameObject prefabs = LevelScene.Node("Prefabs", null);
        GameObject[] sharks = { SharkPrefab(prefabs, "SharkLeft"), SharkPrefab(prefabs, "SharkRight") };
        SpawnShark[] spawners = { Spawner("SpawnLeft", -10, true, sharks), Spawner("SpawnRight", 10, false, sharks) };
        foreach (SpawnShark spawner in spawners)
        {
            // Both spawners get the array [right, left], and a shark from the left spawner ends up
            // holding the right one.
            spawner.spawnSharks = new[] { spawners[1], spawners[0] };
            spawner.gameObject.SetActive(true);
        }
        return spawners;
    }

    [Fact]
    public void From_level_3_a_pooled_shark_follows_its_waypoints_then_asks_the_other_side_for_the_next()
    {
        GameManager.Instance.GAME_LEVEL = 3;
        SpawnShark[] spawners = Spawners();
        // No shark exists after 10 seconds, and the first appears on the next frame.
        Run(10);
        Assert.Null(Object.FindObjectOfType<Shark>());
        Engine.Frame(0.1f);
        Shark shark = Object.FindObjectOfType<Shark>();
        Assert.Equal(new Vector3(-10, -5, 0), shark.transform.position);
        // A shark from the left spawner is mirrored with an x scale of -1.
        Assert.Equal(-1, shark.transform.localScale.x);
        Assert.Same(spawners[1], shark.GetComponent<shark_movement>().spawnShark);
        Engine.Frame(0.1f);
        // The local waypoint (4,0,0) is mirrored and offset from (-10,-5,0), which gives the world
        // point (-14,-5,0).
        Assert.Equal(new Vector3(-14, -5, 0), shark.GetComponent<shark_movement>().wayPointList[0].position);

        Run(0.9f);
        Assert.Equal(new Vector3(-14, -5, 0), shark.transform.position);
        Run(1);
        // After the second waypoint the shark is deactivated and returned to the pool, not
        // destroyed.
        Assert.False(shark.gameObject.activeSelf);
        Assert.Equal("SharkLeft", shark.name);
        Run(10);
        Shark next = Object.FindObjectOfType<Shark>();
        Assert.Equal("SharkRight", next.name);
        // The right spawner sends the other prefab near its own x of 10, unmirrored.
        Assert.InRange(next.transform.position.x, 10, 11);
        Assert.Equal(1, next.transform.localScale.x);
    }

    [Fact]
    public void Before_level_3_no_shark_comes()
    {
        // Below game level 3 the spawners send nothing, even after 12 seconds.
        GameManager.Instance.GAME_LEVEL = 2;
        Spawners();
        Run(12);
        Assert.Null(Object.FindObjectOfType<Shark>());
    }

    [Fact]
    public void Piranha_contact_opens_the_mouth_and_body_hits_wear_the_skin_down()
    {
        GameObject prefabs = LevelScene.Node("Prefabs", null);
        Collider2D piranha = Tagged(CONSTANTS.PIRANHA);
        piranha.transform.position = new Vector3(2, 1, 0);
        Shark shark = PoolManager.Instance.Spawn2D(SharkPrefab(prefabs, "Shark")).GetComponent<Shark>();
        // After getLastPos, the pooled shark heads for the piranha and reaches it within 0.6
        // seconds.
        shark.GetComponent<shark_movement>().getLastPos();
        Run(0.6f);
        Assert.Equal(piranha.transform.position, shark.transform.position);
        Assert.False(shark.mouthEnable.enabled);
        Enter(shark, piranha);
        Assert.True(shark.mouthEnable.enabled);
        // The face sprite is cleared first so the assertion proves that leaving the trigger sets
        // face0 back.
        shark.faceSkin.sprite = null;
        shark.gameObject.SendMessage("OnTriggerExit2D", piranha);
        Assert.Equal("face0", shark.faceSkin.sprite.name);

        SharkMidBody midBody = shark.GetComponentsInChildren<SharkMidBody>()[0];
        // Hits one to three keep mid0, hit four shows mid1, and hits five and six show mid2, by
        // which time the tail also shows tail2.
        string[] skins = { "mid0", "mid0", "mid0", "mid1", "mid2", "mid2" };
        foreach (string skin in skins)
        {
            Enter(midBody, piranha);
            Assert.Equal(skin, shark.midBodySkin.sprite.name);
        }
        Assert.Equal("tail2", shark.tailSkin.sprite.name);
    }
}
