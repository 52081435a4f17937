using UnityEngine;
using Xunit;

// The engine stand-in holds one scene: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty scene, as the engine does at a level's load.
/// </summary>
public abstract class Scene : System.IDisposable
{
	/// <summary>A message that threw, or an error that the test did not look for, fails the test.</summary>
	public void Dispose()
	{
		Assert.Empty(Host.Errors);
	}

	protected Scene()
	{
		Host.Reset();
		Sensor.Device();
	}

	protected GameObject msg;

	/// <summary>Level 1 holds SensorVerification with its msg object.</summary>
	protected void LoadCheck()
	{
		Host.SceneLoader = level =>
		{
			if (!level.Equals(1)) return;
			msg = new GameObject("msg");
			new GameObject("check").AddComponent<SensorVerification>().msg = msg;
		};
		Application.LoadLevel(1);
		Host.Frame();
	}

	protected static GameObject Make(string name, Vector3 position)
	{
		GameObject go = new GameObject(name);
		go.transform.position = position;
		return go;
	}

	/// <summary>A camera at the origin looking along z, tagged MainCamera.</summary>
	protected static Camera MainCamera()
	{
		GameObject cam = new GameObject("Main Camera");
		cam.tag = "MainCamera";
		return cam.AddComponent<Camera>();
	}

	/// <summary>An object with a 2 x 2 box 10 ahead of the main camera; x 300 or 500 of the screen lands on x -2 or 2.</summary>
	protected static GameObject Clickable(string name, float x)
	{
		GameObject go = Make(name, new Vector3(x, 0, 10));
		go.AddComponent<BoxCollider>().size = new Vector3(2, 2, 1);
		return go;
	}
}
