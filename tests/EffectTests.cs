/*
 * Tests the pooled effects and scenery scripts one at a time on hand-built objects: pickups and
 * propeller debris bursting and going back into the pool, blood splashes at a bite or at the
 * indicator, the fading money blast, the rolling waves, the scenery movers and the intro glide.
 * The Prefab helper adds Spawned to each effect prefab, so copies can be counted through
 * Spawned.All, and new copies can be told apart from reused ones.
 */
using UnityEngine;
using Xunit;

public class EffectTests : EngineTest
{
    private static GameObject Prefab<T>(string name) where T : Component
    {
        GameObject prefab = LevelScene.Effect<T>(LevelScene.Node("Prefabs", null), name);
        prefab.AddComponent<Spawned>();
        return prefab;
    }

    [Fact]
    public void Leaving_the_water_bursts_pickups_and_propellers_spread_debris_that_shrink_back_into_the_pool()
    {
        Spawned.All.Clear();
        Money_Parent pickups = new GameObject("WaterSplash").AddComponent<Money_Parent>();
        pickups.spawn_money = new[] { Prefab<Money_Spread>("Pickup") };
        Piranha_movement piranha = new GameObject("Piranha").AddComponent<Piranha_movement>();
        piranha.tag = CONSTANTS.PIRANHA;
        piranha.waterSplash = pickups.gameObject;
        UnderWater water = new GameObject("Water").AddComponent<UnderWater>();
        // When the piranha leaves the water, its waterSplash bursts between 15 and 29 pickups, all
        // at scale 1.
        water.gameObject.SendMessage("OnTriggerExit2D", piranha.gameObject.AddComponent<BoxCollider2D>());
        int burst = Spawned.All.Count;
        Assert.InRange(burst, 15, 29);
        Assert.All(Spawned.All, pickup => Assert.Equal(1, pickup.transform.localScale.x));
        Run(10.2f);
        Assert.All(Spawned.All, pickup => Assert.False(pickup.gameObject.activeSelf));
        // All pickups are pooled by 10.2 s, so a second burst below twice the first count shows
        // that some of them came back from the pool.
        pickups.SplashMoney();
        Assert.True(Spawned.All.Count < 2 * burst);

        Spawned.All.Clear();
        Propa_Parent debris = new GameObject("PropellerSplash").AddComponent<Propa_Parent>();
        debris.spawn_money = Prefab<Propa_Spread>("Debris");
        debris.SplashMoney();
        // Debris comes in 3 to 5 pieces at scale 3, and all of it is pooled within 3.5 seconds.
        Assert.InRange(Spawned.All.Count, 3, 5);
        Assert.All(Spawned.All, piece => Assert.Equal(3, piece.transform.localScale.x));
        Run(3.5f);
        Assert.All(Spawned.All, piece => Assert.False(piece.gameObject.activeSelf));
    }

    [Fact]
    public void Blood_splashes_come_from_the_pool_at_the_bite_and_the_indicator_splashes_again()
    {
        GameObject prefab = LevelScene.Effect<BloodSplashes>(LevelScene.Node("Prefabs", null), "BloodSplash");
        BloodSplash biter = new GameObject("Piranha").AddComponent<BloodSplash>();
        biter.BloodSplashPrefab = prefab;
        Transform crew = new GameObject("Crew").transform;
        crew.position = new Vector3(3, 4, 0);
        // The splash is placed on the bitten crew with a height scale between 1 and 4, and keeps
        // the biter as ParentSpwan.
        biter.Splash(crew);
        BloodSplashes splash = Object.FindObjectOfType<BloodSplashes>();
        Assert.Equal(crew.position, splash.transform.position);
        Assert.InRange(splash.transform.localScale.y, 1, 4);
        Assert.Same(biter.gameObject, splash.ParentSpwan);
        Engine.Frame(0.1f);
        splash.RecycleBoat();
        Assert.False(splash.gameObject.activeSelf);

        BloodIndicator indicator = new GameObject("BloodIndicator").AddComponent<BloodIndicator>();
        indicator.transform.position = new Vector3(-2, 0, 0);
        indicator.BloodSplashPrefab = prefab;
        // The indicator gets the same splash object back from the pool; IndicatorRecycle then
        // splashes again at the indicator instead of going inactive.
        indicator.Splash();
        Assert.True(splash.gameObject.activeSelf);
        Assert.Equal(indicator.transform.position, splash.transform.position);
        splash.transform.position = Vector3.zero;
        splash.IndicatorRecycle();
        Assert.True(splash.gameObject.activeSelf);
        Assert.Equal(indicator.transform.position, splash.transform.position);
    }

