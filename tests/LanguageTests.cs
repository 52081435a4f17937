/*
 * Runs the language choice screen. Build makes two flag buttons, a TextMesh translated by
 * LanguageManager, and a SelectLanguage with a Menu prefab to open. The tests click flags and read
 * the label, the saved lang value and the copies of Menu. A saved lang of 0 shows the flags; 2
 * selects Portuguese and skips them.
 */
using UnityEngine;
using Xunit;

public class LanguageTests : Scene
{
	GameObject usa, brazil, menu;
	TextMesh label;

	void Build()
	{
		MainCamera();
		new GameObject("mouse").AddComponent<zMouse>();
		usa = Clickable("usa", -2);
		brazil = Clickable("brazil", 2);
		// Both flags start inactive; with no saved choice, the first run is expected to show them.
		usa.active = brazil.active = false;
		GameObject text = new GameObject("play");
		label = text.AddComponent<TextMesh>();
		text.AddComponent<LanguageManager>().text = LanguageManager.Texto.play;
		SelectLanguage select = new GameObject("select").AddComponent<SelectLanguage>();
		select.usa = usa;
		select.brazil = brazil;
		menu = Host.Prefab(new GameObject("Menu"));
		select.nextLevel = menu;
	}

	/// <summary>English, with no saved choice, on the game's first start.</summary>
	void FirstStart()
	{
		LanguageManager.setLanguage(LanguageManager.Idioma.en);
		PlayerPrefs.SetInt("lang", 0);
		Build();
		Host.Run(0.1f);
	}

	[Fact]
	public void AClickOnAFlagSetsSavesAndShowsTheLanguage()
	{
		FirstStart();
		Assert.True(usa.active && brazil.active);
		// (500, 300) hits brazil: the label turns JOGAR, lang is saved as 2 and one Menu copy is
		// made. The later click at usa leaves the label as JOGAR.
		Host.Click(500, 300);
		Host.Run(0.1f);
		Assert.Equal("JOGAR", label.text);
		Assert.Equal(2, PlayerPrefs.GetInt("lang"));
		Assert.Single(Object.FindObjectsOfType(typeof(GameObject)), o => o.name == "Menu(Clone)");

		Host.Click(300, 300);
		Host.Run(0.1f);
		Assert.Equal("JOGAR", label.text);
	}

	[Fact]
	public void AClickOnNoFlagChangesNothing()
	{
		FirstStart();
		// A click at (400, 100) hits neither flag.
		Host.Click(400, 100);
		Host.Run(0.1f);
		Assert.Equal("PLAY", label.text);
		Assert.Equal(0, PlayerPrefs.GetInt("lang"));
		Assert.DoesNotContain(Object.FindObjectsOfType(typeof(GameObject)), o => o.name == "Menu(Clone)");
	}

	[Fact]
	public void ASavedChoiceSkipsTheFlagsAndTheTextsFollowTheLanguage()
	{
		PlayerPrefs.SetInt("lang", 2);
		Build();
		GameObject english = new GameObject("english");
		// With Portuguese saved, SimpleTranslate set to English hides its object, Acentos keeps
		// its object active, TranslateReload shows the brazil texture, and level 1 is loaded.
		english.AddComponent<SimpleTranslate>().idioma = LanguageManager.Idioma.en;
		GameObject accents = new GameObject("accents");
		accents.AddComponent<Acentos>();
		TranslateReload reload = new GameObject("reload").AddComponent<TranslateReload>();
		reload.guitexture = reload.gameObject.AddComponent<GUITexture>();
		reload.usa = new Texture2D(1, 1);
		reload.brazil = new Texture2D(1, 1);
		Host.Frame();
		Assert.Equal(LanguageManager.Idioma.pt, LanguageManager.lang);
		Assert.False(usa.active || brazil.active || english.active);
		Assert.True(accents.active);
		Assert.Same(reload.brazil, reload.guitexture.texture);
		Assert.Equal(1, Host.Level);
	}
}
