// The start: dotnet run --project host -- [SCENE] [DATA_FOLDER]
// Reads one command a line (SCRIPT METHOD [ARG], wait SECONDS, scene NAME, quit), runs a frame after each
// and prints what changed on the screen: + shown, - hidden, ~ text, picture or colour, then sounds, URLs and logs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
	private class Look
	{
		public bool visible;
		public string text;
		public string sprite;
		public string color;
	}

	/// <summary>
	/// Lines passed to EngineLoop.report during one command; run prints them in order and then
	/// empties the list.
	/// </summary>
	private static readonly List<string> events = new List<string>();
	/// <summary>
	/// The screen as last printed, per object; printChanges compares the new state with it and then
	/// replaces it, so the first call prints every visible object with +.
	/// </summary>
	private static Dictionary<GameObject, Look> before = new Dictionary<GameObject, Look>();

	public static void Main(string[] args)
	{
		string sceneName = args.Length > 0 ? args[0] : "InitStoryScene";
		// GetFullPath resolves a relative folder against the current directory, so the path
		// printed and handed to the scene is absolute.
		string dataFolder = Path.GetFullPath(args.Length > 1 ? args[1]
			: Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "EscapeSchoolLibrary"));
		// scripts gives null only for scene names it does not know, so a wrong name stops here
		// before anything is built.
		if (SceneBuilder.scripts(sceneName) == null)
		{
			Console.WriteLine("no scene " + sceneName + " (InitStoryScene, GameScene, EndingScene, TitleScene)");
			return;
		}
		Console.WriteLine("data folder: " + dataFolder);
		// Hooked before the first frame so that what the opening scene reports is printed too.
		EngineLoop.report = events.Add;
		run(() => SceneBuilder.start(sceneName, dataFolder));

		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) continue;
			// Echoing the command when input comes from a file or pipe keeps each command next to
			// its output in the transcript.
			if (Console.IsInputRedirected) Console.WriteLine("> " + line);
			if (words[0] == "quit") break;
			if (words[0] == "wait" && words.Length == 2)
			{
				run(() => SceneBuilder.wait(float.Parse(words[1], CultureInfo.InvariantCulture)));
			}
			else if (words[0] == "scene" && words.Length == 2 && SceneBuilder.scripts(words[1]) != null)
			{
				// LoadScene only records the scene; frame performs the load and runs its Start.
				run(() => { SceneManager.LoadScene(words[1]); SceneBuilder.frame(); });
			}
			else if (words.Length == 2 || words.Length == 3)
			{
				run(() => SceneBuilder.tap(words[0], words[1], words.Length == 3 ? words[2] : null));
			}
			else
			{
				Console.WriteLine("commands: SCRIPT METHOD [ARG] | wait SECONDS | scene NAME | quit");
			}
		}
	}

	private static void run(Action command)
	{
		// A bad script or method name, a wrong argument type, a missing integer argument
		// (ArgumentNullException) or an unparsable number prints its message and the loop goes on;
		// other exceptions end the program. Events and changes are printed even after a failure.
		try
		{
			command();
		}
		catch (ArgumentException e)
		{
			Console.WriteLine(e.Message);
		}
		catch (FormatException e)
		{
			Console.WriteLine(e.Message);
		}
		foreach (string e in events)
		{
			Console.WriteLine(e);
			if (e == "scene TitleScene")
			{
				Console.WriteLine("TitleScene: the title screen's code is not part of this project; type scene NAME to go on");
			}
		}
		events.Clear();
		printChanges();
	}

	//--------------------------------------------------
	// 画面の変化を表示する
	//--------------------------------------------------
	private static void printChanges()
	{
		Dictionary<GameObject, Look> now = new Dictionary<GameObject, Look>();
		foreach (GameObject root in EngineLoop.roots)
		{
			look(root, now);
		}
		foreach (KeyValuePair<GameObject, Look> pair in now)
		{
			GameObject obj = pair.Key;
			Look look = pair.Value;
			Look was;
			before.TryGetValue(obj, out was);
			// An object absent from the last snapshot counts as hidden, so one that was created
			// since then and is visible is printed with +.
			bool wasVisible = was != null && was.visible;
			if (look.visible && !wasVisible)
			{
				Console.WriteLine("+ " + path(obj) + (string.IsNullOrEmpty(look.text) ? "" : " \"" + look.text + "\"") + (look.sprite == null ? "" : " [" + look.sprite + "]"));
			}
			else if (!look.visible && wasVisible)
			{
				GameObject parent = obj.parent;
				// When a whole branch is hidden at once, only its topmost object is printed: a
				// child is skipped when its parent was visible before and is hidden now.
				if (parent == null || now[parent].visible || !before[parent].visible)
				{
					Console.WriteLine("- " + path(obj));
				}
			}
			else if (look.visible)
			{
				if (look.text != was.text) Console.WriteLine("~ " + path(obj) + " \"" + look.text + "\"");
				if (look.sprite != was.sprite) Console.WriteLine("~ " + path(obj) + " [" + look.sprite + "]");
				if (look.color != was.color) Console.WriteLine("~ " + path(obj) + " color " + look.color);
			}
		}
		before = now;
	}

	//	音だけのオブジェクトは画面に出ない
	private static void look(GameObject obj, Dictionary<GameObject, Look> all)
	{
		// Returning here also leaves the object's children out of the snapshot.
		if (obj.GetComponent<AudioSource>() != null || obj.GetComponent<SoundMgr>() != null) return;
		Text text = obj.GetComponent<Text>();
		Image image = obj.GetComponent<Image>();
		// A Text's colour wins over an Image's on the same object; with neither, color stays null
		// and never shows as a change.
		Color? color = text != null ? text.color : image != null ? image.color : (Color?)null;
		all[obj] = new Look {
			visible = obj.activeInHierarchy,
			text = text == null ? null : text.text,
			sprite = image == null || image.sprite == null ? null : image.sprite.name,
			color = color == null ? null : string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##}, {3:0.##})", color.Value.r, color.Value.g, color.Value.b, color.Value.a)
		};
		foreach (GameObject child in obj.children)
		{
			look(child, all);
		}
	}

	private static string path(GameObject obj)
	{
		// Names from the root down, joined by /, e.g. KAKUSI_1/fadeImg/messageText for a room's
		// message text under its fade image.
		return obj.parent == null ? obj.name : path(obj.parent) + "/" + obj.name;
	}
}
