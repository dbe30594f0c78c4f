/*
 * Tests the boat's life cycle: BoatSpawner bringing boats out of PoolManager, the sprite and crew
 * changes at each piranha hit, the propeller splash, the returns to the pool, and the sinking
 * state that a failed hit leaves. Boats come from a prefab built by LevelScene and are spawned
 * through Spawn2D followed by one frame, so their first update has run before any assert.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class BoatTests : EngineTest
{
    private static GameObject Prefab()
    {
        return LevelScene.BoatPrefab(LevelScene.Node("Prefabs", null));
    }

    private static Boat SpawnBoat(GameObject prefab)
    {
        Boat boat = PoolManager.Instance.Spawn2D(prefab).GetComponent<Boat>();
        Engine.Frame(0.1f);
        return boat;
    }

    [Fact]
    public void BoatSpawner_spawns_pooled_boats_at_its_position_on_the_level_interval()
    {
        Application.LoadLevel(CONSTANTS.F_Level_6);
        BoatSpawner spawner = new GameObject("BoatSpawner").AddComponent<BoatSpawner>();
        spawner.transform.position = new Vector3(5, 1, 0);
        spawner.spawn_boat = new[] { Prefab() };
        // After a second on F_Level_6, the spawner has taken that level's 13-second interval and
        // has not spawned a boat yet.
        Run(1);
        Assert.Equal(13, spawner.timeSpawn);
        Assert.Null(Object.FindObjectOfType<Boat>());

        spawner.SpawnBoatStart();
        Boat boat = Object.FindObjectOfType<Boat>();
        Assert.Equal(new Vector3(5, 1, 0), boat.transform.position);
        Run(1);
        boat.RecycleBoat();
        // Timeline: SpawnBoatStart runs at 1 s and the recycle at 2 s; the boat is still pooled at
        // 13.8 s and is back at the spawner at 14 s, 13 seconds after the first spawn.
        Run(11.8f);
        Assert.False(boat.gameObject.activeSelf);
        Run(0.2f);
        Assert.True(boat.gameObject.activeSelf);
        Assert.Equal(new Vector3(5, 1, 0), boat.transform.position);
    }

    [Fact]
    public void BoatSpawner_keeps_its_own_interval_outside_the_levels()
    {
        Application.LoadLevel("D_MainUiPage");
        BoatSpawner spawner = new GameObject("BoatSpawner").AddComponent<BoatSpawner>();
        spawner.timeSpawn = 7;
        Engine.Frame(0.1f);
        Assert.Equal(7, spawner.timeSpawn);
    }

    [Fact]
    public void A_boat_with_two_crew_throws_them_at_the_first_hit_and_drops_at_the_second()
    {
        Boat boat = SpawnBoat(Prefab());
        Collider2D piranha = Tagged(CONSTANTS.PIRANHA);
        Assert.Equal(2, boat.Enemies.Count);

        // First hit: the crew are thrown off the boat, the sprite turns to boat2, and the boat
        // keeps sailing right without gravity.
        Enter(boat.BoatBase.transform, piranha);
        Assert.Equal("boat2", boat.GetComponent<SpriteRenderer>().sprite.name);
        Assert.Equal(1, boat.countHealth);
        Assert.True(boat.GetComponent<AudioSource>().isPlaying);
        Assert.All(boat.Enemies, crew => Assert.True(crew.transform.parent == null));
        float x = boat.transform.position.x;
        Run(0.5f);
        Assert.True(boat.transform.position.x > x);
        Assert.Equal(0, boat.GetComponent<Rigidbody2D>().gravityScale);

        // Second hit: the boat drops under gravity 1 with its collider off and no longer moves
        // sideways.
        Enter(boat.BoatBase.transform, piranha);
        Assert.Equal("boat1", boat.GetComponent<SpriteRenderer>().sprite.name);
        Assert.Equal(1, boat.GetComponent<Rigidbody2D>().gravityScale);
        Assert.False(boat.GetComponent<BoxCollider2D>().enabled);
        x = boat.transform.position.x;
        Run(0.5f);
        Assert.Equal(x, boat.transform.position.x);

        // A third contact still changes the sprite, this time to boat0.
        Enter(boat.BoatBase.transform, piranha);
        Assert.Equal("boat0", boat.GetComponent<SpriteRenderer>().sprite.name);
    }

    [Fact]
    public void A_sailing_boat_splashes_behind_its_propeller_and_returns_to_the_pool_at_the_end_or_far_off()
    {
        GameObject prefab = Prefab();
        Boat boat = SpawnBoat(prefab);
        Assert.NotNull(Object.FindObjectOfType<Propa_Spread>());
        Assert.Equal("Boat", boat.name);

        // A BOAT_END contact puts the boat back in the pool, and the next Spawn2D of the same
        // prefab returns that very object.
        Enter(boat.BoatBase.transform, Tagged(CONSTANTS.BOAT_END));
        Assert.False(boat.gameObject.activeSelf);
        Assert.Same(boat.gameObject, PoolManager.Instance.Spawn2D(prefab));

        // At x -41 the boat is far enough off for a single frame to send it back to the pool.
        boat.transform.position = new Vector3(-41, 0, 0);
        Engine.Frame(0.1f);
        Assert.False(boat.gameObject.activeSelf);
    }

    [Fact]
    public void A_hit_that_fails_sinks_the_boat_and_recycles_it_ten_seconds_later()
    {
        Boat boat = SpawnBoat(Prefab());
        boat.break_audioClip = new AudioClip[0];
        Enter(boat.BoatBase.transform, Tagged(CONSTANTS.PIRANHA));

        // The failed hit leaves the boat sinking at gravity 0.5, with its base turned into a
        // trigger and the propeller cut loose as a dynamic body; a second later gravity eases to
        // 0.3 and the collider is on again.
        Assert.Equal(0.5f, boat.GetComponent<Rigidbody2D>().gravityScale);
        Assert.True(boat.BoatBase.GetComponent<BoxCollider2D>().isTrigger);
        Assert.True(boat.Propeller_Obj.transform.parent == null);
        Assert.Equal(RigidbodyType2D.Dynamic, boat.Propeller_Obj.GetComponent<Rigidbody2D>().bodyType);
        Run(1);
        Assert.Equal(0.3f, boat.GetComponent<Rigidbody2D>().gravityScale);
        Assert.True(boat.GetComponent<BoxCollider2D>().enabled);
        // The boat is recycled between 10.9 and 11.1 seconds after the hit.
        Run(9.9f);
        Assert.True(boat.gameObject.activeSelf);
        Run(0.2f);
        Assert.False(boat.gameObject.activeSelf);
    }
}
