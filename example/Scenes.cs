/*
 * The host's part of the four scenes: the objects that each scene file would hold, named and
 * tagged as the scripts look them up, with the components that the scripts get from them. Every
 * object has a SpriteRenderer showing a blank sprite named after it; each serialized Sprite field
 * gets a blank sprite named after the field, and each AudioSource a blank clip.
 */
using System;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Each loader runs while the engine is loading, so AddComponent holds back Awake until the whole
/// scene exists. Tags, scales, collider sizes and parents set after Make are therefore in place
/// before any script's Awake runs.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// This must run before the first LoadScene, since loading a name with no registered loader
	/// throws InvalidOperationException.
	/// </summary>
	public static void Register()
	{
		Engine.Register("Splash", Splash);
		Engine.Register("Gameplay", Gameplay);
		Engine.Register("Pokedex", Pokedex);
		Engine.Register("Videos", Videos);
	}

	static void Splash()
	{
		Camera();
		// The background gets one 60-second clip, and every other Sounds call keeps the 1-second
		// default.
		Sounds(Make("Background", 0, 0, typeof(Splash)), 1, 60);
		Make("Effect", 0, 1);
		Make("PokemonLogo", 0, 3);
		Make("Titulo", 0, 2).transform.localScale = new Vector3(0.5f, 0.5f, 1);
		Sounds(Make("ButtonPlay", 0, -2, typeof(ButtonStart)), 1);
		Sounds(Make("ButtonPokedex", -1.5f, -4, typeof(ButtonPokedex)), 1);
		Sounds(Make("ButtonTrophies", 1.5f, -4, typeof(ButtonTrophy)), 1);
		Make("PanelBlack", -30, 0);
		// These two are made only in Splash; their Awake marks them to outlive later scene loads.
		Make("AppodealAdsController", 0, 0, typeof(AppodealAdsController));
		Make("GameManager", 0, 0, typeof(GameManager));
	}

	static void Gameplay()
	{
		Camera(typeof(CameraScript));
		Make("PanelBlack", -30, 0);
		Make("Background", 0, 0, typeof(Background)).tag = "Background";
		Make("Effect", -20, 0).tag = "Effect";
		GameObject pokemon = Make("Pokemon", 0, 0, typeof(Pokemon));
		pokemon.tag = "Pokemon";
		// The clips are added in order from voz1 to voz151, so this object's AudioSources list
		// them by number with voz1 first.
		for (int i = 1; i <= 151; i++)
		{
			Sound(pokemon, "voz" + i, 1);
		}
		Make("Pokemons", 0, 0);
		Sounds(Make("ButtonPlay", -600, -2, typeof(ButtonPlay)), 2);
		Sounds(Make("ButtonPokedex", -600, -3.5f, typeof(ButtonPokedex)), 1);
		Sounds(Make("ButtonTrophies", -600, -4.5f, typeof(ButtonTrophy)), 1);
		GameObject bigEgg = Make("BigEgg", 0, 0, typeof(BigEgg));
		bigEgg.tag = "BigEgg";
		bigEgg.GetComponent<Renderer>().sortingLayerName = "Egg";
		Sounds(bigEgg, 3);
		Make("Nomes", 0, -2.63f, typeof(Nomes));
		// Ten x, y pairs, one row per small egg, read as eggs[i, 0] and eggs[i, 1].
		float[,] eggs = { { -1.5f, 3.9f }, { 0, 3.9f }, { 1.5f, 3.9f }, { -2, 1.31f }, { 2, 1.31f }, { -2, -1.38f }, { 2, -1.38f }, { -1.5f, -4.08f }, { 0, -4.08f }, { 1.5f, -4.08f } };
		for (int i = 0; i < 10; i++)
		{
			GameObject egg = Make("Egg" + (i + 1).ToString("00"), eggs[i, 0], eggs[i, 1], typeof(SmallEgg));
			egg.tag = "Egg";
			egg.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
			egg.GetComponent<Renderer>().sortingLayerName = "Egg";
		}
		for (int i = 1; i <= 6; i++)
		{
			// i % 3 - 1 gives x 0, 1 and -1 for Star1 to Star3 at y 2.5, and the same for Star4 to
			// Star6 at y 2.8, which are tagged StarRed.
			Make("Star" + i, i % 3 - 1, i <= 3 ? 2.5f : 2.8f).tag = i <= 3 ? "Star" : "StarRed";
		}
		for (int i = 1; i <= 4; i++)
		{
			Make("StageNumber" + i, 0, 1, typeof(StageNumbers));
		}
		Sounds(Make("Panel", -600, 0), 1);
		Make("Stage", -600, 2).tag = "Labels";
		Make("Cleared", -600, 1.5f).tag = "Labels";
		Sounds(Make("Folhas", 0, 0), 1);
		GameObject folha = Make("Folha", -30, 10, typeof(Folha), typeof(Rigidbody2D), typeof(BoxCollider2D));
		folha.tag = "Folha";
		folha.GetComponent<BoxCollider2D>().size = new Vector2(0.3f, 0.3f);
		Make("Spawner", 0, 6, typeof(Spawner), typeof(BoxCollider2D)).GetComponent<BoxCollider2D>().size = new Vector2(6, 1);
		// A trigger box 200 by 2 at y -7 hears OnTriggerEnter2D when another collider's centre
		// comes within 100 of x 0 and between y -8 and -6, as a falling Folha does.
		BoxCollider2D collector = Make("ObjectCollector", 0, -7, typeof(ObjectCollector), typeof(BoxCollider2D)).GetComponent<BoxCollider2D>();
		collector.size = new Vector2(200, 2);
		collector.isTrigger = true;
	}

	static void Pokedex()
	{
		Camera();
		Make("Background", 0, 0);
		Make("PanelBlack", -30, 0);
		Sounds(Make("Pokedex", 0, 0, typeof(Pokedex)), 1);
		Sounds(Make("ButtonLeft", -2, -4, typeof(Pokedex)), 1);
		Sounds(Make("ButtonRight", 2, -4, typeof(Pokedex)), 1);
		GameObject[] pages = new GameObject[10];
		for (int i = 0; i < 10; i++)
		{
			pages[i] = Make("Pagina" + (i + 1), 0, 0);
			pages[i].tag = "Pagina";
		}
		for (int i = 1; i <= 151; i++)
		{
			int slot = (i - 1) % 16;
			// Sixteen slots make a 4 by 4 grid per page, and slot / 4 is integer division. For
			// Pokemon151, slot is 6, x is -1.8 + 2 * 1.2 = 0.6, y is 2.5 - 1 * 1.4 = 1.1 and the
			// page index is 150 / 16 = 9, so it goes on Pagina10, which holds only seven.
			GameObject pokemon = Make("Pokemon" + i, -1.8f + slot % 4 * 1.2f, 2.5f - slot / 4 * 1.4f, typeof(Detail));
			pokemon.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
			// The pages sit at the origin, so the world positions set above stay as they are, and
			// moving a page later moves its Pokemon with it.
			pokemon.transform.parent = pages[(i - 1) / 16].transform;
			Sound(pokemon, "voz" + i, 1);
		}
		Make("ButtonBack", -2, 4.5f, typeof(ButtonBack));
		Make("ButtonHome", 2, 4.5f, typeof(ButtonHome));
		Make("Led", 0, 4.5f, typeof(Led));
		Make("Space", 0, 0.35f);
		Make("Nomes", 0, -2, typeof(Nomes));
	}

	static void Videos()
	{
		Camera();
		Make("Background", 0, 0);
		Make("PanelBlack", -30, 0);
		Make("Videos", 0, 0, typeof(Videos));
		GameObject buttonPlay = Make("ButtonPlay", 0, -1, typeof(ButtonPlayVideo));
		buttonPlay.transform.localScale = new Vector3(0.6f, 0.6f, 1);
		Sounds(buttonPlay, 1);
		GameObject numbers = Make("VideoNumbers", -0.39f, 1);
		for (int i = 1; i <= 3; i++)
		{
			// (2 - i) * 0.5 puts VideoNumber1 at x 0.11, VideoNumber2 at -0.39 and VideoNumber3 at
			// -0.89.
			Make("VideoNumber" + i, -0.39f + (2 - i) * 0.5f, 1, typeof(StageNumbers)).transform.parent = numbers.transform;
		}
		Make("ButtonBack", -2, 4.5f, typeof(ButtonBack));
	}

	/// <summary>
	/// The MainCamera tag is what Camera.main looks up, and any scripts passed in go on this same
	/// object.
	/// </summary>
	static void Camera(params Type[] scripts)
	{
		GameObject camera = Make("Main Camera", 0, 0, scripts);
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.transform.position = new Vector3(0, 0, -10);
	}

	/// <summary>
	/// Every object gets a SpriteRenderer first, and Program.Show reads that renderer without a
	/// null check.
	/// </summary>
	static GameObject Make(string name, float x, float y, params Type[] components)
	{
		GameObject o = new GameObject(name);
		o.transform.position = new Vector3(x, y);
		o.AddComponent<SpriteRenderer>().sprite = new Sprite(name);
		foreach (Type type in components)
		{
			// AddComponent<T> is generic, so a Type known only at run time has to go through
			// MakeGenericMethod.
			Component c = (Component)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(o, null);
			// DeclaredOnly makes each base class's private fields seen once. Only Sprite fields
			// marked SerializeField are filled, each with a sprite named after its field.
			for (Type t = type; t != typeof(MonoBehaviour) && t != null; t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly))
				{
					if (f.FieldType == typeof(Sprite) && f.IsDefined(typeof(SerializeField)))
					{
						f.SetValue(c, new Sprite(f.Name));
					}
				}
			}
		}
		return o;
	}

	static void Sounds(GameObject o, int count, float length = 1)
	{
		for (int i = 1; i <= count; i++)
		{
			Sound(o, o.name + " sound" + i, length);
		}
	}

	static void Sound(GameObject o, string clip, float length)
	{
		o.AddComponent<AudioSource>().clip = new AudioClip(clip, length);
	}
}
