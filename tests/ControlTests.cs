/*
 * Checks the touch buttons and the car. Buttons are driven through Engine.touches and read back
 * through the button tints and MycarControl's static moshe and Steer. Because moshe and Steer are
 * shared statics, every button that runs in a frame may write them. Engine.Step updates behaviours
 * in the order their objects were created, so the last writer in a frame wins.
 */
using UnityEngine;
using Xunit;

public class ControlTests : Scene
{
    [Fact]
    public void GasHeldSetsThrottleWhileTouched()
    {
        var pedal = Button("gas");
        Add<TouchButtonGaz>(pedal.gameObject);
        Touch(0, TouchPhase.Stationary);
        Engine.Step(0.1f);
        Assert.Equal(1, MycarControl.moshe);
        Assert.Equal(new Color(0.5f, 1, 0.1f, 0.5f), pedal.color);
        Touch(300);
        Engine.Step(0.1f);
        Assert.Equal(0, MycarControl.moshe);
        Assert.Equal(Color.grey, pedal.color);

        // A brake whose Update runs first keeps its -1 while the gas is not touched.
        Object.Destroy(pedal.gameObject);
        Add<TouchButtonTormoz>(Button("brake", 200).gameObject);
        Add<TouchButtonGaz>(Button("gas").gameObject);
        Touch(200);
        Engine.Step(0.1f);
        Assert.Equal(-1, MycarControl.moshe);
    }

    [Fact]
    public void BrakeTouchedReversesThrottle()
    {
        Add<TouchButtonGaz>(Button("gas", 200).gameObject);
        Add<TouchButtonTormoz>(Button("brake").gameObject);
        Touch(0);
        Engine.Step(0.1f);
        Assert.Equal(-1, MycarControl.moshe);
        // The untouched brake, updated after the gas, leaves the gas's 1 alone.
        Touch(200);
        Engine.Step(0.1f);
        Assert.Equal(1, MycarControl.moshe);
        Engine.touches = new Touch[0];
        Engine.Step(0.1f);
        Assert.Equal(0, MycarControl.moshe);
    }

    [Fact]
    public void GasTappedStartsOnBeganAndStopsOnEnded()
    {
        var pedal = Button("gas");
        var gas = Add<TouchButtonGaz1>(pedal.gameObject);
        gas.lop1 = new GameObject("lop1");
        gas.lop2 = new GameObject("lop2");
        Touch(0);
        Engine.Step(0.1f);
        Assert.Equal(1, MycarControl.moshe);
        // A Began press also hides both lop objects.
        Assert.False(gas.lop1.activeSelf);
        Assert.False(gas.lop2.activeSelf);
        Assert.Equal(Color.green, pedal.color);
        Touch(0, TouchPhase.Ended);
        Engine.Step(0.1f);
        Assert.Equal(0, MycarControl.moshe);
        Assert.Equal(Color.gray, pedal.color);
    }

    [Fact]
    public void BrakeTintFollowsBeganAndEnded()
    {
        Add<TouchButtonTormoz1>(Button("brake").gameObject);
        Touch(0);
        Engine.Step(0.1f);
        // This brake tints through the shared GUI.color, not through its own texture.
        Assert.Equal(Color.green, GUI.color);
        Touch(0, TouchPhase.Ended);
        Engine.Step(0.1f);
        Assert.Equal(Color.gray, GUI.color);
    }

    [Fact]
    public void SteeringButtonsSetSteerAndOnlyRightResetsIt()
    {
        var own = Button("left");
        var right = Button("right", 200);
        var left = Add<TouchButtonLeft>(own.gameObject);
        left.right = right;
        Touch(200);
        Engine.Step(0.1f);
        Assert.Equal(1, MycarControl.Steer);
        Touch(0);
        Engine.Step(0.1f);
        Assert.Equal(-1, MycarControl.Steer);
        Engine.touches = new Touch[0];
        Engine.Step(0.1f);
        // The left button has no release case, so Steer keeps the last press.
        Assert.Equal(-1, MycarControl.Steer);

        // Destroy removes the component from its object at once, so the same object can take a
        // TouchButtonRight right away.
        Object.Destroy(left);
        Add<TouchButtonRight>(own.gameObject).right = right;
        Touch(200);
        Engine.Step(0.1f);
        Assert.Equal(1, MycarControl.Steer);
        Touch(0);
        Engine.Step(0.1f);
        Assert.Equal(-1, MycarControl.Steer);
        Engine.touches = new Touch[0];
        Engine.Step(0.1f);
        // Unlike the left button, this one writes 0 when nothing touches it.
        Assert.Equal(0, MycarControl.Steer);
    }

    [Fact]
    public void CarDrivesAlongItsForwardAndStandsStillWhenFrozen()
    {
        var car = Add<MycarControl>("car").transform;
        // Trace: 0.5 s at speed 10 gives z = 5. A second of Steer 1 at 90°/s then turns forward
        // from +z to +x without moving. Finally, moshe −1 for 0.5 s moves the car 10 × 0.5 = 5
        // against +x, so x = −5.
        MycarControl.moshe = 1;
        MycarControl.Steer = 0;
        Engine.Step(0.5f);
        Assert.Equal(5, car.position.z, 3);
        MycarControl.moshe = 0;
        MycarControl.Steer = 1;
        Engine.Step(1);
        Assert.Equal(5, car.position.z, 3);
        MycarControl.moshe = -1;
        MycarControl.Steer = 0;
        Engine.Step(0.5f);
        Assert.Equal(-5, car.position.x, 3);
        Assert.Equal(5, car.position.z, 3);

        // With time scale 0, Engine.Step sets deltaTime to 0, so Update neither turns nor moves
        // the car and forward stays +x.
        Time.timeScale = 0;
        MycarControl.moshe = 1;
        MycarControl.Steer = 1;
        Engine.Step(1);
        Assert.Equal(-5, car.position.x, 3);
        Assert.Equal(1, car.forward.x, 3);
    }
}
