/*
 * The host's part, as Unity's player would do it: loads the scenes' objects and runs the frames,
 * starting on Splash, and reads typed commands from standard input, one a line:
 *   click NAME     one frame with a click on the active object of that name
 *   wait SECONDS   runs frames for that long (0.02 s a frame)
 *   show           prints the active scene and a line for each active object
 */
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
	public static void Main()
	{
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Scenes.Register();
		Engine.SceneLoaded += scene => Console.WriteLine("scene " + scene);
		SceneManager.LoadScene("Splash");

		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
			{
				continue;
			}
			try
			{
				if (words[0] == "click" && words.Length == 2)
				{
					GameObject target = GameObject.Find(words[1]);
					if (target == null)
					{
						Console.WriteLine("no object " + words[1]);
					}
					else
					{
						Engine.Frame(target);
					}
				}
				else if (words[0] == "wait" && words.Length == 2 && float.TryParse(words[1], out float seconds))
				{
					for (int i = 0; i < Math.Round(seconds / Engine.Step); i++)
					{
						Engine.Frame();
					}
				}
				else if (words[0] == "show")
				{
					Show();
				}
				else
				{
					Console.WriteLine("commands: click NAME, wait SECONDS, show");
				}
			}
			catch (Exception e)
			{
				Console.WriteLine("error: " + e);
			}
		}
	}

	static void Show()
	{
		Console.WriteLine("scene " + SceneManager.GetActiveScene().name);
		foreach (GameObject o in Engine.Objects)
		{
			SpriteRenderer r = o.GetComponent<SpriteRenderer>();
			Transform t = o.transform;
			Console.WriteLine($"{o.name} | layer {r.sortingLayerName} | sprite {r.sprite?.name ?? "none"} | r {r.material.color.r:0.##} a {r.material.color.a:0.##} | x {t.position.x:0.##} y {t.position.y:0.##} | scale {t.localScale.x:0.###} | z {t.rotation.eulerAngles.z:0.#}");
		}
	}
}
