/*
 * Checks single behaviour scripts one at a time: each test builds a small scene, plays frames with
 * Engine.Step and asserts on colliders, transforms, tags and the log. Engine.Step runs Awake and
 * Start for new behaviours, then Update, then due coroutines and trigger overlaps. Time in each
 * test therefore counts from the first step, and a collider change shows in the overlap check of
 * the same frame.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class BehaviourTests : Scene
{
    [Fact]
    public void ColliderTurnsTriggerOneSecondAfterStart()
    {
        var box = Add<BoxCollider>("gate");
        Add<DelayedTriggerEnabler>(box.gameObject);
        // Start runs in this step at time 0.5, so the expected switch one second after Start falls
        // at 1.5. At 1.25 s it is still short, and the 0.25 s step lands on it exactly.
        Engine.Step(0.5f);
        Engine.Step(0.75f);
        Assert.False(box.isTrigger);
        Engine.Step(0.25f);
        Assert.True(box.isTrigger);
    }

    [Fact]
    public void ColliderIsSolidAfterStart()
    {
        var box = Add<BoxCollider>("wall");
        box.isTrigger = true;
        Add<NewBehaviourScript>(box.gameObject);
        Engine.Step(0.1f);
        Assert.False(box.isTrigger);
    }

    [Fact]
    public void BombGrowsFromTwoSecondsThenTurnsOff()
    {
        var blast = Add<SphereCollider>("bomb");
        Add<Bomb>(blast.gameObject).particles = new GameObject("particles").transform;
        Engine.Step(1);
        Assert.Equal(0.5f, blast.radius);
        // From t = 2, each 0.1 s frame adds 2 to the radius and one particles clone: 2.5 + 24 × 2
        // = 50.5 and 1 + 24 = 25. The frame after that only disables the collider.
        Engine.Step(1);
        Assert.Equal(2.5f, blast.radius);
        Assert.Equal(1, Clones("particles"));
        for (var i = 0; i < 24; i++) Engine.Step(0.1f);
        Assert.Equal(50.5f, blast.radius);
        Assert.Equal(25, Clones("particles"));
        Assert.True(blast.enabled);
        Engine.Step(0.1f);
        Assert.Equal(25, Clones("particles"));
        Assert.False(blast.enabled);
    }

    [Fact]
    public void EnemyTurnsToFaceThePlayer()
    {
        var player = new GameObject("player") { tag = "Player" };
        player.transform.position = new Vector3(10, 0, 10);
        var enemy = Add<EnemyAI>("enemy");
        enemy.rotationSpeed = 100;
        // The player lies 45° right of the enemy's forward (+z from the origin), so a full turn in
        // this one frame leaves forward at (0.7071, 0, 0.7071).
        Engine.Step(0.1f);
        Assert.Equal(0.7071f, enemy.transform.forward.x, 3);
        Assert.Equal(0.7071f, enemy.transform.forward.z, 3);
    }

    [Fact]
    public void PatrolLoopsTheWaypointsUntilKnockedDown()
    {
        var a = new GameObject("a").transform;
        a.position = new Vector3(0, 0, 10);
        var b = new GameObject("b").transform;
        b.position = new Vector3(10, 0, 10);
        var mover = Add<SphereCollider>("mover").gameObject;
        var patrol = Add<waypoints>(mover);
        patrol.Waypoints = new[] { a, b };
        patrol.myTransform = mover.transform;
        var parked = Add<SphereCollider>("parked").gameObject;
        parked.transform.position = new Vector3(9, 0, 13);
        var idle = Add<waypoints>(parked);
        idle.Waypoints = new Transform[0];
        // The empty waypoint list is reported and switches its own script off, so parked stays
        // where it stands.
        Engine.Step(0.7f);
        Assert.Contains("No waypoints found", Engine.log);
        Assert.False(idle.enabled);
        Engine.Step(0.35f);
        Assert.Equal(2.5f, mover.transform.position.z, 3);
        Engine.Step(1.1f);
        Assert.Equal(a.position, mover.transform.position);
        Engine.Step(1.45f);
        Assert.Equal(b.position, mover.transform.position);
        Engine.Step(0.35f);
        Assert.Equal(7.5f, mover.transform.position.x, 3);

        // This trigger lands on the mover, now at (7.5, 0, 10), but not on parked: |7.5 − 9| = 1.5
        // is more than the half sizes 0.5 + 0.5.
        var hit = Add<BoxCollider>(new GameObject("Iam") { tag = "Iam" });
        hit.isTrigger = true;
        hit.transform.position = mover.transform.position;
        Engine.Step(0.1f);
        Assert.True(mover.transform.GetComponent(typeof(Rigidbody)) is Rigidbody { useGravity: true, isKinematic: false });
        Assert.True(mover.GetComponent(typeof(BoxCollider)) is BoxCollider { isTrigger: true } box && box.size == new Vector3(5, 5, 20));
        Assert.Equal("polom", mover.tag);
        Assert.Null(mover.GetComponent(typeof(waypoints)));
        // The knocked mover's 5×5×20 trigger box reaches parked in this frame: |7.5 − 9| = 1.5 <
        // 2.5 + 0.5 and |10 − 13| = 3 < 10 + 0.5.
        Engine.Step(0.1f);
        Assert.Equal("polom", parked.tag);
        Assert.False(parked.transform.rigidbody.isKinematic);
        Assert.Null(parked.GetComponent(typeof(waypoints)));
    }

    [Fact]
    public void TitleTurnsWhite()
    {
        var look = Add<Renderer>("title");
        Add<Title>(look.gameObject);
        Engine.Step(0.1f);
        Assert.Equal(Color.white, look.material.color);
    }

    [Fact]
    public void NetworkCallSetsLabelAndStacksAnotherCode()
    {
        var code = Add<TestCode>("net");
        // StartX is called directly, without playing a frame.
        code.StartX("y", 2);
        Assert.Equal("newValue...", code.Label);
        Assert.Equal(2, code.gameObject.components.OfType<TestCode>().Count());
    }
}
