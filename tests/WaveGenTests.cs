/*
 * Tests a wave generator, its random distribution helpers, a random enemy builder, a player
 * respawner, pooled projectiles and ship movement inside a simulated Unity host. The shared Wave
 * helper does the full run: it resets the host, seeds Unity's random, builds two enemy prefabs,
 * configures a spawner and runs one frame. It then checks the logged steps, the cursor lock, the
 * per-type floors, and every spawned enemy's position and attributes. It returns the generator so
 * callers can add their own assertions. Tests that expect logged errors count them and then clear
 * Host.Errors.
 */
using System.Linq;
using PathologicalGames;
using UnityEngine;
using Xunit;

public class WaveGenTests : Scene
{
	/// <summary>
	/// Builds a Range from two bounds; R(1, 3) gives min 1 and max 3.
	/// </summary>
	static Range R(float min, float max) { Range r = new Range(); r.min = min; r.max = max; return r; }

	/// <summary>
	/// Wraps a two-key linear curve running from start at time 0 to end at time 1, so Curve(1, 1)
	/// is flat.
	/// </summary>
	static DistributionCurve Curve(float start, float end)
	{
		DistributionCurve c = new DistributionCurve();
		c.curve = new AnimationCurve(new Keyframe(0, start), new Keyframe(1, end));
		return c;
	}

	LDS_Gen Wave(int seed, params DistributionCurve[] curves)
	{
		// The first test calls Wave twice. Without this reset, the FindObjectsOfType count below
		// would also include the first wave's enemies.
		Host.Reset();
		Random.seed = seed;
		GameObject[] prefabs = new GameObject[2];
		for (int i = 0; i < 2; i++)
		{
			// Both components are needed on every spawned enemy: the loop below reads attributes
			// through CSharp2JS and expects Receiver to point back at it.
			prefabs[i] = Host.Prefab(new GameObject("enemy" + i));
			prefabs[i].AddComponent<CSharp2JS>();
			prefabs[i].AddComponent<Receiver>();
		}
		LDS_Gen gen = Make("spawner", new Vector3(100, 0, 100)).AddComponent<LDS_Gen>();
		// Four ranges, one per attribute, in the same order the loop compares them: speed, hp,
		// damage and ressurect. Each range is 10 to 40, which the final InRange check mirrors.
		gen.attributes_coins = new[] { R(10, 40), R(10, 40), R(10, 40), R(10, 40) };
		gen._total_coins = R(300, 600);
		gen._spawn_points = R(1, 3);
		gen._population_size = R(1, 30);
		gen._total_enemy_types = R(1, 5);
		gen.distributionCurves = curves;
		gen.commons = prefabs;
		// A single frame is enough for the generator to build and spawn the whole wave.
		Host.Frame();

		foreach (string step in new[] { "total coins =", "total spawn points =", "total enemy types =", "coins_by_type[0]=",
			"spawn_point_by_enemy_type[0]=", "enemies_by_type[0]=", "unit_cost_by_type[0]=", "attributes-type0-[0]=" })
			Assert.Contains(Host.Logs, l => l.StartsWith(step));
		Assert.True(Screen.lockCursor);
		Assert.False(Screen.showCursor);
		Assert.All(gen.coins_by_type, c => Assert.True(c >= gen.oneEnemyCost));
		Assert.All(gen.enemies_by_type, n => Assert.True(n >= 1));
		CSharp2JS[] enemies = Object.FindObjectsOfType(typeof(CSharp2JS)).Cast<CSharp2JS>().ToArray();
		Assert.Equal(gen.enemies_by_type.Sum(), enemies.Length);
		foreach (CSharp2JS e in enemies)
		{
			Vector3 d = e.transform.position - gen.transform.position;
			// Each enemy must lie at least 10 units from the spawner on both x and z, not merely
			// in overall distance.
			Assert.True(Mathf.Abs(d.x) >= 10 && Mathf.Abs(d.z) >= 10);
			Assert.Same(e, e.GetComponent<Receiver>().attributes);
			// The attributes are cast to int and must equal one of the generated per-type rows.
			Assert.Contains(gen.attributes_by_type, a => a.SequenceEqual(new[] { (int)e.speed, (int)e.hp, (int)e.damage, (int)e.ressurect }));
		}
		Assert.All(gen.attributes_by_type.SelectMany(a => a), v => Assert.InRange(v, 10, 40));
		return gen;
	}

