/*
 * Checks the two blood-money labels, which follow GameManager.BLOOD_MONEY from frame to frame, and
 * the delayed return from the win screen to the menu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class BloodCounterTests : EngineTest
{
    [Fact]
    public void BloodShow_and_Blood_Final_keep_their_text_at_the_saved_blood_money()
    {
        GameManager.Instance.BLOOD_MONEY = 12.34f;
        BloodShow show = new GameObject("BloodShow").AddComponent<BloodShow>();
        show.show_Blood = show.gameObject.AddComponent<Text>();
        Blood_Final final = new GameObject("Blood_Final").AddComponent<Blood_Final>();
        final.Blood_Text = final.gameObject.AddComponent<Text>();
        Engine.Frame(0.1f);
        // BloodShow prints the value as it is, while Blood_Final keeps one decimal: 12.34 gives
        // 12.3 and 3 gives 3.0.
        Assert.Equal("12.34", show.show_Blood.text);
        Assert.Equal("12.3", final.Blood_Text.text);

        GameManager.Instance.BLOOD_MONEY = 3;
        Engine.Frame(0.1f);
        Assert.Equal("3", show.show_Blood.text);
        Assert.Equal("3.0", final.Blood_Text.text);
    }

    [Fact]
    public void Blood_Final_GoToAnotherScene_returns_to_the_menu_a_second_later()
    {
        Application.LoadLevel("Game_Win");
        Blood_Final final = new GameObject("Blood_Final").AddComponent<Blood_Final>();
        final.Blood_Text = final.gameObject.AddComponent<Text>();
        Engine.Frame(0.1f);

        final.GoToAnotherScene();
        // Nine frames make 0.9 seconds and the scene is still Game_Win; the tenth frame reaches 1
        // second and D_MainUiPage is loaded.
        Run(0.9f);
        Assert.Equal("Game_Win", SceneManager.GetActiveScene().name);
        Run(0.1f);
        Assert.Equal("D_MainUiPage", SceneManager.GetActiveScene().name);
    }
}
