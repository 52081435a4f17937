/*
 * Drives SensorVerification, its control buttons and CheckRotation against faked device sensors.
 * It checks which rotation source gets picked, what is saved in PlayerPrefs under "control" and
 * "sensorgiro", and which level loads next. Each test declares the device's sensors with
 * Sensor.Device before it loads level 1 through LoadCheck. SensorVerification.type, acc and
 * have2sensors are static, so each test sets the ones it depends on.
 */
using UnityEngine;
using Xunit;

public class SensorTests : Scene
{
	[Fact]
	public void TheCheckPrefersOrientationAndLoadsTheNextLevel()
	{
		// With both an accelerometer and an orientation sensor, the check is expected to take
		// Orientation, report have2sensors false, hide msg and move on to level 2.
		Sensor.Device(Sensor.Type.Accelerometer, Vector3.zero);
		Sensor.Device(Sensor.Type.Orientation, Vector3.zero);
		LoadCheck();
		Host.Run(0.2f);
		Assert.Equal(Sensor.Type.Orientation, SensorVerification.type);
		Assert.False(SensorVerification.have2sensors);
		Assert.False(msg.active);
		Assert.Equal(2, Host.Level);
	}

	[Fact]
	public void TheCheckFallsBackToTheRotationVectorOrShowsTheMessage()
	{
		Sensor.Device(Sensor.Type.RotationVector, Vector3.zero);
		LoadCheck();
		Host.Run(0.2f);
		Assert.Equal(Sensor.Type.RotationVector, SensorVerification.type);
		Assert.Equal(2, Host.Level);

		// Sensor.Device() with no arguments leaves no source, so the second check shows msg and
		// stays on level 1.
		Sensor.Device();
		LoadCheck();
		Host.Run(0.2f);
		Assert.True(msg.active);
		Assert.Equal(1, Host.Level);
	}

	[Fact]
	public void ASavedControlPicksTheTypeAtOnce()
	{
		// Here control 2 is saved, only an accelerometer is present and Config.testMag is on. The
		// check is expected to yield MagneticField within one frame and set acc back to true.
		PlayerPrefs.SetInt("control", 2);
		Sensor.Device(Sensor.Type.Accelerometer, Vector3.zero);
		SensorVerification.acc = false;
		Config.testMag = true;
		try
		{
			LoadCheck();
			Host.Frame();
			Assert.Equal(Sensor.Type.MagneticField, SensorVerification.type);
			Assert.True(SensorVerification.acc);
			Assert.Equal(RotationFallbackType.MagneticField, SensorVerification.getFallbackB());
			Assert.Equal(2, Host.Level);
		}
		finally
		{
			// Config.testMag is restored in finally, so a failed assert cannot leave it on for
			// later tests.
			Config.testMag = false;
		}
		// getFallback maps the type directly: Orientation gives OrientationAndAcceleration and
		// RotationVector gives RotationQuaternion.
		SensorVerification.type = Sensor.Type.Orientation;
		Assert.Equal(RotationFallbackType.OrientationAndAcceleration, SensorVerification.getFallback());
		SensorVerification.type = Sensor.Type.RotationVector;
		Assert.Equal(RotationFallbackType.RotationQuaternion, SensorVerification.getFallback());
	}

	[Fact]
	public void EnableSensorsTakesTheFirstSourceTheDeviceHas()
	{
		// With no sensors declared, EnableSensors reports false. A magnetic field along x then
		// reads as heading 90, and adding an orientation sensor at 30 makes that source win.
		Assert.False(SensorVerification.EnableSensors());
		Sensor.Device(Sensor.Type.Accelerometer, Vector3.zero);
		Sensor.Device(Sensor.Type.MagneticField, new Vector3(1, 0, 0));
		Assert.True(SensorVerification.EnableSensors());
		Assert.Equal(90, SensorHelper.rotation.eulerAngles.y, 1);
		Sensor.Device(Sensor.Type.Orientation, new Vector3(30, 0, 0));
		Assert.True(SensorVerification.EnableSensors());
		Assert.Equal(30, SensorHelper.rotation.eulerAngles.y, 1);
	}

