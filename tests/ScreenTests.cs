/*
 * Checks the front-end screens against the clock. SplashLoadFish counts a percentage up to 100,
 * reveals its button panel and starts a new or saved game. The splash, intro, win and game-over
 * screens each wait a fixed time and then load their next scene. AssertLeavesAfter runs each timed
 * screen inside a scene named "Screen", so any scene change can be seen.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class ScreenTests : EngineTest
{
    [Fact]
    public void SplashLoadFish_counts_to_100_shows_the_buttons_and_starts_a_new_or_saved_game()
    {
        SplashLoadFish splash = new GameObject("Loading").AddComponent<SplashLoadFish>();
        splash.NumCount = splash.gameObject.AddComponent<Text>();
        splash.showButtonPanel = LevelScene.Hidden("Buttons", splash.gameObject);
        // The first 0.1 second frame still shows 0%.
        Engine.Frame(0.1f);
        Assert.Equal("0%", splash.NumCount.text);
        // 4.8 seconds later the text reads 96%, about 20 percent per second.
        Run(4.8f);
        Assert.Equal("96%", splash.NumCount.text);
        Assert.False(splash.showButtonPanel.activeSelf);
        Engine.Frame(0.1f);
        // The button panel appears on the frame that reaches 5.0 seconds, before the count
        // finishes.
        Assert.True(splash.showButtonPanel.activeSelf);
        Run(1);
        Assert.Equal("100%", splash.NumCount.text);

        GameManager.Instance.SWAG = 9;
        // Both calls leave B_SplashScreen active. A saved game keeps SWAG at 9, while a new game
        // resets it to 0.
        splash.isNewGame(false);
        Assert.Equal("B_SplashScreen", SceneManager.GetActiveScene().name);
        Assert.Equal(9, GameManager.Instance.SWAG);
        splash.isNewGame(true);
        Assert.Equal("B_SplashScreen", SceneManager.GetActiveScene().name);
        Assert.Equal(0, GameManager.Instance.SWAG);
    }

    /// <summary>
    /// The screen's object is made in the scene it leaves, and the next scene loads only after
    /// the given time.
    /// </summary>
    private static void AssertLeavesAfter<T>(float seconds, string next, System.Action<T> setUp = null) where T : MonoBehaviour
    {
        // The screen is created after "Screen" loads, so its object belongs to the scene it is
        // meant to leave.
        Application.LoadLevel("Screen");
        T screen = new GameObject("Screen").AddComponent<T>();
        if (setUp != null)
            setUp(screen);
        Run(seconds);
        // At exactly the given time the scene has not changed yet, and one more 0.1 second frame
        // loads the next one.
        Assert.Equal("Screen", SceneManager.GetActiveScene().name);
        Engine.Frame(0.1f);
        Assert.Equal(next, SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void Splash_intro_win_and_game_over_screens_move_on_after_their_time()
    {
        AudioClip[] clips = LevelScene.Clips("clip", 1);
        AssertLeavesAfter<LoadSplash>(2, "C_Start_main_scene", s => s.splash_music = clips[0]);
        AssertLeavesAfter<Load_Next_Scene>(2, "D_MainUiPage", s => s.playIntro = clips[0]);
        AssertLeavesAfter<GameWin>(2.5f, "D_MainUiPage");

        // Game_Over puts a weight of 30 back to the default 5 while it runs.
        GameManager.Instance.WEIGHT = 30;
        AssertLeavesAfter<Game_Over>(5, "D_MainUiPage");
        Assert.Equal(5, GameManager.Instance.WEIGHT);
    }
}
