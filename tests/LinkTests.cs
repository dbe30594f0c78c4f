/*
 * Checks two small components against the test engine. GoToUrl passes its address to the engine's
 * URL opener, which the test observes in the captured log. An Anima2D Control, after one frame,
 * moves and turns to its bone and takes on its colour.
 */
using Anima2D;
using UnityEngine;
using Xunit;

public class LinkTests : EngineTest
{
    [Fact]
    public void GoToUrl_opens_the_address()
    {
        GoToUrl link = new GameObject("Link").AddComponent<GoToUrl>();
        Assert.Contains("OpenURL: https://example.org/piranha", Log(() => link.OpenURL("https://example.org/piranha")));
    }

    [Fact]
    public void An_Anima2D_control_follows_its_bone_and_takes_its_colour()
    {
        Control control = new GameObject("Control").AddComponent<Control>();
        Assert.Equal(Color.white, control.color);
        Bone2D bone = new GameObject("Bone").AddComponent<Bone2D>();
        bone.color = new Color(1, 0, 0, 0.2f);
        bone.transform.position = new Vector3(2, 3, 0);
        bone.transform.rotation = Quaternion.Euler(0, 0, 45);
        control.bone = bone;
        Engine.Frame(0.1f);
        Assert.Equal(bone.transform.position, control.transform.position);
        Assert.Equal(45, control.transform.rotation.eulerAngles.z, 3);
        // The bone's alpha of 0.2 comes out as 1, so only the red, green and blue channels carry
        // over to the control.
        Assert.Equal(new Color(1, 0, 0, 1), control.color);
    }
}
