/*
 * Checks the camera switches and the screen-space GUI scripts. Each test drives touches,
 * Engine.click and the screen size, then reads camera flags, tints, rectangles and the log.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CameraGuiTests : Scene
{
    static void Frames(int count)
    {
        for (var i = 0; i < count; i++) Engine.Step(0.1f);
    }

    [Fact]
    public void TwoCameraSwitchTogglesOnEachTapAndWrapsToTheFirst()
    {
        var cameras = CameraSwitch();
        Frames(1);
        Assert.True(cameras.FirstCamera.enabled);
        Assert.False(cameras.SecondCamera.enabled);
        Touch(700);
        Frames(1);
        // A held finger must not toggle again. Had it toggled, the first camera would be back on.
        Touch(700, TouchPhase.Stationary);
        Frames(1);
        Assert.False(cameras.FirstCamera.enabled);
        Assert.True(cameras.SecondCamera.enabled);
        Assert.Equal(Color.yellow, cameras.guiTexture.color);
        Touch(700);
        Frames(1);
        // Releasing does not toggle back: two frames later the state is still the one the Began
        // press set.
        Touch(700, TouchPhase.Ended);
        Frames(2);
        Assert.True(cameras.FirstCamera.enabled);
        Assert.False(cameras.SecondCamera.enabled);
        Assert.Equal(Color.gray, cameras.guiTexture.color);
    }

    [Fact]
    public void CamButtonCyclesThreeCamerasAndWraps()
    {
        var cams = Add<Cams>("cams");
        cams.MainCamera = Add<Camera>("main");
        cams.SecondCamera = Add<Camera>("second");
        cams.ThirdCamera = Add<Camera>("third");
        Camera[] order = { cams.SecondCamera, cams.ThirdCamera, cams.MainCamera };
        foreach (var expected in order)
        {
            // Engine.Step clears click after the first frame's OnGUI, so the three frames give
            // exactly one press per round.
            Engine.click = new Vector2(400, 20);
            Frames(3);
            Assert.All(new[] { cams.MainCamera, cams.SecondCamera, cams.ThirdCamera }, c => Assert.Equal(c == expected, c.enabled));
        }
        Assert.Contains("button Cam", Engine.log);
    }

    [Fact]
    public void MenuDrawsTwentyButtons()
    {
        Add<Meni>("menu");
        Frames(1);
        // The match is exact: the menu's twenty buttons are the only lines logged in the frame.
        Assert.Equal(Enumerable.Range(1, 20).Select(n => "button " + n), Engine.log);
    }

    [Fact]
    public void RescalesTextureAndTextFromTheDesignScreen()
    {
        // This is twice the 800×480 that Engine.Reset sets, in both directions, and the test
        // expects every size and offset doubled.
        Screen.SetResolution(1600, 960, false);
        var texture = Button("texture", 100);
        Add<Razmers>(texture.gameObject);
        var text = Add<GUIText>("text");
        text.fontSize = 20;
        text.pixelOffset = new Vector2(10, 30);
        text.text = "Go";
        Add<Razmers>(text.gameObject).textureMode = false;
        Frames(1);
        Assert.Equal(new Rect(200, 0, 200, 200), texture.pixelInset);
        Assert.Equal(40, text.fontSize);
        Assert.Equal(new Vector2(20, 60), text.pixelOffset);
    }

    [Fact]
    public void PrintsResolutionsAndSetsTheFirstFullscreen()
    {
        Screen.resolutions = new[] { new Resolution(1024, 600), new Resolution(1280, 720) };
        Add<Screens>("screens");
        Frames(1);
        // The first two lines are the printed resolutions. The third comes from
        // Screen.SetResolution, which logs the size it sets.
        Assert.Equal(new[] { "1024x600", "1280x720", "screen 1024x600 fullscreen" }, Engine.log);
        Assert.Equal(1024, Screen.width);
    }
}
