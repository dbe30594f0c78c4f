/*
 * Exercises the save layer in a test engine. The GameManager starts from fixed defaults and writes
 * each progress property straight to PlayerPrefs under its CONSTANTS key, and reads it back from
 * there. TARGET and TUTORIAL keep their STATUS under their own HEAD string. GameManager and
 * LevelManager survive a scene load that destroys ordinary objects, and any later copy of either
 * is destroyed at once.
 */
using UnityEngine;
using Xunit;

public class SaveTests : EngineTest
{
    [Fact]
    public void Progress_is_saved_under_its_keys_with_its_defaults_and_the_managers_outlive_scene_loads()
    {
        GameManager manager = GameManager.Instance;
        // With no saved data, each property returns its default: 0 blood money, weight 5,
        // objective level 1.
        Assert.Equal(0, manager.BLOOD_MONEY);
        Assert.Equal(5, manager.WEIGHT);
        Assert.Equal(1, manager.OBJECTIVE_LEVEL);
        Assert.Equal(999999999, manager.MEAT_MONEY);
        Assert.False(manager.SHOW_ADS);

        manager.HEADCLIP_PIRATES = 4;
        manager.JAWS = 2;
        manager.LAST_SCENE_NAME = "F_Level_2";
        manager.SHOW_ADS = true;
        Assert.Equal(4, PlayerPrefs.GetInt(CONSTANTS.HEAD_CLIP));
        Assert.Equal(2, PlayerPrefs.GetInt(CONSTANTS.PLAYER_JAWS));
        Assert.Equal("F_Level_2", PlayerPrefs.GetString(CONSTANTS.PREVIEW_SCENE_NAME));
        Assert.Equal(1, PlayerPrefs.GetInt(CONSTANTS.SHOW_ADS));
        // Writing the key directly changes what WEIGHT returns, so the property reads PlayerPrefs
        // each time rather than a cached field.
        PlayerPrefs.SetFloat(CONSTANTS.WEIGHT, 7.5f);
        Assert.Equal(7.5f, manager.WEIGHT);

        TARGET target = new TARGET { HEAD = "GOAL" };
        target.STATUS = 1;
        TUTORIAL tutorial = new TUTORIAL { HEAD = "TIP" };
        // A fresh TUTORIAL reports 0 until an int is stored under its HEAD, as the next two lines
        // show.
        Assert.Equal(0, tutorial.STATUS);
        PlayerPrefs.SetInt("TIP", 1);
        Assert.Equal(1, new TUTORIAL { HEAD = "TIP" }.STATUS);
        // The new TARGET reads 1 because setting STATUS on the first one saved it under the key
        // "GOAL".
        Assert.Equal(1, new TARGET { HEAD = "GOAL" }.STATUS);

        LevelManager levels = LevelManager.Instance;
        GameObject scenery = new GameObject("Scenery");
        Application.LoadLevel("D_MainUiPage");
        // Loading a scene destroys the plain "Scenery" object, but both managers stay the same
        // instances.
        Assert.True(scenery == null);
        Assert.Same(manager, GameManager.Instance);
        Assert.Same(levels, LevelManager.Instance);
        GameManager again = new GameObject("GameManager").AddComponent<GameManager>();
        LevelManager levelsAgain = new GameObject("LevelManager").AddComponent<LevelManager>();
        // Unity's overloaded == reports the extra managers as destroyed, so only the first
        // instance of each survives.
        Assert.True(again == null && levelsAgain == null);
        Assert.Same(manager, GameManager.Instance);
    }
}