	[Fact]
	public void LDS_GenBuildsAWaveWithAnEnemyOfEachType()
	{
		Wave(11, Curve(1, 1), Curve(0.2f, 1));
		// Under seed 1 each type's coins fall below one most expensive enemy's cost; one curve serves.
		LDS_Gen gen = Wave(1, Curve(0.2f, 1));
		Assert.All(gen.coins_by_type, c => Assert.True(c < gen.maxOneEnemyCost));
		// The draws behind each Range fall a third below 0.2, a third from 0.2 to 0.8 and a third above.
		float[] draws = Enumerable.Range(0, 300).Select(i => LDS_Tendentious.getRandom()).ToArray();
		// Each band expects 100 of the 300 draws, and 80 to 120 leaves room for chance.
		Assert.InRange(draws.Count(d => d < 0.2f), 80, 120);
		Assert.InRange(draws.Count(d => d > 0.8f), 80, 120);
	}

	[Fact]
	public void TheSpawnPointCeilingFallsToWhatTheCoinsBuy()
	{
		LDS_Gen gen = new GameObject("gen").AddComponent<LDS_Gen>();
		gen.total_coins = 100;
		gen.oneEnemyCost = 30;
		gen._spawn_points = R(1, 3);
		// The method is private, so reflection calls it directly without a frame, and only the
		// fields set here feed it.
		typeof(LDS_Gen).GetMethod("setTotalSpawnPoints", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(gen, null);
		Assert.Equal(2, gen._spawn_points.max);
		Assert.Equal(gen.total_spawn_points == 1 ? 100 : 85, gen.total_coins);
	}

	[Fact]
	public void GetDistributionKeepsEachSlotWithinItsLimits()
	{
		AnimationCurve flat = Curve(1, 1).curve;
		// The limits are maxima of 2, 5 and 100 with minima of 1, totalling 10. The first two
		// slots can hold at most 7, so the third slot must take at least 3.
		int[] coins = LDS_Tendentious.getDistribution(flat, 3, 10, new float[] { 2, 5, 100 }, new[] { 1, 1, 1 });
		Assert.Equal(10, coins.Sum());
		Assert.InRange(coins[0], 1, 2);
		Assert.InRange(coins[1], 1, 5);
		// The maxima sum to 6, below the total of 10, so every slot is capped at its maximum and
		// the sum stays short of 10.
		Assert.Equal(new[] { 2, 2, 2 }, LDS_Tendentious.getDistribution(flat, 3, 10, new float[] { 2, 2, 2 }, new[] { 1, 1, 1 }));
		// The minima sum to 10, above the total of 6, so each slot is held at its minimum. Across
		// all three calls only one error is expected.
		Assert.Equal(new[] { 5, 5 }, LDS_Tendentious.getDistribution(flat, 2, 6, new float[] { 9, 9 }, new[] { 5, 5 }));
		Assert.Single(Host.Errors);
		Host.Errors.Clear();
	}

	[Fact]
	public void GetEnemyDrawsDigitsThatSumToTheCost()
	{
		RandomEnemy random = new GameObject("random").AddComponent<RandomEnemy>();
		random.atributos = Enumerable.Repeat(new Vector2(2, 9), 5).ToArray();
		int[] enemy = random.getEnemy(30);
		Assert.Equal(30, enemy.Sum());
		Assert.All(enemy, d => Assert.InRange(d, 2, 9));
		// A cost below the minimums is raised to them; drawn off the thread so that a hang fails.
		System.Threading.Tasks.Task<int[]> low = System.Threading.Tasks.Task.Run(() => random.getEnemy(4));
		Assert.True(low.Wait(5000));
		Assert.Equal(new[] { 2, 2, 2, 2, 2 }, low.Result);
		random.atributos = Enumerable.Repeat(new Vector2(0, 5), 5).ToArray();
		// A cost of 30 is more than five maxima of 5 can hold (25), so every digit is capped at 5.
		// This case brings the error count to two.
		Assert.Equal(new[] { 5, 5, 5, 5, 5 }, random.getEnemy(30));
		Assert.Equal(2, Host.Errors.Count);
		Host.Errors.Clear();
	}

	[Fact]
	public void PlayerSpawnerRespawnsWhereThePlayerWasSeen()
	{
		Transform prefab = Host.Prefab(new GameObject("player")).transform;
		PlayerSpawner spawner = new GameObject("spawner").AddComponent<PlayerSpawner>();
		spawner.PlayerPrefab = prefab;
		spawner.Player = Make("player", new Vector3(3, 0, 4)).transform;
		Host.Frame();
		Object.Destroy(spawner.Player.gameObject);
		// At 1.4 seconds after the destroy the player is still absent. After a further 0.2
		// seconds, 1.6 in all, a clone appears at the last seen position.
		Host.Run(1.4f);
		Assert.False(spawner.Player);
		Host.Run(0.2f);
		Assert.Equal("player(Clone)", spawner.Player.name);
		Assert.Equal(new Vector3(3, 0, 4), spawner.Player.position);
	}

	[Fact]
	public void ProjectilesGoBackToThePoolAndAreReused()
	{
		Transform prefab = Host.Prefab(new GameObject("shot")).transform;
		prefab.gameObject.AddComponent<Projectile>();
		Host.Frame();
		Transform shot = SpawnUtility.Spawn(prefab, new Vector3(0, 0, 90), Quaternion.identity);
		Host.Frame();
		// One frame carries the shot from z 90 to 92.8.
		Assert.Equal(92.8f, shot.position.z, 3);
		Host.Run(0.06f);
		Assert.False(shot.gameObject.active);
		// The pool hands back the same deactivated transform and reactivates it.
		Assert.Same(shot, SpawnUtility.Spawn(prefab, Vector3.zero, Quaternion.identity));
		Assert.True(shot.gameObject.active);
	}

	[Fact]
	public void TheShipsAndShotsMoveDownfield()
	{
		Host.Frame();
		Transform enemy = new GameObject("enemy").AddComponent<Enemy>().transform;
		Transform fighter1 = new GameObject("fighter1").AddComponent<Fighter1>().transform;
		Transform fighter2 = new GameObject("fighter2").AddComponent<Fighter2>().transform;
		Transform mother = new GameObject("mother").AddComponent<MotherShip>().transform;
		Transform ufo = new GameObject("ufo").AddComponent<UFO>().transform;
		// A yaw of 90 degrees turns the UFO so its forward travel shows up along x.
		ufo.rotation = Quaternion.Euler(0, 90, 0);
		Transform ufoShot = new GameObject("ufoShot").AddComponent<UFOProjectile>().transform;
		Transform shot3 = new GameObject("shot3").AddComponent<Shot3>().transform;
		// Frames shorter than the one before the spawn move them just as far in a second.
		Host.Run(1, 0.01f);
		Assert.Equal(-8, enemy.position.z, 3);
		Assert.Equal(-3.5f, fighter2.position.z, 3);
		Assert.Equal(-30, mother.position.z, 3);
		Assert.Equal(7, ufo.position.x, 3);
		Assert.Equal(-120, ufoShot.position.z, 3);
		Assert.Equal(-120, shot3.position.z, 3);
		Assert.InRange(shot3.position.x, -6.01f, 5.01f);
		Assert.InRange(Mathf.Abs(fighter1.position.x), 40, 81);
		float z = fighter1.position.z;
		Host.Frame();
		Assert.Equal(z - 1.4f, fighter1.position.z, 3);
	}
}