    [Fact]
    public void money_blast_fades_out_and_waves_roll_right_until_they_return_to_the_pool()
    {
        GameObject blast = LevelScene.Node("Blast", null);
        blast.AddComponent<money_blast>();
        CanvasRenderer glow = LevelScene.Part<CanvasRenderer>(blast, "Glow");
        blast.SetActive(true);
        Run(5);
        Assert.InRange(glow.GetAlpha(), 0.45f, 0.55f);
        Run(5.2f);
        // The glow is half faded at 5 s, and the blast object is gone by 10.2 s.
        Assert.True(blast == null);

        Spawned.All.Clear();
        SpawnWater water = LevelScene.Node("SpawnWater", null).AddComponent<SpawnWater>();
        water.newWave = Prefab<NewWAVE>("Wave");
        water.parentWave = new GameObject("Waves").transform;
        water.parentWave.localPosition = new Vector3(0, 2, 0);
        water.gameObject.SetActive(true);
        // Activating SpawnWater lays out five waves at once under parentWave and takes its y of 2;
        // the fifth wave sits at x 22.4.
        Assert.Equal(5, Spawned.All.Count);
        Assert.Equal(new Vector3(22.4f, 2, 0), Spawned.All[4].transform.position);
        Run(5.1f);
        // New waves come at 5.1 s and at 7.1 s of play (51 frames, then 20), and by then the first
        // wave has rolled to x 35.5.
        Assert.Equal(6, Spawned.All.Count);
        Run(2);
        Assert.Equal(7, Spawned.All.Count);
        Assert.Equal(35.5f, Spawned.All[0].transform.position.x, 2);
        Run(17.4f);
        // By 24.5 s the first five waves are all pooled; 0.7 s later exactly one of them is back
        // at x 0 to 1, and 15 copies exist in all.
        Assert.All(Spawned.All.GetRange(0, 5), wave => Assert.False(wave.gameObject.activeSelf));
        Run(0.7f);
        Spawned reused = Assert.Single(Spawned.All.GetRange(0, 5), wave => wave.gameObject.activeSelf);
        Assert.InRange(reused.transform.position.x, 0, 1);
        Assert.Equal(15, Spawned.All.Count);
    }

    [Fact]
    public void Scenery_spins_rises_picks_one_algae_and_followers_ease_toward_the_piranha()
    {
        new GameObject("Piranha").tag = CONSTANTS.PIRANHA;
        Rotate rotate = new GameObject("Rotate").AddComponent<Rotate>();
        Point_changer point = new GameObject("Point").AddComponent<Point_changer>();
        point.transform.position = new Vector3(0, 1, 0);
        GameObject algae = LevelScene.Node("Algae", null);
        AlgaeManager manager = algae.AddComponent<AlgaeManager>();
        manager.bg_algae_Object = new[] { LevelScene.Hidden("A", algae), LevelScene.Hidden("B", algae), LevelScene.Hidden("C", algae) };
        algae.SetActive(true);
        FollowPlayer follower = new GameObject("Follower").AddComponent<FollowPlayer>();
        follower.transform.position = new Vector3(-10, 0, 0);

        Engine.Frame(0.1f);
        // Rotate adds 90 degrees about z between 0.1 s and 0.3 s.
        Assert.Equal(135, rotate.transform.rotation.eulerAngles.z, 2);
        // Point_changer lifts the point from y 1 to between 2.1 and 3 in one frame.
        Assert.InRange(point.transform.position.y, 2.1f, 3);
        Assert.Single(manager.bg_algae_Object, a => a.activeSelf);
        Engine.Frame(0.2f);
        Assert.Equal(225, rotate.transform.rotation.eulerAngles.z, 2);
        // The follower starts at x -10 and eases toward the piranha, which sits at the origin.
        Run(1);
        Assert.InRange(follower.transform.position.x, -9.5f, -7);
    }

    [Fact]
    public void The_intro_glide_eases_the_piranha_in_and_hands_it_the_controls_after_a_second()
    {
        Application.LoadLevel(CONSTANTS.F_Level_0);
        LevelScene scene = LevelScene.Build();
        Engine.Frame(0.1f);
        // The glide starts after Tutorial_Done; control passes to Piranha_movement between 0.5 and
        // 1.1 s, and Open_Player_effect is disabled by then.
        scene.Game_UI_Panel.Tutorial_Done();
        Run(0.5f);
        Assert.InRange(scene.Piranha.transform.position.y, -2.99f, -2.5f);
        Assert.False(scene.Piranha_movement.enabled);
        Run(0.6f);
        Assert.True(scene.Piranha_movement.enabled);
        Assert.False(scene.Piranha.GetComponent<Open_Player_effect>().enabled);
    }
}
