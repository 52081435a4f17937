/*
 * Clicks through the menu components with Host.Click and checks what each one does: the URL
 * opened, the objects shown, hidden, copied or destroyed, the level loaded and the text drawn.
 * Each test starts with a main camera and a zMouse. MakeButton puts a Button of the given type,
 * with a MeshRenderer, on a clickable made at 2, so clicks at (500, 300) hit it and (300, 300)
 * miss it.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Scene
{
	public MenuTests()
	{
		MainCamera();
		new GameObject("mouse").AddComponent<zMouse>();
	}

	Button MakeButton(Button.ButtonType type)
	{
		GameObject go = Clickable(type.ToString(), 2);
		go.AddComponent<MeshRenderer>();
		Button b = go.AddComponent<Button>();
		b.tipo = type;
		return b;
	}

	[Fact]
	public void EachButtonDoesItsActionOnAClickOverIt()
	{
		Button url = MakeButton(Button.ButtonType.url);
		url.url = "http://site.example";
		url.over = new GameObject("over");
		url.over.active = false;
		// The miss opens nothing. The hit opens the URL, shows over and hides the button's
		// renderer for 3 s.
		Host.Click(300, 300);
		Assert.Null(Host.Url);
		Host.Click(500, 300);
		Assert.Equal("http://site.example", Host.Url);
		Assert.True(url.over.active);
		Assert.False(url.renderer.enabled);
		Host.Run(3);
		Assert.False(url.over.active);
		Assert.True(url.renderer.enabled);
		// Each button sits on the same spot, so the previous one is destroyed and a frame is run
		// before the next is clicked.
		Object.Destroy(url.gameObject);
		Host.Frame();

		Button next = MakeButton(Button.ButtonType.nextscene);
		next.nextScene = Host.Prefab(new GameObject("next"));
		next.target = new GameObject("old");
		// A nextscene click makes a copy of nextScene, destroys target and removes the Button
		// itself.
		Host.Click(500, 300);
		Assert.Contains(Object.FindObjectsOfType(typeof(GameObject)), o => o.name == "next(Clone)");
		Assert.DoesNotContain(Object.FindObjectsOfType(typeof(GameObject)), o => o.name == "old");
		Assert.Null(next.GetComponent<Button>());
		Object.Destroy(next.gameObject);
		Host.Frame();

		Button quit = MakeButton(Button.ButtonType.quit);
		Host.Click(500, 300);
		Assert.True(Host.Quitted);
		Object.Destroy(quit.gameObject);
		Host.Frame();

		Button script = MakeButton(Button.ButtonType.script);
		// A script button leaves its component destroyed after the click.
		Host.Click(500, 300);
		Assert.False(script);

		Button scene = MakeButton(Button.ButtonType.scene);
		scene.scene = "Credits";
		Host.Click(500, 300);
		Assert.Equal("Credits", Host.Level);
	}

	[Fact]
	public void AButtonWithACameraHitTestsThroughIt()
	{
		Camera side = Make("side", new Vector3(20, 0, 10)).AddComponent<Camera>();
		// Euler(0, −90, 0) points side along −x from (20, 0, 10). Through it, the screen centre
		// (400, 300) hits the button and (500, 300) does not, and zMouse._maindCamera is put back
		// to main afterwards.
		side.transform.rotation = Quaternion.Euler(0, -90, 0);
		Camera main = Camera.main;
		zMouse._maindCamera = main;
		Button scene = MakeButton(Button.ButtonType.scene);
		scene.scene = "Credits";
		scene.cam = side;
		Host.Click(500, 300);
		Assert.Null(Host.Level);
		Host.Click(400, 300);
		Assert.Equal("Credits", Host.Level);
		Assert.Same(main, zMouse._maindCamera);
	}

	[Fact]
	public void MainMenuAndNavButtonAnswerAClick()
	{
		GameObject play = Clickable("play", -2);
		MainMenu menu = new GameObject("menu").AddComponent<MainMenu>();
		menu.play = play;
		menu.nextscene = Host.Prefab(new GameObject("levels"));
		Clickable("nav", 2).AddComponent<NavButton>();
		// (500, 300) hits nav, which opens a web address and leaves the menu in place. (300, 300)
		// hits play, which destroys the menu and copies the levels prefab.
		Host.Click(500, 300);
		Assert.Equal("http://website.example", Host.Url);
		Assert.True(menu);
		Host.Click(300, 300);
		Assert.False(menu);
		Assert.Contains(Object.FindObjectsOfType(typeof(GameObject)), o => o.name == "levels(Clone)");
	}

	[Fact]
	public void TutoControlsLoadsTheGameForTheDevice()
	{
		// With a texture limit of 512, any click shows loading, hides v360 and loads level 10. At
		// 2048 with fade set, a click copies nextScene, and a TutoControls with neither field set
		// loads level 7 after one frame, with no click.
		Host.maxTextureSize = 512;
		TutoControls tuto = new GameObject("tuto").AddComponent<TutoControls>();
		tuto.loading = new GameObject("loading");
		tuto.loading.active = false;
		tuto.v360 = new GameObject("v360");
		Host.Click(10, 10);
		Assert.True(tuto.loading.active);
		Assert.False(tuto.v360.active);
		Assert.Equal(10, Host.Level);

		Host.maxTextureSize = 2048;
		tuto = new GameObject("tuto").AddComponent<TutoControls>();
		tuto.fade = true;
		tuto.nextScene = Host.Prefab(new GameObject("fade"));
		Host.Click(10, 10);
		Assert.Contains(Object.FindObjectsOfType(typeof(GameObject)), o => o.name == "fade(Clone)");
		Assert.Equal(10, Host.Level);
		new GameObject("tuto").AddComponent<TutoControls>();
		Host.Frame();
		Assert.Equal(7, Host.Level);
	}

	[Fact]
	public void GuiButtonSendsOnClickForAPressInside()
	{
		GameObject go = Make("gui", new Vector3(0.5f, 0.5f, 0));
		go.AddComponent<GuiButton>();
		// The inset spans 100 by 40 pixels around the object's viewport point (0.5, 0.5). With the
		// centre at x 400 that is 350 to 450, so 420 is inside and 460 outside, giving one
		// OnClick.
		go.GetComponent<GUITexture>().pixelInset = new Rect(-50, -20, 100, 40);
		Receiver r = go.AddComponent<Receiver>();
		Host.Click(420, 300);
		Host.Click(460, 300);
		Assert.Equal(new[] { "OnClick" }, r.got);
	}

	[Fact]
	public void SwitchCameraSwapsTheCameras()
	{
		SwitchCamera s = new GameObject("switch").AddComponent<SwitchCamera>();
		s.groundCamera = new GameObject("ground").AddComponent<Camera>();
		s.airCamera = new GameObject("air").AddComponent<Camera>();
		// 600 − 275 turns a GUI y of 275, counted from the top, into a screen y counted from the
		// bottom on a screen 600 high.
		Host.Click(50, 600 - 275);
		Assert.False(s.groundCamera.gameObject.active);
		Assert.True(s.airCamera.gameObject.active);
		Assert.Contains("Switch Camera", Host.Drawn);
	}

	[Fact]
	public void SearchBarShowsTheWordsThatHoldTheText()
	{
		// Empty input lists every word. "ap" keeps apple and grape, which contain it, and drops
		// melon. The two Instructions components draw their texts in the same frame.
		SearchBar bar = new GameObject("search").AddComponent<SearchBar>();
		bar.words = new[] { "apple", "grape", "melon" };
		new GameObject("i").AddComponent<Instructions>();
		new GameObject("i2").AddComponent<Instructions2>();
		Host.Frame();
		Assert.Contains("melon", Host.Drawn);
		Assert.Contains(Host.Drawn, t => t.StartsWith("This scene has 6 waves"));
		Assert.Contains(Host.Drawn, t => t.StartsWith("Make sure to play"));
		Host.inputString = "ap";
		Host.Frame();
		Assert.Contains("apple", Host.Drawn);
		Assert.Contains("grape", Host.Drawn);
		Assert.DoesNotContain("melon", Host.Drawn);
	}
}
