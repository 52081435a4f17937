/*
 * Runs the camera, look, filter, motion, reload, pedometer and vibration scripts against faked
 * sensors, clicks and frame times. It checks angles, positions and messages after set spans of
 * Host.Run. Angles are compared to one decimal place, and device headings come from Turned so each
 * test can state them in degrees.
 */
using UnityEngine;
using Xunit;

public class ViewTests : Scene
{
	/// <summary>
	/// Gives the y part of a quaternion that turns y degrees about the up axis, the sine of half
	/// the angle; Turned(30) is about 0.259.
	/// </summary>
	static Vector3 Turned(float y) { return new Vector3(0, Mathf.Sin(y * Mathf.Deg2Rad / 2), 0); }

	[Fact]
	public void PauseStopsAndShowsThePanelsAndSurrenderSendsDie()
	{
		// The pause button sits at x 2, which is screen x 500, and the surrender collider at x -2,
		// which is screen x 300.
		MainCamera();
		SensorVerification.have2sensors = true;
		Pause pause = Clickable("pause", 2).AddComponent<Pause>();
		pause.hud = new GameObject("hud");
		pause.bpause = new GameObject("bpause").AddComponent<tk2dTextMesh>();
		pause.back = new GameObject("back").AddComponent<GUITexture>();
		pause.monitorCam = new GameObject("monitor").AddComponent<Camera>();
		pause.control = new GameObject("control");
		pause.surrender = new GameObject("surrender");
		pause.surrenderColision = Clickable("surrender collider", -2);
		pause.f = new Font();
		pause.player = new GameObject("player");
		Receiver player = pause.player.AddComponent<Receiver>();
		// The first click pauses: time stops, the hud and monitor camera go off, and the pause
		// text and font turn red.
		Host.Click(500, 300);
		Assert.True(Pause.inPause());
		Assert.Equal(0, Time.timeScale);
		Assert.False(pause.hud.active);
		Assert.Equal(Color.red, pause.bpause.ShownColor);
		Assert.True(pause.back.gameObject.active && pause.surrender.active && pause.surrenderColision.active && pause.control.active);
		Assert.False(pause.monitorCam.enabled);
		Assert.Equal(Color.red, pause.f.material.color);
		// A click at 400, 100 hits nothing, so the game stays paused. The click on the surrender
		// collider then resumes time, sends Die to the player and restores the hud, the monitor
		// camera and the white font.
		Host.Click(400, 100);
		Assert.True(Pause.inPause());
		Host.Click(300, 300);
		Assert.False(Pause.inPause());
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(new[] { "Die" }, player.got);
		Assert.True(pause.hud.active && pause.monitorCam.enabled);
		Assert.Equal(Color.white, pause.f.material.color);
	}

	[Fact]
	public void LookSkyTurnsToTheSkyCameraAndFalls()
	{
		// Makes four cameras, one per tag; the main and sky ones are then fetched by their tags.
		foreach (string tag in new[] { "WeaponCamera", "MainCamera", "ShadowCamera", "SkyCamera" })
		{
			GameObject cam = new GameObject(tag);
			cam.tag = tag;
			cam.AddComponent<Camera>();
		}
		Camera sky = GameObject.FindGameObjectWithTag("SkyCamera").camera;
		GameObject main = GameObject.FindGameObjectWithTag("MainCamera");
		// After 6 s the dead camera has dropped from 3 to 0.5 and faces more than 30 degrees up,
		// since a forward.y above 0.5 is the sine of 30. The main camera is off, and the sky
		// camera has taken the dead camera's field of view and rotation.
		Camera dead = Make("dead", new Vector3(0, 3, 0)).AddComponent<Camera>();
		dead.fieldOfView = 40;
		dead.gameObject.AddComponent<LookSky>();
		Host.Run(6);
		Assert.False(main.camera.enabled);
		Assert.Equal(40, sky.fieldOfView);
		Assert.Equal(0.5f, dead.transform.position.y, 3);
		Assert.True(dead.transform.forward.y > 0.5f);
		Assert.Equal(dead.transform.rotation.eulerAngles, sky.transform.rotation.eulerAngles);
	}