	/// <summary>
	/// Builds a clickable control button with a renderer, whose material color shows whether it is
	/// the chosen one.
	/// </summary>
	Button ControlButton(string name, float x, Button.SensorType type)
	{
		GameObject go = Clickable(name, x);
		go.AddComponent<MeshRenderer>();
		Button b = go.AddComponent<Button>();
		b.tipo = Button.ButtonType.control;
		b.sensorTipo = type;
		return b;
	}

	[Fact]
	public void AControlButtonForcesItsSourceAndSavesTheChoice()
	{
		// A rotation vector with y 0.5 is a quaternion of half angle 30 degrees, so heading 60,
		// which is checked after the second click.
		Sensor.Device(Sensor.Type.RotationVector, new Vector3(0, 0.5f, 0));
		SensorVerification.have2sensors = true;
		MainCamera();
		new GameObject("mouse").AddComponent<zMouse>();
		Button orientation = ControlButton("orientation", -2, Button.SensorType.orientation);
		Button rotation = ControlButton("rotation", 2, Button.SensorType.rotation);
		// Each button points at the other's renderer, so choosing one paints it red and the other
		// white.
		orientation.other = rotation.GetComponent<MeshRenderer>();
		rotation.other = orientation.GetComponent<MeshRenderer>();
		rotation.skip = true;
		Host.Frame();
		// The orientation source needs sensors that this device lacks: the choice is saved all the same.
		Host.Click(300, 300);
		Assert.Equal(1, PlayerPrefs.GetInt("control"));
		Assert.Equal(Sensor.Type.Orientation, SensorVerification.type);
		Assert.Equal(Color.red, orientation.renderer.material.color);

		// Screen x 500 lands on the rotation button. Because skip is set, no level loads at once,
		// but level 1 follows within 0.12 s.
		Host.Click(500, 300);
		Assert.Equal(Sensor.Type.RotationVector, SensorVerification.type);
		Assert.Equal(2, PlayerPrefs.GetInt("control"));
		Assert.Equal(Color.red, rotation.renderer.material.color);
		Assert.Equal(Color.white, orientation.renderer.material.color);
		Assert.Equal(60, SensorHelper.rotation.eulerAngles.y, 1);
		Assert.Null(Host.Level);
		Host.Run(0.12f);
		Assert.Equal(1, Host.Level);
	}

	[Fact]
	public void CheckRotationWaitsForATurn()
	{
		// CheckRotation shows error after 7.1 s without a turn. A 60 degree turn saves sensorgiro
		// as 1 and removes the component after one frame, and a second CheckRotation added later
		// also removes itself after one frame.
		GameObject error = new GameObject("error");
		error.active = false;
		GameObject device = new GameObject("device");
		CheckRotation check = device.AddComponent<CheckRotation>();
		check.error = error;
		Host.Run(7.1f);
		Assert.True(error.active);

		device.transform.rotation = Quaternion.Euler(0, 60, 0);
		Host.Frame();
		Assert.Equal(1, PlayerPrefs.GetInt("sensorgiro"));
		Assert.Null(device.GetComponent<CheckRotation>());

		device.AddComponent<CheckRotation>();
		Host.Frame();
		Assert.Null(device.GetComponent<CheckRotation>());
	}

	[Fact]
	public void AtStartTheSavedChoiceShowsRedAndSkipPassesTheSceneOver()
	{
		// The saved control 2 picks the rotation button. After the first frame its own material is
		// red, and the other renderer, painted red beforehand, turns white. With skip set and
		// have2sensors false, level 1 loads in that same frame.
		PlayerPrefs.SetInt("control", 2);
		SensorVerification.have2sensors = false;
		Button rotation = ControlButton("rotation", 2, Button.SensorType.rotation);
		rotation.other = new GameObject("other").AddComponent<MeshRenderer>();
		rotation.skip = true;
		Material mine = rotation.renderer.material, theirs = rotation.other.material;
		theirs.color = Color.red;
		Host.Frame();
		Assert.Equal(Color.red, mine.color);
		Assert.Equal(Color.white, theirs.color);
		Assert.Equal(1, Host.Level);
	}
}
