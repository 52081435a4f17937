// Replacement for the Android sensor plug-in, written from its callers. The sensors are a device: the host says
// which sensors it has and what they read (Sensor.Device); which sensor is there, which rotation source can be
// forced and the rotation from the readings are worked out here.
using System.Collections.Generic;
using UnityEngine;

public class Sensor
{
	public enum Type
	{
		Accelerometer = 1,
		MagneticField = 2,
		Orientation = 3,
		LinearAcceleration = 10,
		RotationVector = 11
	}

	public class Information
	{
		public bool available;
		/// <summary>The sensor's last reading.</summary>
		public Vector3 values;
	}

	static Dictionary<Type, Information> sensors = new Dictionary<Type, Information>();

	/// <summary>Host: the device has this sensor, reading values. No type empties the device.</summary>
	public static void Device(Type type, Vector3 values)
	{
		Get(type).available = true;
		Get(type).values = values;
	}

	public static void Device()
	{
		sensors.Clear();
		SensorHelper.current = null;
	}

	/// <summary>What is known of the sensor: available is whether the device has it.</summary>
	public static Information Get(Type type)
	{
		Information info;
		if (!sensors.TryGetValue(type, out info)) sensors[type] = info = new Information();
		return info;
	}

	public static bool Activate(Type type)
	{
		return Get(type).available;
	}

	public static bool Deactivate(Type type)
	{
		return true;
	}

	/// <summary>Azimuth, pitch and roll in degrees.</summary>
	public static Vector3 GetOrientation() { return Get(Type.Orientation).values; }

	public static Vector3 linearAcceleration { get { return Get(Type.LinearAcceleration).values; } }
}

public enum RotationFallbackType
{
	RotationQuaternion,
	OrientationAndAcceleration,
	MagneticField
}

public static class SensorHelper
{
	internal static RotationFallbackType? current;

	static Sensor.Type[] Needs(RotationFallbackType type)
	{
		if (type == RotationFallbackType.RotationQuaternion) return new Sensor.Type[] { Sensor.Type.RotationVector };
		if (type == RotationFallbackType.OrientationAndAcceleration) return new Sensor.Type[] { Sensor.Type.Orientation, Sensor.Type.Accelerometer };
		return new Sensor.Type[] { Sensor.Type.MagneticField, Sensor.Type.Accelerometer };
	}

	/// <summary>Picks the first rotation source whose sensors the device has.</summary>
	public static void ActivateRotation()
	{
		foreach (RotationFallbackType type in new RotationFallbackType[] {
			RotationFallbackType.RotationQuaternion, RotationFallbackType.OrientationAndAcceleration, RotationFallbackType.MagneticField })
		{
			if (TryForceRotationFallback(type)) return;
		}
	}

	/// <summary>Makes type the source of rotation, where the device has the sensors it needs.</summary>
	public static bool TryForceRotationFallback(RotationFallbackType type)
	{
		foreach (Sensor.Type needed in Needs(type)) if (!Sensor.Get(needed).available) return false;
		foreach (Sensor.Type needed in Needs(type)) Sensor.Activate(needed);
		current = type;
		return true;
	}

	/// <summary>The device's rotation from the current source's readings.</summary>
	public static Quaternion rotation
	{
		get
		{
			if (current == RotationFallbackType.RotationQuaternion)
			{
				Vector3 v = Sensor.Get(Sensor.Type.RotationVector).values;
				return new Quaternion(v.x, v.y, v.z, Mathf.Sqrt(Mathf.Max(0, 1 - v.sqrMagnitude)));
			}
			if (current == RotationFallbackType.OrientationAndAcceleration)
			{
				Vector3 o = Sensor.GetOrientation();
				return Quaternion.Euler(o.y, o.x, o.z);
			}
			if (current == RotationFallbackType.MagneticField)
			{
				Vector3 m = Sensor.Get(Sensor.Type.MagneticField).values;
				return Quaternion.Euler(0, Mathf.Atan2(m.x, m.z) * Mathf.Rad2Deg, 0);
			}
			return Quaternion.identity;
		}
	}
}