	[Fact]
	public void PlayerLookFollowsTheDeviceRelativeToTheFirstHeadingWithNoBack()
	{
		// With device heading 30 under a body turned 90, the player ends up at world heading 30,
		// so the parent's turn does not add in. With joystick set, a heading of 50 goes to the
		// local rotation.
		Sensor.Device(Sensor.Type.RotationVector, Turned(30));
		SensorVerification.type = Sensor.Type.RotationVector;
		GameObject player = new GameObject("player");
		player.transform.parent = Make("body", Vector3.zero).transform;
		player.transform.parent.rotation = Quaternion.Euler(0, 90, 0);
		PlayerLook look = player.AddComponent<PlayerLook>();
		Host.Run(0.1f);
		Assert.Equal(30, player.transform.eulerAngles.y, 1);
		look.joystick = true;
		Sensor.Device(Sensor.Type.RotationVector, Turned(50));
		Host.Frame();
		Assert.Equal(50, player.transform.localRotation.eulerAngles.y, 1);

		// The pause object is filled while inactive and then activated, so it wakes with its
		// fields set. While paused the device turns to 10, but after resuming the look still reads
		// 50.
		GameObject paused = new GameObject("pause");
		paused.active = false;
		Pause pause = paused.AddComponent<Pause>();
		pause.f = new Font();
		pause.back = new GameObject("back").AddComponent<GUITexture>();
		pause.surrender = pause.surrenderColision = new GameObject("surrender");
		paused.active = true;
		pause.tooglePause();
		Sensor.Device(Sensor.Type.RotationVector, Turned(10));
		Host.Frame();
		pause.tooglePause();
		Assert.Equal(50, player.transform.localRotation.eulerAngles.y, 1);

		// The first player is destroyed, so only the new PlayerLook reads the device.
		Object.Destroy(player);
		Host.Frame();
		// With NoBack the heading is taken relative to the first one read, 10 at start, so a later
		// 30 gives 20.
		GameObject relative = new GameObject("relative");
		relative.AddComponent<NoBack>();
		look = relative.AddComponent<PlayerLook>();
		look.cube1 = new GameObject("cube1").transform;
		look.cube2 = new GameObject("cube2").transform;
		look.cube2.parent = look.cube1;
		Host.Run(0.1f);
		Sensor.Device(Sensor.Type.RotationVector, Turned(30));
		Host.Frame();
		Assert.Equal(20, relative.transform.eulerAngles.y, 1);
	}

	[Fact]
	public void TheSensorCamerasTurnTowardTheDevice()
	{
		// The rotation vector is at 30 and the orientation at 100. MinimalSensorCamera copies 30
		// within a frame, MagneticFieldCamera shows 20 with x at 90, and LookSensor only steps
		// toward 30, reaching 8 after 0.2 s more.
		Sensor.Device(Sensor.Type.RotationVector, Turned(30));
		Sensor.Device(Sensor.Type.Orientation, new Vector3(100, 0, 0));
		SensorVerification.type = Sensor.Type.RotationVector;
		Transform stepper = new GameObject("look").AddComponent<LookSensor>().transform;
		Transform across = new GameObject("across").AddComponent<LookSensor>().transform;
		across.rotation = Quaternion.Euler(0, 300, 0);
		Transform copy = new GameObject("minimal").AddComponent<MinimalSensorCamera>().transform;
		Transform compass = new GameObject("compass").AddComponent<MagneticFieldCamera>().transform;
		Host.Frame();
		Assert.Equal(20, compass.eulerAngles.y, 1);
		Assert.Equal(90, compass.eulerAngles.x, 1);
		Assert.Equal(30, copy.eulerAngles.y, 1);
		Host.Run(0.2f);
		Assert.Equal(8, stepper.eulerAngles.y, 1);
		// 300 turns up through 360 to 30, the short way.
		Assert.Equal(308, across.eulerAngles.y, 1);
	}

