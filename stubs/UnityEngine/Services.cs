/*
 * A plain stand-in for the Unity engine's static services: time, input, random numbers, maths,
 * logging, the screen, saved preferences and scene loading.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; internal set; }
	}

	public static class Input
	{
		internal static bool mouseDown;

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && mouseDown;
		}
	}

	public static class Random
	{
		private static System.Random generator = new System.Random();

		public static void InitState(int seed)
		{
			generator = new System.Random(seed);
		}

		public static int Range(int minInclusive, int maxExclusive)
		{
			return minInclusive >= maxExclusive ? minInclusive : generator.Next(minInclusive, maxExclusive);
		}

		public static float Range(float minInclusive, float maxInclusive)
		{
			// This never returns maxInclusive, and value never returns 1, because NextDouble stays
			// below 1. Unity's float Range and Random.value can both return their upper bound.
			return minInclusive + (float)generator.NextDouble() * (maxInclusive - minInclusive);
		}

		public static float value => (float)generator.NextDouble();
	}

	public static class Mathf
	{
		public static float Round(float f)
		{
			return (float)Math.Round(f, MidpointRounding.ToEven);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Screen
	{
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	// Kept in a plain text file in the working directory, one "type<TAB>key<TAB>value" a line.
	public static class PlayerPrefs
	{
		private const string FileName = "PlayerPrefs.txt";
		private static Dictionary<string, object> values;

		private static Dictionary<string, object> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, object>();
					if (File.Exists(FileName))
					{
						foreach (string line in File.ReadAllLines(FileName))
						{
							string[] parts = line.Split('\t');
							if (parts.Length != 3) continue;
							values[parts[1]] = parts[0] == "int" ? int.Parse(parts[2], CultureInfo.InvariantCulture)
								: parts[0] == "float" ? float.Parse(parts[2], CultureInfo.InvariantCulture) : (object)parts[2];
						}
					}
				}
				return values;
			}
		}

		public static int GetInt(string key) => Get(key, 0);

		public static float GetFloat(string key) => Get(key, 0f);

		public static string GetString(string key) => Get(key, "");

		public static void SetInt(string key, int value) => Set(key, value);

		public static void SetFloat(string key, float value) => Set(key, value);

		public static void SetString(string key, string value) => Set(key, value);

		public static void DeleteKey(string key)
		{
			if (Values.Remove(key)) Save();
		}

		public static void DeleteAll()
		{
			Values.Clear();
			Save();
		}

		// A key missing or saved as another type reads as the fallback.
		private static T Get<T>(string key, T fallback) => Values.TryGetValue(key, out object v) && v is T t ? t : fallback;

		private static void Set(string key, object value)
		{
			Values[key] = value;
			// Each change writes the file at once in this stub, while Unity writes its preferences
			// on quit or on PlayerPrefs.Save.
			Save();
		}

		private static void Save()
		{
			File.WriteAllLines(FileName, values.Select(kv => (kv.Value is int ? "int" : kv.Value is float ? "float" : "string")
				+ "\t" + kv.Key + "\t" + Convert.ToString(kv.Value, CultureInfo.InvariantCulture)));
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; internal set; }
	}

	public static class SceneManager
	{
		public static void LoadScene(string sceneName)
		{
			Engine.RequestLoad(sceneName);
		}

		public static Scene GetActiveScene()
		{
			return new Scene { name = Engine.SceneName };
		}
	}
}

namespace UnityEngine.UI
{
	// The scripts import this namespace and use nothing from it.
	internal static class Namespace
	{
	}
}
