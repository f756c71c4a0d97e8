/*
 * Checks the level scripts that react when the car enters a trigger: checkpoints, finish, win,
 * crash, bump and the dom triggers. Each test puts a solid car box at the origin, moves it onto a
 * trigger and plays a frame. Engine.Step sends OnTriggerEnter only for a pair that did not overlap
 * in the previous frame. Moving the car away and stepping once clears that pair, so a second Hit
 * counts as a new entry; this is how the once-only tests repeat a hit.
 */
using UnityEngine;
using Xunit;

public class LevelTests : Scene
{
    /// <summary>The car: a solid box with an AudioSource, at the origin.</summary>
    static GameObject Car()
    {
        var car = new GameObject("car");
        Add<BoxCollider>(car);
        Add<AudioSource>(car);
        return car;
    }

    static void Hit(GameObject car, GameObject trigger)
    {
        car.transform.position = trigger.transform.position;
        // One 0.1 s frame: Update runs, then the overlap check delivers OnTriggerEnter to the
        // behaviours of both objects.
        Engine.Step(0.1f);
    }

    [Fact]
    public void FinishFreezesTheGameAndShowsTheSuccessScreen()
    {
        var cameras = CameraSwitch();
        var music = Add<AudioSource>("fmycats");
        var arrow = new GameObject("arrow") { tag = "arrow" };
        var finish = Add<NextAndNext>(Car());
        finish.bullet = Add<Rigidbody>("bullet");
        finish.levelSuccess = new GameObject("levelSuccess").transform;
        finish.startPoint = new GameObject("start").transform;
        finish.startPoint.position = new Vector3(0, 3, 0);
        // The trigger is placed on the car at the origin, so the first step runs Start and then
        // the finish in the same frame.
        Trigger("Finish", 0);
        Engine.Step(0.1f);
        Assert.False(arrow.activeSelf);
        Assert.Equal(0, Time.timeScale);
        Assert.False(music.enabled);
        Assert.False(cameras.enabled);
        // The bullet copy appears at the start point, whose y is 3.
        Assert.Equal(3, GameObject.Find("bullet(Clone)").transform.position.y);
        Assert.Equal(1, Clones("levelSuccess"));
    }

    [Fact]
    public void WinFiresOnceWhileTheRunGoesOn()
    {
        var cameras = CameraSwitch();
        var car = Car();
        var win = Add<StalknoWin>(car);
        win.audiose = Clip("cheer");
        win.bullet = Add<Rigidbody>("bullet");
        win.startPoint = new GameObject("start").transform;
        win.levelSuccess = new GameObject("levelSuccess").transform;
        var trigger = Trigger("win", 10);
        Hit(car, trigger);
        Assert.False(cameras.enabled);
        Assert.Equal(1, Count("play cheer"));
        Assert.Equal(1, Clones("bullet"));
        Assert.Equal(1, Clones("levelSuccess"));
        car.transform.position = new Vector3();
        Engine.Step(0.1f);
        Hit(car, trigger);
        Assert.Equal(1, Count("play cheer"));
        Assert.Equal(1, Clones("levelSuccess"));
    }

    [Fact]
    public void CrashEndsTheRunOnceAndCheckpointsPlaySounds()
    {
        var cameras = CameraSwitch();
        var music = Add<AudioSource>("fmycats");
        var timer = new GameObject("timer");
        var car = Car();
        var handler = Add<Stalknoupal>(car);
        handler.FirstSound = Clip("checkpoint");
        handler.FinishSound = Clip("finish");
        handler.CrashSound = Clip("crash");
        handler.bullet = Add<Rigidbody>("bullet");
        handler.levelFail = new GameObject("levelFail").transform;
        // This is a frame with no contact, so Start has run before the first hit.
        Engine.Step(0.1f);
        Hit(car, Trigger("way1", 10));
        Hit(car, Trigger("way12", 20));
        Hit(car, Trigger("Finish", 30));
        Assert.Equal(2, Count("play checkpoint"));
        Assert.Equal(1, Count("play finish"));
        // Checkpoints and Finish only play sounds, and the game keeps running.
        Assert.Equal(1, Time.timeScale);

        var rock = Trigger("some", 40);
        Hit(car, rock);
        Assert.False(music.enabled);
        Assert.Equal(1, Count("play crash"));
        Assert.False(cameras.enabled);
        // The bullet copy is placed where the crash happened, at the car's z of 40.
        Assert.Equal(40, GameObject.Find("bullet(Clone)").transform.position.z);
        Assert.False(timer.activeSelf);
        Assert.Equal(1, Clones("levelFail"));
        Assert.Equal(0, Time.timeScale);
        car.transform.position = new Vector3();
        Engine.Step(0.1f);
        // Engine.Step still checks triggers while the time scale is 0, so this hit is delivered,
        // yet the test expects no second crash.
        Hit(car, rock);
        Assert.Equal(1, Count("play crash"));
        Assert.Equal(1, Clones("levelFail"));
    }

    [Fact]
    public void BumpPlaysAndVibratesOnEveryHit()
    {
        var car = Car();
        Add<Stalknoupal1>(car).Sound = Clip("bump");
        var rock = Trigger("some", 10);
        Hit(car, rock);
        car.transform.position = new Vector3();
        Engine.Step(0.1f);
        Hit(car, rock);
        Assert.Equal(2, Count("play bump"));
        Assert.Equal(2, Count("vibrate"));
    }

    [Fact]
    public void DomSwitchesOnItsObject()
    {
        var car = Car();
        var light = new GameObject("light");
        light.SetActive(false);
        Add<Stalknoupal2>(car).ObjectToActivate = light;
        Hit(car, Trigger("dom", 10));
        Assert.True(light.activeSelf);
    }

    [Fact]
    public void DomRemovesTheObject()
    {
        var car = Car();
        Add<domrazr>(car);
        Hit(car, Trigger("dom", 10));
        // The cast uses Object's bool operator, which is false once the object is destroyed. Find
        // returns null because Destroy took the car out of the scene.
        Assert.False((bool)car);
        Assert.Null(GameObject.Find("car"));
    }

    [Fact]
    public void DomFreezesTheBody()
    {
        var car = Car();
        var body = Add<Rigidbody>(car);
        Add<DomKinematicSetter>(car);
        Hit(car, Trigger("dom", 10));
        Assert.True(body.isKinematic);
    }
}
