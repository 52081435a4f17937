/*
 * Checks the movement, placement and lifetime components, one scene per test. Objects are built
 * with their fields set, and one frame lets them take up their start state. The test then disturbs
 * some of them and, after a timed run, compares positions, angles and scales and whether objects
 * still exist. Laser and screen placement are checked against a box collider whose near face the
 * rays hit.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class BehaviourTests : Scene
{
	[Fact]
	public void ObjectsTurnSwingFollowAndPin()
	{
		Transform rotate = new GameObject("rotate").AddComponent<Rotate>().transform;
		rotate.GetComponent<Rotate>().v = new Vector3(0, 90, 0);
		Transform rotation = new GameObject("rotation").AddComponent<Rotation>().transform;
		Transform aid = new GameObject("aid").AddComponent<FirstAid>().transform;
		GameObject swinging = new GameObject("swinging");
		zSine sine = new GameObject("sine").AddComponent<zSine>();
		// The swing is read on the parent, swinging, not on the sine object. With period 1, the
		// test expects z = 2.5·sin(0.98) ≈ 2.08 after the 0.98 s run.
		sine.transform.parent = swinging.transform;
		sine.period = 1;
		Transform target = Make("target", new Vector3(1, 2, 3)).transform;
		target.rotation = Quaternion.Euler(0, 45, 0);
		Transform follow = new GameObject("follow").AddComponent<FollowIT>().transform;
		follow.GetComponent<FollowIT>().target = target;
		Transform copy = new GameObject("copy").AddComponent<Copyposition>().transform;
		copy.GetComponent<Copyposition>().target = target;
		Transform pinned = Make("pinned", new Vector3(4, 0, 0)).AddComponent<FixedPosition>().transform;
		Transform fixedAnim = Make("fixedAnim", new Vector3(0, 4, 0)).AddComponent<FixedAnimation>().transform;
		Transform looker = Make("looker", new Vector3(1, 5, 0)).AddComponent<LookAtObject>().transform;
		looker.GetComponent<LookAtObject>().target = target;
		MainCamera().transform.position = new Vector3(0, 9, 10);
		Transform billboard = new GameObject("billboard").AddComponent<LookAtCameraBehaviour>().transform;
		DampenCameraMovement damp = new GameObject("damp").AddComponent<DampenCameraMovement>();
		damp.target = target;
		damp.lookAt = target;
		Host.Frame();
		// These are moved and shrunk after the first frame. The asserts expect pinned back at (4,
		// 0, 0) and fixedAnim at (0, 4, 0) with scale 1, the values they had when that frame ran.
		pinned.position = fixedAnim.localPosition = Vector3.zero;
		fixedAnim.localScale = Vector3.zero;
		Host.Run(0.98f);
		// After the 0.98 s run, Rotate with v (0, 90, 0) is expected at a yaw of 90. Rotation and
		// FirstAid, left at their defaults, are expected at 5 degrees about z and about y.
		Assert.Equal(90, rotate.eulerAngles.y, 1);
		Assert.Equal(5, rotation.eulerAngles.z, 1);
		Assert.Equal(5, aid.eulerAngles.y, 1);
		Assert.Equal(Mathf.Sin(0.98f) * 2.5f, swinging.transform.position.z, 2);
		Assert.Equal(target.position, follow.position);
		Assert.Equal(target.position, copy.position);
		Assert.Equal(45, copy.eulerAngles.y, 1);
		Assert.Equal(new Vector3(4, 0, 0), pinned.position);
		Assert.Equal(new Vector3(0, 4, 0), fixedAnim.position);
		Assert.Equal(Vector3.one, fixedAnim.localScale);
		Assert.Equal((target.position - looker.position).normalized, looker.forward);
		Assert.Equal(new Vector3(0, 0, 1), billboard.forward);
		// Damping leaves a gap: target (1, 2, 3) is about 3.74 from the origin, so damp must end
		// within about 0.75 of it.
		Assert.True(Vector3.Distance(damp.transform.position, target.position) < 0.2f * target.position.magnitude);
		// Once the target is destroyed, FollowIT's object is gone one run later.
		Object.Destroy(target.gameObject);
		Host.Run(0.1f);
		Assert.False(follow);
	}

	[Fact]
	public void LaserAndScreenPositionFindTheirSurfaces()
	{
		Camera cam = MainCamera();
		// The box is 1 deep around z 10, so rays travelling along +z from the origin stop at its
		// near face, z 9.5.
		GameObject wall = Make("wall", new Vector3(0, 0, 10));
		wall.AddComponent<BoxCollider>().size = new Vector3(40, 40, 1);
		Transform gun = new GameObject("gun").transform;
		LineRenderer line = new GameObject("laser").AddComponent<LineRenderer>();
		LaserPointer laser = line.gameObject.AddComponent<LaserPointer>();
		laser.gun = gun;
		laser.start = gun;
		ScreenPosition sp = new GameObject("pinned").AddComponent<ScreenPosition>();
		sp.cam = cam;
		sp.wall = wall.collider;
		sp.position = new Vector2(50, 50);
		Host.Frame();
		// The laser object moves to the hit point and turns its forward to (0, 0, −1), back toward
		// the gun; point 1 of the line is that same hit.
		Assert.Equal(new Vector3(0, 0, 9.5f), line.transform.position);
		Assert.Equal(new Vector3(0, 0, 9.5f), line.GetPosition(1));
		Assert.Equal(new Vector3(0, 0, -1), line.transform.forward);
		Assert.Equal(new Vector3(0, 0, 9.5f), sp.transform.position);
		gun.rotation = Quaternion.Euler(0, 180, 0);
		Host.Frame();
		// Turned to face −z, the gun hits nothing, and the line's far end is expected 300 units
		// out.
		Assert.Equal(-300, line.GetPosition(1).z, 3);
	}

	[Fact]
	public void ObjectsArePlacedCreatedAndRemoved()
	{
		// Copies come back named with (Clone), as Unity's Instantiate names them, which is how the
		// asserts find them.
		GameObject house = Host.Prefab(new GameObject("house"));
		CreateHouses houses = new GameObject("houses").AddComponent<CreateHouses>();
		houses.housePrefab = house.transform;
		houses.count = 5;
		Transform spawner = new GameObject("spawner").AddComponent<RandomSpawnerPosition>().transform;
		GameObject prefab = Host.Prefab(Make("prefab", new Vector3(7, 0, 0)));
		new GameObject("simple").AddComponent<SimpleSpawn>().prefab = prefab;
		new GameObject("auto").AddComponent<AutoDestroy>().time = 1;
		GameObject parent = new GameObject("parent");
		GameObject loose = new GameObject("loose");
		loose.transform.parent = parent.transform;
		loose.AddComponent<DisconectParent>();
		GameObject character = new GameObject("character");
		GameObject shadow = new GameObject("shadow");
		shadow.AddComponent<CharacterShadow>();
		shadow.transform.parent = character.transform;
		character.AddComponent<DiconectShadow>();
		GameObject ragdoll = new GameObject("ragdoll");
		GameObject bone = new GameObject("bone");
		bone.transform.parent = ragdoll.transform;
		bone.AddComponent<Rigidbody>();
		GameObject boxed = new GameObject("boxed");
		boxed.transform.parent = ragdoll.transform;
		boxed.AddComponent<Rigidbody>();
		boxed.AddComponent<BoxCollider>();
		ragdoll.AddComponent<AddColliderRagdoll>();
		LostHead lost = new GameObject("lost").AddComponent<LostHead>();
		lost.head = new GameObject("head").transform;
		lost.lostHead();
		Host.Frame();
		Transform[] made = Host.All().Where(o => o.name == "house(Clone)").Select(o => o.transform).ToArray();
		Assert.Equal(5, made.Length);
		// Each house lies within 10 of the origin on x and z, with a width scale of at least 1 and
		// a height scale of at least 0.2.
		Assert.All(made, t => Assert.True(Mathf.Abs(t.position.x) <= 10 && Mathf.Abs(t.position.z) <= 10 && t.localScale.x >= 1 && t.localScale.y >= 0.2f));
		Assert.Equal(50, spawner.position.magnitude, 3);
		Assert.Equal(new Vector3(7, 0, 0), Host.All().Single(o => o.name == "prefab(Clone)").transform.position);
		Assert.Null(loose.transform.parent);
		Assert.Null(shadow.transform.parent);
		// A Rigidbody with no collider gets a BoxCollider of size 0.01. One that already has a
		// collider keeps its own, still at size 1.
		Assert.Equal(new Vector3(0.01f, 0.01f, 0.01f), bone.GetComponent<BoxCollider>().size);
		Assert.Equal(Vector3.one, boxed.GetComponent<BoxCollider>().size);
		Assert.Equal(Vector3.zero, lost.head.localScale);
		Host.Run(1);
		// AutoDestroy with time 1 is gone after a 1 s run.
		Assert.DoesNotContain(Host.All(), o => o.name == "auto");
		// Detached objects live on for a while: loose is gone 8 s after the first frame while the
		// shadow still exists, and the shadow is gone by 10 s.
		Host.Run(7);
		Assert.False(loose);
		Assert.True(shadow);
		Host.Run(2);
		Assert.False(shadow);
	}
}
