/*
 * Plays the target-shooting game on the faked engine: zclonagem's layout, WaveManager timing,
 * thrown balls, bullets against the player, and the score, end and reset boards. The constructor
 * builds the ScoreManager that every test reads, with a hidden gameOver and one player, and first
 * clears Target's static hits and targets. The helpers build targets, waves and shots from plain
 * objects. The pontos, blood and sparks objects are made as prefabs so their clones can be found
 * by name.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class WaveGameTests : Scene
{
	ScoreManager score;
	GameObject gameOver;

	public WaveGameTests()
	{
		Target.ResetHitsAndTargets();
		GameObject board = new GameObject("score");
		score = board.AddComponent<ScoreManager>();
		score.texto = new GameObject("points").AddComponent<TextMesh>();
		score.textoVida = new GameObject("lives").AddComponent<TextMesh>();
		gameOver = new GameObject("gameOver");
		gameOver.AddComponent<AudioSource>();
		gameOver.active = false;
		score.gameOver = gameOver;
		score.players = new[] { new GameObject("player") };
	}

	/// <summary>
	/// Find and Child return the first match among all live objects; First throws if there is none.
	/// </summary>
	static GameObject Find(string name) { return Host.All().First(o => o.name == name); }

	static Transform Child(Transform parent) { return Host.All().First(o => o.transform.parent == parent).transform; }

	static Target MakeTarget(string name, Vector3 at, Transform parent)
	{
		GameObject go = Make(name, at);
		go.transform.parent = parent;
		go.AddComponent<BoxCollider>();
		go.AddComponent<MeshRenderer>();
		go.AddComponent<Rigidbody>().useGravity = false;
		Target t = go.AddComponent<Target>();
		// The pontos prefab, with a TextMesh and Points, is what a later test finds showing the
		// points of a hit.
		GameObject pontos = Host.Prefab(new GameObject("pontos"));
		pontos.AddComponent<TextMesh>();
		pontos.AddComponent<Points>();
		t.pontos = pontos;
		return t;
	}

	/// <summary>A ball flying along z at 10 a second.</summary>
	static void Ball(Vector3 at)
	{
		GameObject ball = Make("ball", at);
		ball.AddComponent<BoxCollider>();
		ball.AddComponent<SmartBullet>();
		ball.AddComponent<Rigidbody>().velocity = new Vector3(0, 0, 10);
	}

	[Fact]
	public void ZclonagemBuildsTheInactiveLayout()
	{
		// zclonagem is expected to build an inactive clone holding 47 Wave components, with the
		// fourth wave timed at 4. The first target is worth 10, moves right and has no gravity,
		// and the fifth wave's target runs on a sine of speed 2 and range 5. Time is stopped.
		GameObject prefab = Host.Prefab(new GameObject("target"));
		prefab.AddComponent<Target>();
		prefab.AddComponent<BoxCollider>();
		prefab.AddComponent<MeshRenderer>();
		new GameObject("builder").AddComponent<zclonagem>().target = prefab;
		Host.Frame();
		GameObject clone = Find("clone");
		Wave[] waves = clone.GetComponents<Wave>();
		Assert.False(clone.active);
		Assert.Equal(47, waves.Length);
		Assert.Equal("Wave1", waves[0].wave.name);
		Assert.Equal(4, waves[3].time);
		Target first = Child(waves[0].wave).GetComponent<Target>();
		Assert.Equal(10, first.score);
		Assert.Equal(Vector3.right, first.direction);
		Assert.False(first.rigidbody.useGravity);
		Assert.False(first.gameObject.active);
		SineMove sine = Child(waves[4].wave).GetComponent<SineMove>();
		Assert.Equal(2, sine.speed);
		Assert.Equal(5, sine.range);
		Assert.Equal(0, Time.timeScale);
	}

	/// <summary>A WaveManager over two groups of one target each, the second wave timed as given.</summary>
	static GameObject[] Waves(float duration, float secondTime)
	{
		GameObject manager = new GameObject("waves");
		// Wave i starts at i times secondTime, so the first starts at 0. Each group starts
		// inactive with one target at x equal to i, 5 ahead, on a sine of range 2.
		GameObject[] groups = new GameObject[2];
		for (int i = 0; i < 2; i++)
		{
			Wave w = manager.AddComponent<Wave>();
			groups[i] = new GameObject("Wave" + (i + 1));
			w.wave = groups[i].transform;
			w.time = i * secondTime;
			Target t = MakeTarget("t" + i, new Vector3(i, 0, 5), w.wave);
			t.duration = duration;
			t.gameObject.AddComponent<SineMove>().range = 2;
			groups[i].SetActiveRecursively(false);
		}
		manager.AddComponent<WaveManager>();
		return groups;
	}

	[Fact]
	public void WavesShowInTurnAndEndInGameOver()
	{
		// Targets last 1 s and the second wave is timed at 0. By 2.02 s the first group shows with
		// its target still hidden, and then the target appears and moves. Its timeout costs one of
		// 5 lives and empties the group. The second group follows, and its timeout leaves 3 lives
		// and shows gameOver with its sound.
		GameObject[] groups = Waves(1, 0);
		Host.Run(2.02f);
		Assert.True(groups[0].active);
		Assert.False(groups[1].active);
		Assert.False(Child(groups[0].transform).renderer.enabled);
		Host.Run(0.6f);
		Assert.True(Child(groups[0].transform).renderer.enabled);
		Assert.NotEqual(0, Child(groups[0].transform).position.x);
		Host.Run(1);
		Assert.Equal(4, score.life);
		Assert.Equal(0, groups[0].transform.childCount);
		Host.Run(0.5f);
		Assert.True(groups[1].active);
		Host.Run(3);
		Assert.Equal(3, score.life);
		Assert.True(gameOver.active);
		Assert.True(gameOver.audio.isPlaying);
	}

	[Fact]
	public void AWaveWithAPositiveTimeStartsEarly()
	{
		// With the second wave at 1 and targets lasting 10 s, the second group is active by 3.1 s
		// while the first target still stands.
		GameObject[] groups = Waves(10, 1);
		Host.Run(3.1f);
		Assert.True(groups[0].transform.childCount > 0);
		Assert.True(groups[1].active);
	}

	[Fact]
	public void AThrownBallScoresOnATarget()
	{
		GameObject ball = Host.Prefab(new GameObject("ball"));
		ball.AddComponent<Rigidbody>();
		ball.AddComponent<BoxCollider>().size = new Vector3(0.2f, 0.2f, 0.2f);
		ball.AddComponent<SmartBullet>();
		GameObject hand = new GameObject("hand");
		hand.AddComponent<AudioSource>();
		PlayerHand player = hand.AddComponent<PlayerHand>();
		player.bolas = new GameObject[0];
		player.bola = ball;
		player.playerID = 2;
		player.target = new GameObject("tracked").transform;
		// Shoulder and wrist start 0.2 apart along z. Moving the wrist to 0.5 in the next frame
		// throws one ball with playerID 2, moving faster than 10 along z.
		player.ombro = Make("shoulder", new Vector3(0, 1, 0)).transform;
		player.pulso = Make("wrist", new Vector3(0, 1, 0.2f)).transform;
		Target target = MakeTarget("target", new Vector3(0, 1, 2), null);
		target.score = 30;
		GameObject alvos = new GameObject("alvos");
		alvos.active = false;
		target.alvos = alvos;
		Host.Frame();
		player.pulso.position = new Vector3(0, 1, 0.5f);
		Host.Frame();
		SmartBullet thrown = Object.FindObjectsOfType(typeof(SmartBullet)).Cast<SmartBullet>().Single();
		Assert.Equal(2, thrown.playerID);
		Assert.True(thrown.rigidbody.velocity.z > 10);
		// Within 0.3 s the ball hits the target 2 ahead. That gives one hit, 30 points and a
		// Points clone showing 30, shows alvos and destroys the target.
		Host.Run(0.3f);
		Assert.Equal(1, Target.getHists());
		Assert.Equal(30, score.score);
		Assert.Equal("30", Object.FindObjectsOfType(typeof(Points)).Cast<Points>().Single().GetComponent<TextMesh>().text);
		Assert.True(alvos.active);
		Assert.False(target);

		// Drawing the wrist back and pushing it forward again throws a second ball.
		player.pulso.position = new Vector3(0, 1, 0.2f);
		Host.Frame();
		player.pulso.position = new Vector3(0, 1, 0.5f);
		Host.Frame();
		Assert.Equal(2, Object.FindObjectsOfType(typeof(SmartBullet)).Length);
	}

	[Fact]
	public void AStartTargetStartsItsWaveManager()
	{
		// A ball at z 3 flying at 10 reaches the start target at z 5 within 0.2 s. The hit plays
		// the music, shows cozinha and destroys the whole panel, and the disabled WaveManager
		// shows Wave1 within 2 s more.
		GameObject panel = new GameObject("panel");
		Target start = MakeTarget("start", new Vector3(0, 0, 5), panel.transform);
		start.music = panel.AddComponent<AudioSource>();
		start.cozinha = new GameObject("cozinha");
		start.cozinha.active = false;
		GameObject manager = new GameObject("manager");
		Wave wave = manager.AddComponent<Wave>();
		wave.wave = new GameObject("Wave1").transform;
		wave.wave.gameObject.active = false;
		start.wm = manager.AddComponent<WaveManager>();
		start.wm.enabled = false;
		start.wm.Waves = new[] { wave };
		Ball(new Vector3(0, 0, 3));
		Host.Run(0.2f);
		Assert.True(start.music.isPlaying);
		Assert.True(start.cozinha.active);
		Assert.False(panel);
		Host.Run(2);
		Assert.True(wave.wave.gameObject.active);
	}

	[Fact]
	public void PartsScoreTripleAndTargetsWithoutScoreCostNoLife()
	{
		// The part is made under a body worth 20, and after a frame it is worth three times that,
		// 60, and joined by a FixedJoint. Once the body's score is set back to 0, its 0.5 s
		// timeout leaves all 5 lives.
		Target body = MakeTarget("body", new Vector3(0, 0, 5), null);
		body.score = 0;
		body.duration = 0.5f;
		Target part = MakeTarget("part", new Vector3(0, 1, 5), body.transform);
		body.score = 20;
		Host.Frame();
		Assert.Equal(60, part.score);
		Assert.NotNull(part.GetComponent<FixedJoint>());
		body.score = 0;
		Host.Run(1.2f);
		Assert.Equal(5, score.life);
		// 5 minus 9 would be -4, but life stops at 0 and gameOver shows.
		score.addLife(-9);
		Assert.Equal(0, score.life);
		Assert.True(gameOver.active);
	}

	[Fact]
	public void AHitTargetNeverTimesOutAndAHitPartSoundsSevenTimesThenGoes()
	{
		// Balls starting at z 3 hit both targets at z 5 before their 0.3 s timeout, so no life is
		// lost. The late target is destroyed, while the hit part hides its renderer and sounds
		// once; by 5.7 s it has sounded 7 times and is gone.
		Target late = MakeTarget("late", new Vector3(3, 0, 5), null);
		late.duration = 0.3f;
		Target body = MakeTarget("body", new Vector3(0, 0, 5), null);
		body.duration = 0.3f;
		Target part = MakeTarget("part", new Vector3(0, 1.5f, 5), body.transform);
		AudioSource sound = part.gameObject.AddComponent<AudioSource>();
		Ball(new Vector3(3, 0, 3));
		Ball(new Vector3(0, 1.5f, 3));
		Host.Run(1.2f);
		Assert.Equal(2, Target.getHists());
		Assert.Equal(5, score.life);
		Assert.False(late);
		Assert.Single(sound.played);
		Assert.False(part.renderer.enabled);
		Host.Run(4.5f);
		Assert.Equal(7, sound.played.Count);
		Assert.False(part);
	}

	[Fact]
	public void TheEndBoardsShowTheResults()
	{
		// EndGame, PlacaPontos and WaveTitle fill their texts in the first frame: 3 hits, score
		// 70, 40 from the board's parent target, and LEVEL 1. The end sound plays and Waves is
		// destroyed.
		Target.hits = 3;
		score.addScore(70);
		GameObject end = new GameObject("end");
		end.AddComponent<AudioSource>();
		EndGame e = end.AddComponent<EndGame>();
		e.hits = new GameObject("hits").AddComponent<TextMesh>();
		e.score = new GameObject("score").AddComponent<TextMesh>();
		e.Waves = new GameObject("Waves");
		MakeTarget("placa", new Vector3(0, 0, 5), null).score = 40;
		GameObject placa = new GameObject("board");
		placa.transform.parent = Find("placa").transform;
		placa.AddComponent<TextMesh>();
		placa.AddComponent<PlacaPontos>();
		GameObject title = new GameObject("title");
		title.AddComponent<GUIText>();
		title.AddComponent<WaveTitle>();
		new GameObject("reset").AddComponent<ResetWave>();
		Host.Frame();
		Assert.Equal("Hits    : 3/1", e.hits.text);
		Assert.Equal("Score:   : 70", e.score.text);
		Assert.Equal("40", placa.GetComponent<TextMesh>().text);
		Assert.Equal("LEVEL 1", title.guiText.text);
		Assert.True(end.audio.isPlaying);
		Assert.False(e.Waves);
		// The title is gone by 4.1 s. ResetWave then loads level 0 within another second, and the
		// swapped loader leaves only the reloaded object, since a load empties the scene.
		Host.Run(4.1f);
		Assert.False(title);
		Host.SceneLoader = level => { new GameObject("reloaded"); };
		Host.Run(1);
		Assert.Equal(0, Host.Level);
		Assert.Equal("reloaded", Host.All().Single().name);
		// With WaveTitle.count set to 13, a new title loads level 1 in its first frame.
		WaveTitle.count = 13;
		new GameObject("last").AddComponent<GUIText>().gameObject.AddComponent<WaveTitle>();
		Host.Frame();
		Assert.Equal(1, Host.Level);
	}

	[Fact]
	public void ResetHitsShowsTheNewLevelWithCountsReset()
	{
		// ResetHits still shows the results at 4.9 s. By 5.1 s it shows the new level, with hits,
		// the score and its text reset to 0, and 5 s after that it deactivates itself.
		Target.hits = 3;
		score.addScore(70);
		ResetHits reset = new GameObject("reset").AddComponent<ResetHits>();
		reset.results = new GameObject("results").transform;
		reset.newLevel = new GameObject("new").transform;
		Host.Run(4.9f);
		Assert.True(reset.results.gameObject.active);
		Assert.False(reset.newLevel.gameObject.active);
		Host.Run(0.2f);
		Assert.True(reset.newLevel.gameObject.active);
		Assert.Equal(0, Target.getHists());
		Assert.Equal(0, ScoreManager.getScore());
		Assert.Equal("0", score.texto.text);
		Host.Run(5);
		Assert.False(reset.gameObject.active);
	}

	[Fact]
	public void ABulletCostsALifeOnTheBodyAndIsBlockedByTheShield()
	{
		// The player's object is the one that gets hit. While it is tagged PlayerBody, a hit costs
		// one life, destroys the bullet and leaves one blood clone, which is gone within a second.
		GameObject player = score.players[0];
		player.tag = "PlayerBody";
		player.AddComponent<BoxCollider>();
		Bullet bullet = Shot(new Vector3(0, 0, 10));
		Host.Run(2.5f);
		Assert.Equal(4, score.life);
		Assert.False(bullet);
		Assert.Single(Host.All(), o => o.name == "blood(Clone)");
		Host.Run(1);
		Assert.DoesNotContain(Host.All(), o => o.name == "blood(Clone)");

		// Tagged Escudo and given a source, the player loses nothing from the same shot. It plays
		// blockSound once and leaves one sparks clone.
		player.tag = "Escudo";
		player.AddComponent<AudioSource>();
		bullet = Shot(new Vector3(0, 0, 10));
		Host.Run(2.5f);
		Assert.Equal(4, score.life);
		Assert.Equal(new[] { bullet.blockSound }, player.audio.played);
		Assert.Single(Host.All(), o => o.name == "sparks(Clone)");

		// Without the player's collider nothing is hit: the bullet plays its own sound by 2.6 s
		// and is gone 2 s later.
		Object.Destroy(player.collider);
		bullet = Shot(new Vector3(0, 0, 10));
		Host.Run(2.6f);
		Assert.True(bullet.audio.isPlaying);
		Host.Run(2);
		Assert.False(bullet);
	}

	Bullet Shot(Vector3 at)
	{
		GameObject go = Make("bullet", at);
		go.AddComponent<Rigidbody>().useGravity = false;
		go.AddComponent<BoxCollider>().size = new Vector3(0.1f, 0.1f, 0.1f);
		go.AddComponent<AudioSource>();
		Bullet b = go.AddComponent<Bullet>();
		// blood and sparks are prefabs, so their copies show up with (Clone) added to the name.
		b.blood = Host.Prefab(new GameObject("blood"));
		b.sparks = Host.Prefab(new GameObject("sparks"));
		b.blockSound = new AudioClip();
		return b;
	}
}
