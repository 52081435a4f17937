/*
 * Feeds touches and mouse state through Host to the input components and checks the messages,
 * movements and queries that result. The constructor creates the main camera before each test
 * builds its scene, and At builds a Touch at a screen point in a given phase.
 */
using UnityEngine;
using Xunit;

public class InputTests : Scene
{
	public InputTests()
	{
		MainCamera();
	}

	static Touch At(float x, float y, TouchPhase phase)
	{
		Touch t = new Touch();
		t.position = new Vector2(x, y);
		t.phase = phase;
		return t;
	}

	[Fact]
	public void TouchSensorSendsTouchHoldAndRelease()
	{
		new GameObject("sensor").AddComponent<TouchSensor>();
		GameObject button = Clickable("reload", 2);
		Receiver r = button.AddComponent<Receiver>();
		button.AddComponent<ButtonReload>();
		// A press held for two frames and then lifted sends, in order, OnTouch, OnTouchDown and
		// OnReleaseTouch to the object under it. ButtonReload logs a line ending in the button's
		// name.
		Host.touches = new[] { At(500, 300, TouchPhase.Began) };
		Host.Frame();
		Host.Frame();
		Host.touches = new Touch[0];
		Host.Frame();
		Assert.Equal(new[] { "OnTouch", "OnTouchDown", "OnReleaseTouch" }, r.got);
		Assert.Contains("0.02reload", Host.Logs);

		// The mouse counts only in the editor.
		Host.mousePosition = new Vector3(500, 300, 0);
		Host.mouseButtons[0] = true;
		Host.Frame();
		Assert.Equal(3, r.got.Count);
	}

	[Fact]
	public void MoveToPointFollowsAOneFingerDrag()
	{
		GameObject ground = Make("ground", new Vector3(0, 0, 10));
		ground.AddComponent<BoxCollider>().size = new Vector3(100, 100, 1);
		GameObject view = new GameObject("view");
		view.AddComponent<MoveToPoint>();
		Host.touches = new[] { At(400, 300, TouchPhase.Began) };
		Host.Frame();
		Assert.Equal(Vector3.zero, view.transform.position);
		// Only the Moved touch shifts the view. It moves opposite to the ground point under (500,
		// 300), where that ray has gone 9.5 along z, the ground's near face; the Began and Ended
		// touches leave the view where it is.
		Host.touches = new[] { At(500, 300, TouchPhase.Moved) };
		Host.Frame();
		Ray ray = Camera.main.ScreenPointToRay(new Vector3(500, 300, 0));
		float x = ray.GetPoint((9.5f) / ray.direction.z).x;
		Assert.Equal(-x, view.transform.position.x, 3);
		Host.touches = new[] { At(600, 300, TouchPhase.Ended) };
		Host.Frame();
		Assert.Equal(-x, view.transform.position.x, 3);
	}

	[Fact]
	public void ZMouseTellsClicksDoubleClicksAndThePoint()
	{
		new GameObject("mouse").AddComponent<zMouse>();
		GameObject target = Clickable("target", 2);
		Host.Frame();
		// Asked between frames, while the press is new.
		Host.mousePosition = new Vector3(500, 300, 0);
		Host.mouseButtons[0] = true;
		Assert.True(zMouse.isClick(target));
		Assert.False(zMouse.isDoubleClick(target));
		Assert.Equal(9.5f, zMouse.get3DMousePosition().z, 3);
		Host.mouseButtons[0] = false;
		// A new press 0.2 s after the last counts as a double click. One 0.5 s later does not, and
		// at (300, 300) the press misses target.
		Host.Run(0.2f);
		Host.mouseButtons[0] = true;
		Assert.True(zMouse.isDoubleClick(target));
		Host.mouseButtons[0] = false;
		Host.Run(0.5f);
		Host.mouseButtons[0] = true;
		Assert.False(zMouse.isDoubleClick(target));
		Host.mousePosition = new Vector3(300, 300, 0);
		Assert.False(zMouse.isClick(target));
	}
}
