/*
 * Drives a level scene through simulated taps, touches, keys, tilt, wheel readings and crashes,
 * then checks the truck, trailer, cameras, menus and audio that respond. Each test starts with
 * Play.Start, so static flags, input and time scale begin fresh. Host feeds input and advances
 * frames, and Play.Get reads components by object name.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests
{
    /// <summary>
    /// Wheel 0 is steered and wheel 3 is not, as the pedal test checks, so tests index this array
    /// by position.
    /// </summary>
    static WheelCollider[] Wheels => Play.Get<CamionManejo>("Camion").ruedas;

    [Fact]
    public void HomeButtonAndBackHomeLeaveTheLevel()
    {
        Play.Start("level_1");
        // The game-over state is set by hand, flag and panel together, so BtHome is tested without
        // staging a crash first.
        LevelManager.gameEnded = true;
        Host.Find("GameOver").SetActive(true);
        Host.Tap("BtHome");
        Assert.False(LevelManager.gameEnded);
        // BtHome goes through the loading scene, while BackHome below goes through HOME; both end
        // at main_menu.
        Assert.Equal(new[] { "level_1", "loading", "main_menu" }, Play.loaded);

        Play.Start("level_1");
        Host.Find("Pausa").SetActive(true);
        // Pausing is imitated by zeroing the time scale, so the assert after the tap shows
        // BackHome restores it to 1.
        Time.timeScale = 0;
        AudioSource click = Play.Get<AudioSource>("BackHome");
        Host.Tap("BackHome");
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(1, click.timesPlayed);
        Assert.Equal(new[] { "level_1", "HOME", "main_menu" }, Play.loaded);
    }

    [Fact]
    public void ChoosingTheControlsSetsTheWheelModeAndHidesTheChoice()
    {
        Play.Start("level_1");
        // A tap picks the wheel, but the gyro is picked by a touch in a restarted level, so both
        // input paths are covered.
        Host.Tap("Wheel");
        Assert.Equal("wheel", Play.Get<SteeringWheel>("Volante").mode);
        Assert.False(Host.Find("Controles").activeSelf);
        Play.Start("level_1");
        Host.Touch("Gyro");
        Assert.Equal("gyro", Play.Get<SteeringWheel>("Volante").mode);
    }

    [Fact]
    public void ArrowKeysAndATouchSteerTheDrawnWheelWhichSpringsBack()
    {
        Play.Start("level_1");
        // Three frames of the right arrow are expected to leave a single drawn wheel at angle 100.
        Host.Key(KeyCode.RightArrow, 3);
        Assert.Equal(100, GUI.drawn.Single().angle);
        // With no key held, 200 frames let the wheel spring back to within 0.1 of centre.
        Host.Step(200);
        Assert.InRange(Play.Get<SteeringWheel>("Volante").angle, -0.1f, 0.1f);
        Application.platform = RuntimePlatform.Android;
        // On Android the touch position drives the wheel, and a touch at (10, 64) is expected to
        // give -90.
        Input.touches = new[] { new Touch { position = new Vector2(10, 64) } };
        Host.Step();
        Assert.Equal(-90, Play.Get<SteeringWheel>("Volante").angle, 3);
    }

    [Fact]
    public void MouseDragLocksTheWheelPastHalfATurnOnBothSides_GyroTiltIsNotDrawn()
    {
        Play.Start("level_1");
        RotableGui gui = Play.Get<RotableGui>("Volante");
        // Each pass drags the mouse 12 pixels one way and expects the wheel to lock on that side,
        // keeping the angle it held the frame before.
        foreach (var (from, to, side) in new[] { (70f, 58f, "izquierda"), (58f, 70f, "derecha") })
        {
            Input.mouseHeld[0] = true;
            Input.mousePosition = new Vector3(from, 10);
            Host.Step();
            float held = gui.angle;
            Input.mousePosition = new Vector3(to, 10);
            Host.Step();
            Assert.Equal(side, gui.trabado);
            Assert.Equal(held, gui.angle);
            Input.mouseHeld[0] = false;
            // Releasing and waiting 300 frames recentres the wheel before the next pass or the
            // gyro check.
            Host.Step(300);
        }
        Play.Get<LevelManager>("LevelManager").controlselected("gyro");
        // In gyro mode this tilt is expected to give an angle of 135 while nothing is drawn on
        // screen.
        Host.Tilt(0.5f, 1);
        Assert.Equal(135, Play.Get<SteeringWheel>("Volante").angle);
        Assert.Empty(GUI.drawn);
    }

    [Fact]
    public void PedalsLeverAndWheelDriveTheTruck()
    {
        Play.Start("level_1");
        Input.keysHeld.UnionWith(new[] { KeyCode.W, KeyCode.RightArrow });
        Host.Step(2);
        Assert.All(Wheels, w => Assert.Equal(500, w.motorTorque));
        // Angle 100 of the drawn wheel maps to 100 × 35 / 180 ≈ 19.44 degrees of steer on the
        // front wheel.
        Assert.Equal(100 * 35 / 180f, Wheels[0].steerAngle, 3);
        Assert.Equal(0, Wheels[3].steerAngle);
        Input.keysHeld.Clear();
        Host.Tap("Palanca");
        Assert.Equal("PalancaReverse", Play.Get<GUITexture>("Palanca").texture.name);
        // One tap on the lever is expected to leave its sound played twice.
        Assert.Equal(2, Play.Get<AudioSource>("Palanca").timesPlayed);
        // In reverse, W gives negative torque (-500), and S held with it adds 1000 of brake on
        // every wheel.
        Input.keysHeld.UnionWith(new[] { KeyCode.W, KeyCode.S });
        Host.Step(2);
        Assert.All(Wheels, w => Assert.Equal(-500, w.motorTorque));
        Assert.All(Wheels, w => Assert.Equal(1000, w.brakeTorque));
    }

    [Fact]
    public void OnThePhoneThePedalsWorkWhileTouchedAndTheLeverOnRelease()
    {
        Play.Start("level_1");
        Application.platform = RuntimePlatform.Android;
        // The brake works while it is held, but the lever's Began touch must not switch it; the
        // switch comes with the later Touch.
        Input.touches = new[] { new Touch { position = Host.Centre("Freno") }, new Touch { position = Host.Centre("Palanca"), phase = TouchPhase.Began } };
        Host.Step(2);
        Assert.Equal(1000, Wheels[0].brakeTorque);
        Assert.False(Play.Get<PalancaCambios>("Palanca").palancaReversa);
        Host.Touch("Palanca");
        Assert.True(Play.Get<PalancaCambios>("Palanca").palancaReversa);
    }

    [Fact]
    public void InTheZoneATapHitchesAndAnotherUnhitches()
    {
        Play.Start("level_1");
        ConfigurableJoint joint = Play.Get<ConfigurableJoint>("Acoplado");
        SmoothFollow follow = Play.Get<SmoothFollow>("Camara1");
        float near = follow.distance;
        Host.HitchZone(true);
        Assert.True(Play.Get<GUITexture>("Enganche").enabled);
        Host.Tap("Enganche");
        Assert.Same(Play.Get<Rigidbody>("Camion"), joint.connectedBody);
        Assert.True(Play.Get<CamionManejo>("Camion").AttachedTrailer);
        Assert.Equal("Desenganchar", Play.Get<GUITexture>("Enganche").texture.name);
        // Hitching pulls the follow camera farther back and higher than its starting 5, and
        // unhitching restores the distance.
        Assert.True(follow.distance > near && follow.height > 5);
        Host.Tap("Enganche");
        Assert.Null(joint.connectedBody);
        Assert.False(Play.Get<CamionManejo>("Camion").AttachedTrailer);
        Assert.Equal(near, follow.distance);
    }

    [Fact]
    public void OutOfTheZoneThereIsNoHitching()
    {
        Play.Start("level_1");
        Host.HitchZone(true);
        // Leaving the zone hides the button again, and a tap on it then connects nothing.
        Host.HitchZone(false);
        Assert.False(Play.Get<GUITexture>("Enganche").enabled);
        Host.Tap("Enganche");
        Assert.Null(Play.Get<ConfigurableJoint>("Acoplado").connectedBody);
    }

    [Fact]
    public void VisibleWheelSitsOnTheGroundTurnsAndSpinsWithItsCollider()
    {
        Play.Start("level_1");
        Host.Key(KeyCode.RightArrow, 2);
        Host.Wheels(100, 0);
        Transform wheel = Host.Find("Rueda0Visual").transform;
        // With the ground at y = 0, the visible wheel is expected at the collider's default radius
        // of 0.5.
        Assert.Equal(0.5f, wheel.position.y, 3);
        Assert.Equal(Wheels[0].steerAngle, wheel.eulerAngles.y, 1);
        Assert.Equal(12, Play.Get<WheelAlignment>("Rueda0Visual").RotationValue, 3);
        Wheels[0].transform.position = new Vector3(-1, 5, 1.5f);
        Host.Step();
        // With the collider raised to 5, the expected 4.7 is 5 minus the default
        // suspensionDistance of 0.3.
        Assert.Equal(4.7f, wheel.position.y, 3);
    }

    [Fact]
    public void TrailerWheelLocksTheJointWhileHitchedAndBrakesWhileNot_SkidOnlyPastSlip1_5()
    {
        Play.Start("level_1");
        ConfigurableJoint joint = Play.Get<ConfigurableJoint>("Acoplado");
        WheelCollider trailerWheel = Play.Get<WheelCollider>("RuedaAcoplado");
        Assert.Equal(ConfigurableJointMotion.Free, joint.zMotion);
        // Unhitched, the trailer wheel brakes at 1000 and its joint's z motion is free; hitching
        // reverses both.
        Assert.Equal(1000, trailerWheel.brakeTorque);
        Host.HitchZone(true);
        Host.Tap("Enganche");
        Assert.Equal(ConfigurableJointMotion.Locked, joint.zMotion);
        Assert.Equal(0, trailerWheel.brakeTorque);
        // A slip of exactly 1.5 leaves no skid marks, while -1.6 produces five, so the check is on
        // the size of the slip.
        Host.Wheels(0, 1.5f);
        Assert.Null(GameObject.Find("Skid(Clone)"));
        Host.Wheels(0, -1.6f);
        Assert.Equal(5, PlayerLoop.objects.Count(g => g.name == "Skid(Clone)"));
    }

    [Fact]
    public void CrashEndsTheGameOnce_GroundAndCouplingDoNot()
    {
        Play.Start("level_1");
        AudioSource sound = Play.Get<AudioSource>("Acoplado");
        Host.Crash("Ground");
        // Hitting the ground or the trailer's own coupling must not end the game.
        Host.Crash("Acoplado");
        Assert.False(LevelManager.gameEnded);
        Assert.False(Host.Find("GameOver").activeSelf);
        Host.Crash("Muro");
        Assert.True(LevelManager.gameEnded);
        Assert.Equal("Oh no, you have crashed!", Play.Get<GUIText>("Mensaje").text);
        Assert.True(Host.Find("GameOver").activeSelf);
        // A second crash after game over must not play the crash sound again.
        Host.Crash("Muro");
        Assert.Equal(1, sound.timesPlayed);
    }

    [Fact]
    public void ClosePauseAndUnPauseResumeTheGame()
    {
        foreach (string button in new[] { "ClosePause", "UnPauseGame" })
        {
            Play.Start("level_1");
            Host.Find("Pausa").SetActive(true);
            Time.timeScale = 0;
            Host.Tap(button);
            Assert.Equal(1, Time.timeScale);
            Assert.False(Host.Find("Pausa").activeSelf);
            // Both buttons resume the game, but only ClosePause plays its click.
            Assert.Equal(button == "ClosePause" ? 1 : 0, Play.Get<AudioSource>("ClosePause").timesPlayed);
        }
    }

    [Fact]
    public void EachTapEnablesTheNextCameraAndAfterTheFourthTheFirst()
    {
        Play.Start("level_1");
        bool[] Enabled() => Enumerable.Range(1, 4).Select(n => Play.Get<Camera>("Camara" + n).enabled).ToArray();
        Host.Tap("Camaras");
        Assert.Equal(new[] { false, true, false, false }, Enabled());
        // The touch between the taps also advances the camera: cameras 2, 3 and 4 follow in turn,
        // then camera 1.
        Host.Touch("Camaras");
        Host.Tap("Camaras");
        Assert.Equal(new[] { false, false, false, true }, Enabled());
        Host.Tap("Camaras");
        Assert.Equal(new[] { true, false, false, false }, Enabled());
    }

    [Fact]
    public void ArrowPointsAtTheParkingZone()
    {
        Play.Start("level_1");
        Transform arrow = Host.Find("Flecha").transform;
        // The arrow's local +z turned by its rotation is compared, one component at a time, with
        // the unit vector from the arrow to the parking zone.
        Vector3 forward = arrow.rotation * new Vector3(0, 0, 1), to = Host.Find("ZoneParking").transform.position - arrow.position;
        float length = (float)System.Math.Sqrt(to.x * to.x + to.y * to.y + to.z * to.z);
        Assert.Equal(to.x / length, forward.x, 3);
        Assert.Equal(to.y / length, forward.y, 3);
        Assert.Equal(to.z / length, forward.z, 3);
    }
}
