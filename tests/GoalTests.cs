/*
 * Tests two goal screens built from prefab parts. List makes one Target_Block row per TARGET under
 * Parent_List. Tutorial_Banner fills its image and text from one TUTORIAL entry and closes through
 * its Animator.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GoalTests : EngineTest
{
    [Fact]
    public void List_spawns_a_row_per_target_with_its_text_and_reached_icon()
    {
        GameObject block = LevelScene.Node("Target_Block", LevelScene.Node("Prefabs", null));
        Target_Block row = block.AddComponent<Target_Block>();
        row.targetBLock = LevelScene.Part<Text>(block, "Text");
        row.fishImgBlock = LevelScene.Part<Image>(block, "Fish");
        row.fish = LevelScene.Sprites("fish", 2);
        List list = LevelScene.Node("List", null).AddComponent<List>();
        list.Prefab_Block = block;
        list.Parent_List = LevelScene.Node("Rows", list.gameObject);
        list.target = new[] { new TARGET { HEAD = "GOAL_0", CONTENT = "Reach 20  LbS" }, new TARGET { HEAD = "GOAL_1", CONTENT = "First Jump" } };
        // Only GOAL_1 is saved as reached, so the second row shows the fish1 icon while the first
        // keeps fish0.
        PlayerPrefs.SetInt("GOAL_1", 1);
        list.gameObject.SetActive(true);
        Engine.Frame(0.1f);

        Assert.Equal(2, list.Parent_List.transform.childCount);
        Target_Block second = list.Parent_List.transform.GetChild(1).GetComponent<Target_Block>();
        Assert.Equal("First Jump", second.targetBLock.text);
        Assert.Equal("fish1", second.fishImgBlock.sprite.name);
        Assert.Equal("fish0", list.Parent_List.transform.GetChild(0).GetComponent<Target_Block>().fishImgBlock.sprite.name);
    }

    [Fact]
    public void Tutorial_Banner_shows_a_random_tip_with_its_image_and_closes()
    {
        GameObject banner = LevelScene.Node("Tutorial_Banner", null);
        Tutorial_Banner tutorial = banner.AddComponent<Tutorial_Banner>();
        banner.AddComponent<Animator>();
        tutorial.tutoImage = LevelScene.Part<Image>(banner, "Image");
        tutorial.tipMsg = LevelScene.Part<Text>(banner, "Tip");
        Sprite[] images = LevelScene.Sprites("tip", 3);
        tutorial.tUTORIALs = new TUTORIAL[3];
        for (int i = 0; i < 3; i++)
            tutorial.tUTORIALs[i] = new TUTORIAL { Images = images[i], content = "tip" + i };
        banner.SetActive(true);
        Engine.Frame(0.1f);
        // Each entry's content, tip0 to tip2, matches the image name LevelScene.Sprites gives at
        // that index, so equal strings prove the image and the text come from the same entry.
        Assert.Equal(tutorial.tutoImage.sprite.name, tutorial.tipMsg.text);

        tutorial.closeAnimation();
        Assert.True(banner.GetComponent<Animator>().GetBool("close"));
    }
}
