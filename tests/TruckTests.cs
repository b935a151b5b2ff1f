/*
 * Checks the truck level's vehicle scripts: hooking the load, pedal messages that set the wheel
 * motors on both vehicles, and the training level's reset of the stone. Vehicle builds a
 * BirdScript with two WheelJoint2D tires, and AssertMotors checks that both tires share the same
 * motor state. Training rebuilds level 6 on each call and clears the static check flag, which
 * outlives a level load.
 */
using UnityEngine;
using Xunit;
using static Opening;
using static Scene;

public class TruckTests
{
    static BirdScript Vehicle(string name)
    {
        var vehicle = Add<BirdScript>(name, 0, 0);
        vehicle.tire1 = Add<WheelJoint2D>(name + "Tire1", 0, 0);
        vehicle.tire2 = Add<WheelJoint2D>(name + "Tire2", 0, 0);
        return vehicle;
    }

    static void AssertMotors(BirdScript vehicle, bool on, float speed, float torque)
    {
        foreach (var tire in new[] { vehicle.tire1, vehicle.tire2 })
        {
            Assert.Equal(on, tire.useMotor);
            Assert.Equal(speed, tire.motor.motorSpeed);
            Assert.Equal(torque, tire.motor.maxMotorTorque);
        }
    }

    [Fact]
    public void HookingTheLoadSnapsTheHookOnAndEnablesTheTruck()
    {
        Level(3);
        var click = Backdrop();
        var truck = Vehicle("TruckBody");
        truck.enabled = false;
        // The hook is a child of the truck, so its snapped position is checked in the truck's
        // local space.
        var hook = Make("kunda", 3, 2, typeof(Rigidbody2D), typeof(PolygonCollider2D));
        hook.transform.parent = truck.transform;
        click.coroutineScript = hook.AddComponent<PropertiesAndCoroutine>();
        var rect = Make("tree1Rect", -3, 2, typeof(Renderer));
        Sound("toolCatchSound");
        Sound("fallingSound");
        Press(hook);
        Assert.Equal(1, Played("toolCatchSound"));
        Host.MouseUp();
        // Picking up the hook plays toolCatchSound, and letting it go away from the rect plays
        // fallingSound.
        Assert.Equal(1, Played("fallingSound"));
        Press(hook);
        Move(rect);
        Host.Run(0.04f);
        // Over tree1Rect the hook snaps to a fixed local position, (-6.08, 2.3, 1), and loses its
        // drag script, rigidbody and collider. The == null checks rely on Unity's equality, which
        // treats destroyed components as null.
        Assert.Equal(new Vector3(-6.08f, 2.3f, 1), hook.transform.localPosition);
        Assert.True(hook.GetComponent<PropertiesAndCoroutine>() == null);
        Assert.True(hook.GetComponent<Rigidbody2D>() == null);
        Assert.True(hook.GetComponent<PolygonCollider2D>() == null);
        Assert.True(truck.enabled);
    }

    [Fact]
    public void DrivingTheTruckDrivesBreaksAndHoldsTheWheels()
    {
        Level(3);
        var pedals = Add<Accelartor>("Accelartor", 0, 0);
        pedals.birdScript = Vehicle("TruckBody");
        pedals.birdScriptTraili = Vehicle("Traili");
        pedals.gameObject.SendMessage("Accelartors");
        Host.Frame();
        // Accelartors turns the motors on at speed -600 with torque 1000 on all four tires.
        AssertMotors(pedals.birdScript, true, -600, 1000);
        AssertMotors(pedals.birdScriptTraili, true, -600, 1000);
        pedals.gameObject.SendMessage("Break");
        Host.Frame();
        // Break only turns the motors off, and the speed and torque keep their values.
        AssertMotors(pedals.birdScript, false, -600, 1000);
        AssertMotors(pedals.birdScriptTraili, false, -600, 1000);
        pedals.gameObject.SendMessage("Stop");
        Host.Run(0.1f);
        // Stop turns the motors back on with speed 0 and torque 10000, which holds the wheels in
        // place.
        AssertMotors(pedals.birdScript, true, 0, 10000);
        AssertMotors(pedals.birdScriptTraili, true, 0, 10000);
    }

    [Fact]
    public void DisabledTruckDoesNotDrive()
    {
        Level(3);
        var truck = Vehicle("TruckBody");
        truck.enabled = false;
        truck.stop = true;
        Host.Frame();
        // A disabled BirdScript leaves its tires at their default motor values, even with stop
        // set.
        AssertMotors(truck, false, 0, 0);
    }

    static Rigidbody2D Training()
    {
        Level(6);
        var reset = Add<AgainResetValue>("AgainResetValue", 0, 0);
        reset.stone = Make("stone", 0, 0, typeof(Rigidbody2D), typeof(SpringJoint2D)).GetComponent<Rigidbody2D>();
        Make("Training_Manue", 0, 0, typeof(PlayScript));
        // check is static, so it is cleared here rather than by the level load.
        AgainResetValue.check = false;
        return reset.stone;
    }

    [Fact]
    public void TrainingResetsOnRAndOnceTheReleasedStoneSlows()
    {
        Training();
        Host.PressKey(KeyCode.R);
        // Level cleared the log, so pressing R leaves only the reload of level 6 in it, and check
        // stays false.
        Assert.Equal(new[] { "level 6" }, Host.log);
        Assert.False(AgainResetValue.check);
        var stone = Training();
        Host.Frame();
        Object.Destroy(stone.GetComponent<SpringJoint2D>());
        stone.velocity = new Vector2(0.01f, 0.02f);
        Host.Frame();
        // With the spring gone and the stone nearly still, one frame is enough to set check and
        // reload level 6.
        Assert.True(AgainResetValue.check);
        Assert.Contains("level 6", Host.log);
    }

    [Fact]
    public void TrainingWaitsWhileTheSpringHoldsTheStoneOrItIsFast()
    {
        var stone = Training();
        Host.Run(1);
        Object.Destroy(stone.GetComponent<SpringJoint2D>());
        stone.velocity = new Vector2(1, 0);
        Host.Run(1);
        // At speed 1 the stone is moving too fast to cause a reset within one second.
        Assert.DoesNotContain("level 6", Host.log);
        Assert.False(AgainResetValue.check);
    }
}
