/*
 * Tests one crew member, built by LevelScene on a seat and activated for one frame. It checks the
 * matching skin, then the mouth, sound, mask and health changes as piranha bites add up, and what
 * follows once a boat hit throws the crew into the water and on to the pool.
 */
using UnityEngine;
using Xunit;

public class CrewTests : EngineTest
{
    private static Enemy Crew()
    {
        GameObject seat = LevelScene.Node("Seat", null);
        LevelScene.Crew(seat);
        seat.SetActive(true);
        Engine.Frame(0.1f);
        return seat.GetComponentsInChildren<Enemy>()[0];
    }

    [Fact]
    public void Crew_wear_one_skin_and_bites_scream_change_the_mouth_and_add_damage()
    {
        Enemy crew = Crew();
        // The skin is the suffix after "face"; the body and right leg sprites must carry the same
        // suffix.
        string skin = crew.face_Renderer.sprite.name.Substring("face".Length);
        Assert.Equal("body" + skin, crew.body_Renderer.sprite.name);
        Assert.Equal("right_leg" + skin, crew.right_leg_Renderer.sprite.name);
        Assert.StartsWith("calm", crew.playSoundEffect.clip.name);
        Assert.True(crew.playSoundEffect.isPlaying);
        Assert.Equal("fence0", crew.fence.sprite.name);
        EnemyMask mask = crew.GetComponent<EnemyMask>();
        Assert.False(mask.face_mask.enabled);

        Collider2D piranha = Tagged(CONSTANTS.PIRANHA);
        // The mouth expected after each of the four bites, in order.
        string[] mouths = { "mouth1", "mouth1", "mouth2", "mouth1" };
        for (int bite = 0; bite < mouths.Length; bite++)
        {
            Enter(crew, piranha);
            Assert.Equal(mouths[bite], crew.faceMouth.sprite.name);
        }
        Assert.StartsWith("scream", crew.playSoundEffect.clip.name);
        // After the fourth bite, the calm sound has turned into a scream, and the masks and blood
        // spots show the damage.
        Assert.Equal(9, crew.health);
        Assert.True(mask.bloodSpots[1].activeSelf && mask.bloodSpots[2].activeSelf);
        Assert.True(mask.face_mask.enabled && mask.right_arm_mask.enabled);
        Assert.Equal("face_bone3", mask.face_mask.sprite.name);

        for (int bite = 0; bite < 2; bite++)
            Enter(crew, piranha);
        Assert.Equal("face_bone1", mask.face_mask.sprite.name);
        Assert.Null(mask.body_mask.sprite);
        Enter(crew, piranha);
        Assert.Equal("body_bone3", mask.body_mask.sprite.name);

        // Contact with seeds brings health to 11, above the 9 the crew had after four bites.
        Enter(crew, Tagged(CONSTANTS.SEEDS));
        Assert.Equal(11, crew.health);
    }

    [Fact]
    public void A_hit_boat_throws_the_crew_water_makes_them_dive_and_the_boat_end_pools_them()
    {
        Enemy crew = Crew();
        Rigidbody2D body = crew.GetComponent<Rigidbody2D>();
        body.bodyType = RigidbodyType2D.Kinematic;
        // HIT_ON_BOAT throws the crew up at 40 with gravity off; gravity comes back at 0.3 after
        // 0.2 s and is down to 0.09 by 0.5 s.
        crew.AnimationHandler(ATTACK_STATE_ENEMY.HIT_ON_BOAT);
        Assert.True(crew.transform.parent == null);
        Assert.Equal(RigidbodyType2D.Dynamic, body.bodyType);
        Assert.False(crew.animator.GetBool("ActionCheck"));
        Assert.Equal(40, body.velocity.y, 3);
        Assert.Equal(0, body.gravityScale);
        Run(0.2f);
        Assert.Equal(0.3f, body.gravityScale);
        Run(0.3f);
        Assert.Equal(0.09f, body.gravityScale);

        crew.animator.SetInteger("attack", 2);
        // The dive parameter is set to -1 first, so the range check proves that the water contact
        // wrote a new value.
        crew.animator.SetInteger("dive", -1);
        Enter(crew, Tagged(CONSTANTS.WATER));
        Assert.Equal(0, crew.animator.GetInteger("attack"));
        Assert.InRange(crew.animator.GetInteger("dive"), 0, 3);

        Enter(crew, Tagged(CONSTANTS.BOAT_END));
        Assert.False(crew.gameObject.activeSelf);
        // A fresh object named Pirate gets this crew back from Spawn2D, so the crew went into the
        // pool under that name.
        Assert.Same(crew.gameObject, PoolManager.Instance.Spawn2D(new GameObject("Pirate")));
    }
}