	[Fact]
	public void FiltersMoveByDeltaTimeTimesHardnessClampedAndAnglesTheShortWay()
	{
		// A frame is run first so the filters have a frame time. At hardness 5 one Update covers a
		// tenth of the gap, so 0 toward 10 gives 1. An angle at 350 heading for 10 goes 20 degrees
		// through 360, a tenth of which gives 352. At hardness 500 the step is clamped to the
		// whole gap.
		Host.Frame();
		FloatFilter f = new FloatFilter(5);
		Assert.Equal(1, f.Update(10), 3);
		AngleFilter a = new AngleFilter(5);
		a.holder = 350;
		Assert.Equal(352, a.Update(10), 3);
		Assert.Equal(new Vector3(1, 0, 0), new Vector3Filter(5).Update(new Vector3(10, 0, 0)));
		Assert.Equal(new Vector3(10, 0, 0), new Vector3Filter(500).Update(new Vector3(10, 0, 0)));
		QuaternionFilter q = new QuaternionFilter(500);
		q.holder = Quaternion.identity;
		Assert.Equal(40, q.Update(Quaternion.Euler(0, 40, 0)).eulerAngles.y, 1);
	}

	[Fact]
	public void MoveByLinearAccKeepsTheHeight()
	{
		// A linear acceleration of (2, 4, 0) is expected to push the body toward negative x and z
		// while its y stays at 1.5.
		Sensor.Device(Sensor.Type.LinearAcceleration, new Vector3(2, 4, 0));
		GameObject body = Make("body", new Vector3(0, 1.5f, 0));
		body.AddComponent<Rigidbody>().useGravity = false;
		body.AddComponent<MoveByLinearAcc>();
		Host.Run(0.1f);
		Assert.True(body.transform.position.x < 0 && body.transform.position.z < 0);
		Assert.Equal(1.5f, body.transform.position.y);
	}

	[Fact]
	public void RotateSpawnerTurnsByQuartersUnlessThePlayerHasNoBack()
	{
		GameObject player = new GameObject("player");
		player.tag = "Player";
		// The spawner, 10 from the origin, turns about it by a multiple of 90 degrees, so |x| +
		// |z| stays 10 and its part stays 5 away. With NoBack on the player, a new spawner is
		// checked right after AddComponent, before any frame, and has not moved.
		GameObject spawner = Make("spawner", new Vector3(10, 0, 0));
		Transform part = Make("part", new Vector3(10, 0, 5)).transform;
		spawner.AddComponent<RotateSpawner>().parts = new[] { part };
		Host.Frame();
		Vector3 p = spawner.transform.position;
		Assert.Equal(10, Mathf.Abs(p.x) + Mathf.Abs(p.z), 3);
		Assert.Equal(5, Vector3.Distance(p, part.position), 3);

		player.AddComponent<NoBack>();
		GameObject fixedOne = Make("fixed", new Vector3(10, 0, 0));
		fixedOne.AddComponent<RotateSpawner>().parts = new Transform[0];
		Assert.Equal(new Vector3(10, 0, 0), fixedOne.transform.position);
	}

	/// <summary>SensorVerification's check on the device; its load of the next level empties the scene.</summary>
	void CheckSensors()
	{
		LoadCheck();
		Host.Run(0.2f);
		Assert.Equal(2, Host.Level);
	}

