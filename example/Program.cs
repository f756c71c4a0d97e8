// The start: does the host's part. It builds one level from the real scripts on the stand-in engine,
// as a Unity scene would join them, and plays it with the gas button held down.
using System;
using System.Linq;
using UnityEngine;

// Reset also sets Time.timeScale to 1. At its default of 0, the loop condition below would fail
// before the first frame.
Engine.Reset();
T Add<T>(GameObject owner) where T : Component => (T)owner.AddComponent(typeof(T));
// The returned texture sits at transform position zero, so HitTest sees the rectangle x..x+100 by
// 20..120 on the 800×480 screen that Reset sets.
GUITexture Button(string name, float x)
{
    var texture = Add<GUITexture>(new GameObject(name));
    texture.pixelInset = new Rect(x, 20, 100, 100);
    return texture;
}
// The trigger is tagged with its own name and made a 1×1×1 trigger box at z. The car's equal box
// overlaps it while their z values differ by less than 0.5 + 0.5 = 1.
void Trigger(string tag, float z)
{
    var trigger = new GameObject(tag) { tag = tag };
    trigger.transform.position = new Vector3(0, 0, z);
    Add<BoxCollider>(trigger).isTrigger = true;
}

var cameras = Add<ChangCamers>(Button("mCams", 680).gameObject);
cameras.FirstCamera = Add<Camera>(new GameObject("chase camera"));
cameras.SecondCamera = Add<Camera>(new GameObject("roof camera"));
Add<AudioSource>(new GameObject("fmycats"));
new GameObject("timer");
new GameObject("arrow") { tag = "arrow" };

var bullet = Add<Rigidbody>(new GameObject("bullet"));
var car = new GameObject("car");
Add<BoxCollider>(car);
Add<AudioSource>(car);
Add<MycarControl>(car);
var sounds = Add<Stalknoupal>(car);
sounds.FirstSound = new AudioClip { name = "checkpoint" };
sounds.FinishSound = new AudioClip { name = "finish" };
sounds.CrashSound = new AudioClip { name = "crash" };
sounds.bullet = bullet;
sounds.levelFail = new GameObject("levelFail").transform;
var finish = Add<NextAndNext>(car);
finish.bullet = bullet;
finish.levelSuccess = new GameObject("levelSuccess").transform;
finish.startPoint = new GameObject("startPoint").transform;

Add<TouchButtonGaz>(Button("gas", 560).gameObject);
Add<TouchButtonRight>(Button("steer left", 20).gameObject).right = Button("steer right", 140);
Trigger("way1", 30);
// If the gas keeps moshe at 1, the car gains 10 units a second (speed 10), so it enters this box
// once z passes 59, just before 6 s.
Trigger("Finish", 60);

var seen = 0;
// The loop stops after ten seconds of game time, or as soon as anything sets the time scale to 0.
for (var frame = 1; Time.timeScale > 0 && Time.time < 10; frame++)
{
    // The point (610, 70) lies inside the gas button (560..660 by 20..120). The finger lands in
    // frame one and is held after that.
    Engine.touches = new[] { new Touch(new Vector2(610, 70), frame == 1 ? TouchPhase.Began : TouchPhase.Stationary) };
    Engine.Step(1 / 30f);
    foreach (var line in Engine.log.Skip(seen)) Console.WriteLine($"{Time.time:F2}s  {line}");
    seen = Engine.log.Count;
    // At 1/30 s a frame, every 30th frame marks one more second.
    if (frame % 30 == 0) Console.WriteLine($"{Time.time:F2}s  car at z = {car.transform.position.z:F1}");
}
Console.WriteLine($"{Time.time:F2}s  car stopped at z = {car.transform.position.z:F1}, time scale {Time.timeScale}");
Console.WriteLine(GameObject.Find("levelSuccess(Clone)") ? "Level complete: the level-success screen came up." : "The level-success screen did not come up.");
