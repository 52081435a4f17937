using System;
using UnityEngine;

/// <summary>
/// Does the engine's part for the first scene: builds its objects, runs frames, clicks the flag of the
/// language named on the command line (en or pt), and prints the play label and the saved "lang".
/// </summary>
public static class Program
{
	public static int Main(string[] args)
	{
		string choice = args.Length > 0 ? args[0] : "en";
		if (choice != "en" && choice != "pt")
		{
			Console.Error.WriteLine("usage: Example en|pt");
			return 2;
		}

		GameObject cam = new GameObject("Main Camera");
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();

		GameObject usa = Flag("usa", -2);
		GameObject brazil = Flag("brazil", 2);

		GameObject label = new GameObject("play");
		TextMesh text = label.AddComponent<TextMesh>();
		label.AddComponent<LanguageManager>().text = LanguageManager.Texto.play;

		SelectLanguage select = new GameObject("SelectLanguage").AddComponent<SelectLanguage>();
		select.usa = usa;
		select.brazil = brazil;
		select.nextLevel = Host.Prefab(new GameObject("Menu"));

		Host.Run(0.1f);
		// The flags lie 10 ahead of the camera, 2 either side: these pixels of the 800 x 600 screen land on them.
		Host.Click(choice == "en" ? 300 : 500, 300);
		Host.Run(0.1f);

		Console.WriteLine(text.text);
		Console.WriteLine(PlayerPrefs.GetInt("lang"));
		return 0;
	}

	static GameObject Flag(string name, float x)
	{
		GameObject flag = new GameObject(name);
		flag.transform.position = new Vector3(x, 0, 10);
		flag.AddComponent<BoxCollider>().size = new Vector3(2, 2, 1);
		flag.active = false;
		return flag;
	}
}
