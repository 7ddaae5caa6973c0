using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine stand-in keeps its state in statics: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives the game as the example does: the example's scene loaders, the engine's frames and clicks.
static class Game
{
	public static StringWriter Log;

	// A clean engine, empty PlayerPrefs and a fixed seed; saved progress is set up before Splash
	// loads, and the ad SDK is started as Gameplay's first load does. Then the scene is loaded.
	public static void Start(string scene = "Splash", Action saved = null)
	{
		Engine.Reset(7);
		Log = new StringWriter();
		Console.SetOut(Log);
		Scenes.Register();
		saved?.Invoke();
		SceneManager.LoadScene("Splash");
		AppodealAdsController.instance.Init();
		if (scene != "Splash")
		{
			SceneManager.LoadScene(scene);
		}
	}

	public static void Click(string name)
	{
		GameObject target = GameObject.Find(name);
		Assert.NotNull(target);
		Engine.Frame(target);
	}

	public static void Wait(float seconds)
	{
		for (int i = 0; i < Math.Round(seconds / Engine.Step); i++)
		{
			Engine.Frame();
		}
	}

	public static void WaitUntil(Func<bool> condition, float seconds = 10)
	{
		for (int i = 0; !condition(); i++)
		{
			Assert.True(i < seconds / Engine.Step, "waited too long");
			Engine.Frame();
		}
	}

	public static GameObject Get(string name) => GameObject.Find(name);

	public static T Script<T>(string name) => Get(name).GetComponent<T>();

	public static string Layer(string name) => Script<Renderer>(name).sortingLayerName;

	public static string Sprite(string name) => Script<SpriteRenderer>(name).sprite?.name;

	public static Color Colour(string name) => Script<Renderer>(name).material.color;

	public static Vector3 Position(string name) => Get(name).transform.position;

	public static int Digit(string name) => Script<StageNumbers>(name).NumeroEscolhido;

	public static string DayOrNight() => DateTime.Now.Hour >= 6 && DateTime.Now.Hour < 20 ? "backgroundDay" : "backgroundNight";

	// Four taps crack the egg; once the creature shows black, a tap reveals it. Returns its number.
	public static int Hatch()
	{
		for (int i = 0; i < 4; i++)
		{
			Click("BigEgg");
			Wait(1.5f);
		}
		WaitUntil(() => Layer("Pokemon") == "Pokemon");
		Wait(1.1f);
		Click("BigEgg");
		return Script<Pokemon>("Pokemon").NumPokemon;
	}

	// Hatches and readies the next egg.
	public static void HatchAndNext()
	{
		Hatch();
		Wait(1.6f);
		Click("BigEgg");
	}

	// Taps the golden egg; a tap on a quarter changes the crack sprite and swings longer.
	public static void TapGolden(int taps)
	{
		for (int i = 0; i < taps; i++)
		{
			string before = Sprite("BigEgg");
			Click("BigEgg");
			Wait(Sprite("BigEgg") != before ? 1.6f : 0.4f);
		}
	}
}
