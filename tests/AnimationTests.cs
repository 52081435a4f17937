/*
 * Drives the animation and texture components through the scripted host. Each test builds its
 * objects in code, steps time with Host.Frame and Host.Run, and then checks which texture,
 * material value, sprite or transform the components produced. Textures makes images whose names
 * hold a prefix and an index, so a shown frame is known by its name alone. Drawn makes a bare
 * object with a MeshRenderer whose material the components write to. The asserts depend on the
 * setup being done before the first frame and on the sums of run times between checks.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class AnimationTests : Scene
{
	static Texture2D[] Textures(string name, int n)
	{
		// Only the names matter to the asserts: Textures("i", 3) gives i0, i1 and i2, each a 1×1
		// texture.
		return Enumerable.Range(0, n).Select(i => { Texture2D t = new Texture2D(1, 1); t.name = name + i; return t; }).ToArray();
	}

	static Renderer Drawn(string name)
	{
		return new GameObject(name).AddComponent<MeshRenderer>();
	}

	[Fact]
	public void SimpleAnimationPingPongsItsImages()
	{
		Renderer r = Drawn("anim");
		SimpleAnimation a = r.gameObject.AddComponent<SimpleAnimation>();
		a.images = Textures("i", 3);
		a.pingpong = true;
		string shown = "";
		// Each pass steps one frame, records the texture on the renderer, then runs 0.18 s more.
		// The eight reads walk up from i0 to i2, show each end twice at a turn, and come back
		// down.
		for (int i = 0; i < 8; i++)
		{
			Host.Frame();
			shown += r.material.mainTexture.name;
			Host.Run(0.18f);
		}
		Assert.Equal("i0i1i2i2i1i0i0i1", shown);
	}

	[Fact]
	public void TexturesSwapScrollAndTileAsTheyAreTold()
	{
		PlayMonsters monsters = new GameObject("monsters").AddComponent<PlayMonsters>();
		monsters.front = Textures("f", 2);
		monsters.back = Textures("b", 2);
		monsters.left = Textures("l", 2);
		monsters.right = Textures("r", 2);
		monsters.frente = Drawn("frente");
		monsters.tras = Drawn("tras");
		monsters.esquerda = Drawn("esquerda");
		monsters.direita = Drawn("direita");
		AnimeSkybox sky = new GameObject("sky").AddComponent<AnimeSkybox>();
		// At frameRate 10 the front image changes every 0.1 s in the asserts below. After two such
		// steps the test expects s0 again, although front holds three images.
		sky.frameRate = 10;
		sky.skybox = new Material();
		sky.left = Textures("l", 2);
		sky.front = Textures("s", 3);
		Renderer atlas = Drawn("atlas");
		atlas.material.mainTexture = new Texture2D(512, 512);
		AtlasTexture tile = atlas.gameObject.AddComponent<AtlasTexture>();
		tile.tileSize = new Vector2(64, 64);
		// On the 512×512 texture a 64×64 tile is 64/512 = 0.125 of each axis, which is the
		// expected scale. Index (2, 1) gives the offset (2·0.125, 1·0.125) = (0.25, 0.125).
		tile.index = new Vector2(2, 1);
		Renderer scroll = Drawn("scroll");
		scroll.gameObject.AddComponent<ScrollBehaviour>();
		Renderer timed = Drawn("timed");
		timed.gameObject.AddComponent<Timed>().m_fDestruktionSpeed = 1;
		Host.Frame();
		// After the first frame every monster renderer shows image 0 of its direction list; after
		// 0.1 s each has moved to image 1.
		Assert.Equal(new[] { "f0", "b0", "l0", "r0" }, new[] { monsters.frente, monsters.tras, monsters.esquerda, monsters.direita }.Select(m => m.material.mainTexture.name));
		Assert.Equal(new Vector2(0.25f, 0.125f), atlas.material.mainTextureOffset);
		Assert.Equal(new Vector2(0.125f, 0.125f), atlas.material.mainTextureScale);
		Assert.Equal("s0", sky.skybox.GetTexture("_FrontTex").name);
		Host.Run(0.1f);
		Assert.Equal("s1", sky.skybox.GetTexture("_FrontTex").name);
		Assert.Equal(new[] { "f1", "b1", "l1", "r1" }, new[] { monsters.frente, monsters.tras, monsters.esquerda, monsters.direita }.Select(m => m.material.mainTexture.name));
		Host.Run(0.1f);
		Assert.Equal("s0", sky.skybox.GetTexture("_FrontTex").name);
		// The runs since the first frame now add to 0.1 + 0.1 + 0.78 = 0.98 s. At that point the
		// scroll offset and _Amount are both expected at 1 to three decimals; 0.6 s later _Amount
		// has fallen to between 0.07 and 0.11.
		Host.Run(0.78f);
		Assert.Equal(1, scroll.materials[0].GetTextureOffset("_MainTex").x, 3);
		Assert.Equal(1, timed.material.GetFloat("_Amount"), 3);
		Host.Run(0.6f);
		Assert.InRange(timed.material.GetFloat("_Amount"), 0.07f, 0.11f);
	}

	[Fact]
	public void ChangeTexturesPairsImagesAndMaterialsOrLogs()
	{
		Material m = new Material();
		ChangeTextures change = new GameObject("change").AddComponent<ChangeTextures>();
		change.images = Textures("c", 2);
		change.materials = new[] { m };
		// The counts differ, two images for one material, so after a frame the material still has
		// no texture and exactly one error is logged.
		Host.Frame();
		Assert.Null(m.mainTexture);
		Assert.Single(Host.Errors);
		Host.Errors.Clear();
		GameObject other = new GameObject("change");
		// The fields are filled while the object is inactive. The texture is checked right after
		// activation, with no frame run, so the pairing happens on activation: here it puts the
		// one image, c0, onto the one material.
		other.active = false;
		change = other.AddComponent<ChangeTextures>();
		change.images = Textures("c", 1);
		change.materials = new[] { m };
		other.active = true;
		Assert.Equal("c0", m.mainTexture.name);
	}

	[Fact]
	public void Sprite3DShowsTheSequenceWhileItsClipPlays()
	{
		GameObject model = new GameObject("model");
		SkinnedMeshRenderer skin = model.AddComponent<SkinnedMeshRenderer>();
		skin.sharedMesh = new Mesh();
		model.AddComponent<MeshManager>();
		Renderer r = Drawn("sprite");
		// The sprite stands in for the skinned model. While walk plays, which has a sprite
		// sequence, the renderer shows a w image and the model's mesh is taken away. Die, listed
		// in noAnimations, hides the sprite and gives the mesh back.
		Sprite3D s = r.gameObject.AddComponent<Sprite3D>();
		s.model = skin;
		s.anima = model.AddComponent<Animation>();
		s.shadow = Drawn("shadow");
		AnimationClip walk = new AnimationClip(), die = new AnimationClip();
		walk.name = "walk";
		die.name = "die";
		Sprite walking = new Sprite();
		walking.clip = walk;
		walking.sequence = Textures("w", 3);
		s.sprites = new[] { walking };
		s.noAnimations = new[] { die };
		s.anima.Play("walk");
		Host.Run(0.2f);
		Assert.StartsWith("w", r.material.mainTexture.name);
		Assert.Null(skin.sharedMesh);
		s.anima.Play("die");
		Host.Run(0.1f);
		Assert.False(r.enabled);
		Assert.NotNull(skin.sharedMesh);
		// After headShot and one frame, both the component and its shadow test false, which is
		// Unity's truth test for destroyed objects.
		s.headShot();
		Host.Frame();
		Assert.False(s);
		Assert.False(s.shadow);
	}

	[Fact]
	public void Sprite3DAnimationStartsOnTwoAndMirrorsBetweenAimAndBack()
	{
		Renderer r = Drawn("sprite");
		Sprite3DAnimation a = r.gameObject.AddComponent<Sprite3DAnimation>();
		// Five sequences of ten frames are named sequence-frame, so "3-2" is frame 2 of sequence
		// 3.
		a.imgSequences = Enumerable.Range(0, 5).Select(i => new ImgSequence { name = "s" + i, sequence = Textures(i + "-", 10) }).ToArray();
		a.frameRate = 10;
		// With no Play call, the component starts on sequence 2 at its frame 0.
		Host.Run(0.32f);
		Assert.Equal("2-0", r.material.mainTexture.name);
		a.Play(3);
		Host.Run(0.3f);
		Assert.Equal("3-2", r.material.mainTexture.name);
		// Switching from 3 to 4 keeps the place but counts it from the other end of frames 0 to 9:
		// a tenth of a second after 3-2, the test expects 4-7.
		a.Play(4);
		Host.Run(0.1f);
		Assert.Equal("4-7", r.material.mainTexture.name);
		// Back with no aim frame shown starts on the last frame.
		a.Play(0);
		a.Play(4);
		Host.Run(0.1f);
		Assert.Equal("4-9", r.material.mainTexture.name);
	}

	[Fact]
	public void LoadSpritesLoadsTheNumberedShots()
	{
		// Writes an empty PNG numbered 0002 under Resources/Zombies/Femea Marrom. The asserts
		// expect it at index 1 of the walk sequence, named by its resource path without extension.
		// The other two slots are expected null, so none of the three old textures stay.
		string dir = Path.Combine(Application.dataPath, "Resources", "Zombies", "Femea Marrom");
		Directory.CreateDirectory(dir);
		File.WriteAllBytes(Path.Combine(dir, "walk0002shot.png"), new byte[0]);
		GameObject go = new GameObject("zombie");
		Sprite3D s = go.AddComponent<Sprite3D>();
		// Disabled so its own per-frame code does not run; this Sprite3D has no model or Animation
		// set.
		s.enabled = false;
		AnimationClip walk = new AnimationClip();
		walk.name = "walk";
		s.sprites = new[] { new Sprite { clip = walk, sequence = Textures("old", 3) } };
		go.AddComponent<LoadSprites>().load = true;
		Host.Frame();
		Assert.Null(s.sprites[0].sequence[0]);
		Assert.Equal("Zombies/Femea Marrom/walk0002shot", s.sprites[0].sequence[1].name);
		Assert.Null(s.sprites[0].sequence[2]);
		// The load flag is turned off after one pass.
		Assert.False(go.GetComponent<LoadSprites>().load);
	}

	[Fact]
	public void SpriteSheetsAdvanceAndTk2dZombiesFollowThem()
	{
		UpdateSpriteSheets sheets = new GameObject("sheets").AddComponent<UpdateSpriteSheets>();
		// Three collections at 10 fps: 0.14 s is enough for one step, so both zombies are expected
		// on sc[1].
		sheets.sc = Enumerable.Range(0, 3).Select(i => new GameObject("sheet" + i).AddComponent<tk2dSpriteCollectionData>()).ToArray();
		sheets.total = 3;
		sheets.fps = 10;
		new GameObject("player").tag = "Player";
		GameObject body = new GameObject("body");
		Animation meshAnim = body.AddComponent<Animation>();
		SkinnedMeshRenderer skin = body.AddComponent<SkinnedMeshRenderer>();
		Transform target = new GameObject("target").transform;
		target.parent = body.transform;
		GameObject zombie = new GameObject("zombie");
		zombie.AddComponent<MeshRenderer>();
		tk2dSprite sprite = zombie.AddComponent<tk2dSprite>();
		Teste2DTK z = zombie.AddComponent<Teste2DTK>();
		// Target, a child of body, is the only link from each zombie to body, yet the asserts
		// follow body's Animation and layer. Walk shows the sprites, enables the zombie's renderer
		// and puts body on layer 20; idle hides the renderer and returns the layer to 0.
		z.target = target;
		z.id = 4;
		z.clips = new AnimationClip[0];
		z.walk = new AnimationClip();
		z.walk.name = "walk";
		tk2dAnimatedSprite attack = new GameObject("attack").AddComponent<tk2dAnimatedSprite>();
		attack.gameObject.AddComponent<Play2DTK>();
		// One that does not look at the player fades in and follows the sheets too.
		tk2dSprite still = new GameObject("still").AddComponent<tk2dSprite>();
		still.gameObject.AddComponent<MeshRenderer>();
		Teste2DTK s = still.gameObject.AddComponent<Teste2DTK>();
		s.lookPlayer = false;
		s.target = target;
		s.clips = z.clips;
		s.walk = z.walk;
		meshAnim.Play("walk");
		Host.Run(0.14f);
		Assert.Same(sheets.sc[1], still.collection);
		// An alpha between 0.04 and 0.1 after 0.14 s shows the sprite fading in from its white
		// start rather than appearing at full alpha.
		Assert.InRange(still.color.a, 0.04f, 0.1f);
		Assert.Equal(1, UpdateSpriteSheets.getCount());
		Assert.Same(sheets.sc[1], sprite.collection);
		Assert.Equal(4, sprite.spriteId);
		Assert.True(zombie.renderer.enabled);
		Assert.Equal(20, skin.gameObject.layer);
		Assert.InRange(sprite.color.a, 0.04f, 0.1f);
		// The separate attack sprite with Play2DTK is expected to play walk too, following the
		// body's clip.
		Assert.True(attack.IsPlaying("walk"));
		meshAnim.Play("idle");
		Host.Run(0.2f);
		Assert.Equal(0, UpdateSpriteSheets.getCount());
		Assert.False(zombie.renderer.enabled);
		Assert.Equal(0, skin.gameObject.layer);
	}

	[Fact]
	public void AnimationManagerPlaysByPriority()
	{
		AnimationManager m = new GameObject("anim").AddComponent<AnimationManager>();
		m.gameObject.AddComponent<Animation>();
		// Priorities follow the array order: idle 0, run 1, die 2. A request below the playing
		// clip's priority is ignored, so idle leaves run playing, while die, being higher, takes
		// over.
		m.animations = new[] { "idle", "run", "die" }.Select((n, i) => new AnimationManager.AnimationData { clip = new AnimationClip { name = n }, priority = i }).ToArray();
		m.tryPlay("run");
		Assert.True(m.animation.IsPlaying("run"));
		m.tryPlay("idle");
		Assert.True(m.animation.IsPlaying("run"));
		m.tryPlay("die");
		Assert.True(m.animation.IsPlaying("die"));
	}

	[Fact]
	public void FadesCopiesAndScalesRunOverTime()
	{
		Shader transp = new Shader(), normal = new Shader();
		GameObject zombie = new GameObject("zombie");
		Renderer skin = new GameObject("skin").AddComponent<SkinnedMeshRenderer>();
		skin.transform.parent = zombie.transform;
		FadeZombie fade = zombie.AddComponent<FadeZombie>();
		fade.transp = transp;
		fade.normal = normal;
		GUITexture gui = new GameObject("gui").AddComponent<GUITexture>();
		gui.gameObject.AddComponent<zFadeGuiTexture>();
		GameObject text = new GameObject("text");
		tk2dTextMesh mesh = text.AddComponent<tk2dTextMesh>();
		CopyText copy = text.AddComponent<CopyText>();
		copy.gText = new GameObject("gtext").AddComponent<GUIText>();
		copy.gText.text = "12";
		GameObject board = new GameObject("board");
		board.AddComponent<ResizeScore>();
		ResizeScore resize = board.GetComponent<ResizeScore>();
		resize.audio1 = new GameObject("a1").AddComponent<AudioSource>();
		resize.audio2 = new GameObject("a2").AddComponent<AudioSource>();
		// After one frame, several things are expected at once. The skinned child has the
		// transparent shader at alpha 0.04, and CopyText has committed "12" to the tk2d mesh
		// (ShownText changes only through Commit). Both audio sources are playing and the board
		// starts at scale 6.
		Host.Frame();
		Assert.Same(transp, skin.material.shader);
		Assert.Equal(0.04f, skin.material.color.a, 3);
		Assert.Equal("12", mesh.ShownText);
		Assert.True(resize.audio1.isPlaying && resize.audio2.isPlaying);
		Assert.Equal(6, board.transform.localScale.x, 1);
		// Run times add up from here: the gui alpha is near half at 1 s and the board back near
		// scale 1 at 2 s. The normal shader with full alpha returns at 3 s, and the gui object is
		// gone by 5.2 s.
		Host.Run(1);
		Assert.InRange(gui.color.a, 0.4f, 0.6f);
		Host.Run(1);
		Assert.InRange(board.transform.localScale.x, 0.9f, 1.01f);
		Host.Run(1);
		Assert.Same(normal, skin.material.shader);
		Assert.Equal(1, skin.material.color.a);
		Host.Run(2.2f);
		Assert.False(gui);
	}
}