	[Fact]
	public void ReloadSensorReloadsOnTwoShakes()
	{
		// All three sensors are declared so the check reaches level 2. After 1 s at rest with y at
		// 1, each shake holds y at 3 for 0.1 s and then at 1 for 0.5 s, and only the second shake
		// brings the single Reload.
		Sensor.Device(Sensor.Type.Accelerometer, Vector3.zero);
		Sensor.Device(Sensor.Type.Orientation, Vector3.zero);
		Sensor.Device(Sensor.Type.RotationVector, Vector3.zero);
		CheckSensors();
		Receiver weapons = new GameObject("weapons").AddComponent<Receiver>();
		Host.acceleration = new Vector3(0, 1, 0);
		new GameObject("reload").AddComponent<ReloadSensor>().weaponManager = weapons.gameObject;
		Host.Run(1);
		foreach (int shake in new[] { 1, 2 })
		{
			Assert.Empty(weapons.got);
			Host.acceleration = new Vector3(0, 3, 0);
			Host.Run(0.1f);
			Host.acceleration = new Vector3(0, 1, 0);
			Host.Run(0.5f);
		}
		Assert.Equal(new[] { "Reload" }, weapons.got);
	}

	[Fact]
	public void ReloadSensorWithoutAccelerometerReloadsOnAPitchSwing()
	{
		// With only a rotation vector, a pitch of 30 held for 0.2 s sends nothing; Reload is sent
		// only after the return to level.
		Sensor.Device(Sensor.Type.RotationVector, Vector3.zero);
		CheckSensors();
		Receiver weapons = new GameObject("weapons").AddComponent<Receiver>();
		ReloadSensor reload = new GameObject("reload").AddComponent<ReloadSensor>();
		reload.weaponManager = weapons.gameObject;
		Host.Run(0.2f);
		reload.transform.rotation = Quaternion.Euler(30, 0, 0);
		Host.Run(0.2f);
		Assert.Empty(weapons.got);
		reload.transform.rotation = Quaternion.identity;
		Host.Run(0.2f);
		Assert.Equal(new[] { "Reload" }, weapons.got);
	}

	[Fact]
	public void PedometersShowAndMoveByTheAcceleration()
	{
		GameObject go = new GameObject("pedometer");
		Pedometer p = go.AddComponent<Pedometer>();
		p.stepsMesh = new GameObject("steps").AddComponent<TextMesh>();
		p.accmesh = new GameObject("acc").AddComponent<TextMesh>();
		p.rotacao = new GameObject("rotacao").AddComponent<TextMesh>();
		p.diference = new GameObject("diference").AddComponent<TextMesh>();
		p.down2 = new GameObject("down2").transform;
		p.x = new GameObject("x").transform;
		p.y = new GameObject("y").transform;
		p.z = new GameObject("z").transform;
		Transform walker = new GameObject("walker").AddComponent<Pedometer2>().transform;
		// After one frame at acceleration (1, 0, -1), the texts print it, the x and z markers take
		// its x and z as their local y, and Pedometer2's transform moves to it.
		Host.acceleration = new Vector3(1, 0, -1);
		Host.Frame();
		Assert.Equal("acc == (1.0, 0.0, -1.0)", p.accmesh.text);
		Assert.StartsWith("steps == 0 walker = 0 euler = ", p.stepsMesh.text);
		Assert.Equal("diference ==(1.0, 0.0, -1.0)", p.diference.text);
		Assert.Equal(1, p.x.localPosition.y);
		Assert.Equal(-1, p.z.localPosition.y);
		Assert.Equal(new Vector3(1, 0, -1), walker.position);
	}

	[Fact]
	public void VibrationManagerVibratesOnDamageAndDeath()
	{
		// Damage of 0 gives no vibration and damage of 5 gives one. die then adds 8 more within
		// 0.5 s, for 9 in all.
		VibrationManager v = new GameObject("vibration").AddComponent<VibrationManager>();
		v.PlayerDamage(0);
		Assert.Equal(0, Host.Vibrations);
		v.PlayerDamage(5);
		Assert.Equal(1, Host.Vibrations);
		v.die();
		Host.Run(0.5f);
		Assert.Equal(9, Host.Vibrations);
	}
}
