/*
 * Tests that seeds come out of the pool and then act as the piranha's trailing army. The first
 * test spawns seeds through SeedSpawn, sends one back to the pool and lets PiranhaSpawnSeed bring
 * out the saved seed count. The second builds F_Level_0, attaches FollowSeed to a seed tagged as
 * the piranha, and feeds it trigger contacts through the EngineTest helpers.
 */
using UnityEngine;
using Xunit;

public class ArmyTests : EngineTest
{
    [Fact]
    public void SeedSpawn_and_PiranhaSpawnSeed_spawn_the_saved_army_from_the_pool()
    {
        // Spawned.All is cleared first, so the counts below cover only the seeds made in this
        // test.
        Spawned.All.Clear();
        GameObject seed = LevelScene.Node("Seed", LevelScene.Node("Prefabs", null));
        seed.AddComponent<Spawned>();
        SeedSpawn seedSpawn = new GameObject("SeedSpawn").AddComponent<SeedSpawn>();
        seedSpawn.seed_prefab = seed;
        seedSpawn.SpwanObjectNumber(3);
        Assert.Equal(3, Spawned.All.Count);
        foreach (Spawned spawned in Spawned.All)
        {
            // Each seed lands within x -5 to -4 and y -25 to -23, with equal x and y scale between
            // 0.3 and 1.
            Assert.InRange(spawned.transform.position.x, -5, -4);
            Assert.InRange(spawned.transform.position.y, -25, -23);
            Assert.InRange(spawned.transform.localScale.x, 0.3f, 1);
            Assert.Equal(spawned.transform.localScale.x, spawned.transform.localScale.y);
        }

        // One seed goes back to the Seed pool and SEEDS asks for two, so the army should reuse
        // that seed and make one new one: 3 + 1 = 4 in Spawned.All.
        PoolManager.Instance.Recycle("Seed", Spawned.All[0].gameObject);
        GameManager.Instance.SEEDS = 2;
        GameObject army = LevelScene.Node("Army", null);
        army.transform.position = new Vector3(1, 1, 0);
        army.AddComponent<PiranhaSpawnSeed>().prefab_seed = seed;
        army.SetActive(true);
        Engine.Frame(0.1f);
        Assert.Equal(4, Spawned.All.Count);
        // The reused seed, still first in the list, is active again and placed on the army at (1,
        // 1, 0); the new one lands a unit further on each axis.
        Assert.True(Spawned.All[0].gameObject.activeSelf);
        Assert.Equal(new Vector3(1, 1, 0), Spawned.All[0].transform.position);
        Assert.Equal(new Vector3(2, 2, 0), Spawned.All[3].transform.position);
    }

    [Fact]
    public void A_seed_trails_the_piranha_faces_the_pointer_floats_in_water_eats_crew_and_splashes_out_of_the_water()
    {
        Application.LoadLevel(CONSTANTS.F_Level_0);
        LevelScene scene = LevelScene.Build();
        GameObject prefabs = LevelScene.Node("Prefabs", null);
        GameObject seedObject = LevelScene.Node("Seed", null, CONSTANTS.PIRANHA);
        seedObject.transform.position = new Vector3(-5, -8, 0);
        Rigidbody2D body = seedObject.AddComponent<Rigidbody2D>();
        Collider2D seedCollider = seedObject.AddComponent<BoxCollider2D>();
        FollowSeed seed = seedObject.AddComponent<FollowSeed>();
        seedObject.AddComponent<BloodSplash>().BloodSplashPrefab = LevelScene.Effect<BloodSplashes>(prefabs, "BloodSplash");
        seed.waterSplash = new GameObject("SeedSplash").AddComponent<Money_Parent>();
        seed.waterSplash.spawn_money = new[] { LevelScene.Effect<Money_Spread>(prefabs, "Pickup") };
        seedObject.SetActive(true);
        Input.mousePosition = new Vector3(5, -8, 0);
        Engine.Frame(0.1f);
        Assert.Same(scene.Piranha_movement, seed.piranha_Movement);
        float distance = (seed.transform.position - scene.Piranha.transform.position).magnitude;
        Run(1);
        Assert.True((seed.transform.position - scene.Piranha.transform.position).magnitude < distance);
        // A scale x of -1 goes with the pointer at x 5, to the right of the seed's starting x of
        // -5.
        Assert.Equal(-1, seed.transform.localScale.x);

        Enter(seed, Tagged(CONSTANTS.WATER));
        Assert.Equal(0, body.gravityScale);
        Enter(seed, Tagged(CONSTANTS.ENEMY));
        Assert.Equal(5.1f, GameManager.Instance.WEIGHT, 4);
        Assert.Equal("1", scene.Game_UI_Panel.bloodHitPanel.HitCount.text);
        Assert.NotNull(Object.FindObjectOfType<BloodSplashes>());

        scene.Water.SendMessage("OnTriggerExit2D", seedCollider);
        Assert.NotNull(Object.FindObjectOfType<Money_Spread>());
        Assert.Equal(seed.transform.position, seed.waterSplash.transform.position);
    }
}
