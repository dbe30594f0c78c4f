using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class LevelRoundTests : EngineTest
{
    [Fact]
    public void The_example_round_eats_crew_and_ends_with_the_ad_and_the_menu()
    {
        Program.PlayRound(TextWriter.Null);

        Assert.Equal("D_MainUiPage", SceneManager.GetActiveScene().name);
        Assert.Equal(2, GameManager.Instance.IS_ADS_PLAYING);
        Assert.Equal(2.8f, GameManager.Instance.BLOOD_MONEY, 3);
        Assert.Equal(5.6f, GameManager.Instance.WEIGHT, 3);
        Assert.Equal(1, PlayerPrefs.GetInt(CONSTANTS.TARGET + "_5"));
    }
}
