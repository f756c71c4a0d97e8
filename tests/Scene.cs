using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test builds its objects on an emptied stand-in scene, as a Unity scene would join the scripts.</summary>
public abstract class Scene
{
    protected Scene() => Engine.Reset();

    protected static T Add<T>(GameObject owner) where T : Component => (T)owner.AddComponent(typeof(T));

    protected static T Add<T>(string name) where T : Component => Add<T>(new GameObject(name));

    /// <summary>A 100x100 touch button at the given x.</summary>
    protected static GUITexture Button(string name, float x = 0)
    {
        var texture = Add<GUITexture>(name);
        texture.pixelInset = new Rect(x, 0, 100, 100);
        return texture;
    }

    protected static void Touch(float x, TouchPhase phase = TouchPhase.Began) =>
        Engine.touches = new[] { new Touch(new Vector2(x + 50, 50), phase) };

    protected static GameObject Trigger(string tag, float z)
    {
        var trigger = new GameObject(tag) { tag = tag };
        trigger.transform.position = new Vector3(0, 0, z);
        Add<BoxCollider>(trigger).isTrigger = true;
        return trigger;
    }

    /// <summary>The camera switch "mCams" that the level's handlers turn off, with its two cameras.</summary>
    protected static ChangCamers CameraSwitch()
    {
        var cameras = Add<ChangCamers>(Button("mCams", 700).gameObject);
        cameras.FirstCamera = Add<Camera>("first");
        cameras.SecondCamera = Add<Camera>("second");
        return cameras;
    }

    protected static AudioClip Clip(string name) => new AudioClip { name = name };

    protected static int Count(string line) => Engine.log.Count(l => l == line);

    protected static int Clones(string name) => Engine.scene.Count(o => o.name == name + "(Clone)");
}
