// Stand-in for the Unity engine (UnityEngine): values, assets, sound, logging and the application.
// Sound, URLs and logs are only reported (EngineLoop.report): there is no sound device or browser here.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a = 1f)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3(0f, 0f, 0f); } }
	}

	// 絵はない：名前だけの空のスプライト
	public class Sprite : Object
	{
	}

	public static class Resources
	{
		public static T Load<T>(string path) where T : Object, new()
		{
			// Always a new empty object named after the path; Unity's Resources.Load gives null
			// when no asset is at the path.
			return new T { name = path };
		}
	}

	public class AudioSource : Behaviour
	{
		public void Play()
		{
			EngineLoop.report("sound " + gameObject.name);
		}

		// 音を出す装置はないので、止めるものもない
		public void Stop()
		{
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			EngineLoop.report("log " + message);
		}
	}

	public static class Application
	{
		public static string persistentDataPath { get; set; } = ".";

		public static void OpenURL(string url)
		{
			EngineLoop.report("url " + url);
		}
	}

	// 保存データ：persistentDataPath のファイルに書く
	public static class PlayerPrefs
	{
		private static string loadedFile;
		private static readonly Dictionary<string, string> values = new Dictionary<string, string>();

		private static string file { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

		private static Dictionary<string, string> data()
		{
			if (loadedFile != file)
			{
				loadedFile = file;
				values.Clear();
				if (File.Exists(file))
				{
					foreach (string line in File.ReadAllLines(file))
					{
						string[] pair = line.Split('\t');
						values[pair[0]] = pair[1];
					}
				}
			}
			return values;
		}

		/// <summary>
		/// Writes the whole file on every set; Unity keeps changes in memory until PlayerPrefs.Save
		/// or quit.
		/// </summary>
		private static void set(string key, string value)
		{
			data()[key] = value;
			Directory.CreateDirectory(Application.persistentDataPath);
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> pair in values) lines.Add(pair.Key + "\t" + pair.Value);
			File.WriteAllLines(file, lines);
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			string value;
			return data().TryGetValue(key, out value) ? int.Parse(value) : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			set(key, value.ToString());
		}

		public static string GetString(string key, string defaultValue = "")
		{
			string value;
			return data().TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetString(string key, string value)
		{
			set(key, value);
		}
	}
}
