// The host's part of Unity: builds the scenes as the scene files would fill the scripts' public fields,
// hands the player's taps to the scripts and runs the frames. The tests drive the game through it too.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class SceneBuilder
{
	//	配列の長さ（スクリプトが使う添字がすべて入る長さ）。ほかは 5、ダイヤルの記号は 10
	private static readonly Dictionary<string, int> arrayLengths = new Dictionary<string, int> {
		{ "R_Soko_2_1_1Mgr.inputImgs", 30 }, { "R_Init2_1_1Mgr.bookSps", 25 },
		{ "R_Init1_2_1Mgr.inputImgs", 4 }, { "R_Init2_1_2Mgr.inputImgs", 4 }, { "R_Sosa_1_2_1Mgr.inputImgs", 4 },
		{ "R_CenterA_3_1_1Mgr.inputImgs", 3 }, { "R_Soko_1Mgr.inputImgs", 3 },
		{ "GameMgr.itemImgs", typeof(Const).GetFields().Count(f => f.Name.StartsWith("ITEM_")) },
		{ "SoundMgr.seList", soundNames().Length }
	};

	//	親子関係：xxxObj の中に xxx で始まるもの。ほかはこの表のとおり（親が配列なら i 番目は親の i 番目の子）、なければスクリプトのオブジェクトの子
	private static readonly Dictionary<string, string> parents = new Dictionary<string, string> {
		{ "R_Kakusi_1Mgr.messageText", "fadeImg" }, { "R_Kakusi_1Mgr.closeObj", "fadeImg" },
		{ "R_CenterB_2_3Mgr.isyoBtnLabel", "isyoBtn" }, { "R_CenterB_4_2_3Mgr.appTitleText", "popupObj" },
		{ "R_Init1_2Mgr.upSubImg", "upImg" }, { "R_Init2_1_1Mgr.bookSubImgs", "bookImgs" },
		{ "Ending3Mgr.tweetBtnText", "endObj" }
	};

	//	隠れて始まるもの：ヒントボタンのほか、この表のもの
	private static readonly string[] hiddenFields = { "R_CenterB_4_2_2Mgr.keyImg", "R_CenterB_4_2_3Mgr.popupObj", "R_Init2_1_1Mgr.bookImgs" };

	/// <summary>
	/// Scripts of the current scene in build order; fill wires script fields from it, and tap and
	/// script&lt;T&gt; look scripts up in it.
	/// </summary>
	public static List<MonoBehaviour> scene = new List<MonoBehaviour>();

	//	シーンのスクリプト（読み込みの順）。ないシーンは null
	public static Type[] scripts(string sceneName)
	{
		switch (sceneName)
		{
			case "InitStoryScene":
				return new[] { typeof(SoundMgr), typeof(InitStoryMgr) };
			case "GameScene":
				// Every non-abstract RoomRootMgr subclass in the game's assembly counts as a room,
				// ordered by name; SoundMgr comes first and GameMgr last.
				IEnumerable<Type> rooms = typeof(GameMgr).Assembly.GetTypes()
					.Where(t => t.IsSubclassOf(typeof(RoomRootMgr)) && !t.IsAbstract).OrderBy(t => t.Name);
				return new[] { typeof(SoundMgr), typeof(LastMgr) }.Concat(rooms).Append(typeof(GameMgr)).ToArray();
			case "EndingScene":
				return new[] { typeof(SoundMgr), typeof(Ending3Mgr) };
			case "TitleScene":
				// An empty list, not null, so the title scene is accepted but builds no objects.
				return new Type[0];
		}
		return null;
	}

	public static void build(string sceneName)
	{
		scene = new List<MonoBehaviour>();
		foreach (Type type in scripts(sceneName))
		{
			// One root object per script, named by objectName.
			scene.Add((MonoBehaviour)new GameObject(objectName(type)).AddComponent(type));
		}
		// Filling waits until every script exists, so a field can refer to any script of the scene
		// whatever its place in the order.
		foreach (MonoBehaviour script in scene)
		{
			fill(script);
		}
	}

	//	部屋は R_ と Mgr を除いた大文字（R_Mgr は R）
	private static string objectName(Type type)
	{
		if (!type.IsSubclassOf(typeof(RoomRootMgr))) return type.Name;
		// Substring drops the leading R_ and the trailing Mgr: R_Soko_2_1_1Mgr gives Soko_2_1_1,
		// then SOKO_2_1_1.
		string name = type.Name.Substring(2, type.Name.Length - 5).ToUpper();
		return name == "" ? "R" : name;
	}

	private static string[] soundNames()
	{
		// Constants sorted by value, so with values 0, 1, 2 the names line up with seList indexes
		// 0, 1, 2.
		return typeof(SoundMgr).GetFields().Where(f => f.IsLiteral).OrderBy(f => (int)f.GetValue(null)).Select(f => f.Name).ToArray();
	}

	private static void fill(MonoBehaviour script)
	{
		string typeName = script.GetType().Name;
		Dictionary<string, GameObject> made = new Dictionary<string, GameObject>();
		foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			Type type = field.FieldType;
			Type element = type.IsArray ? type.GetElementType() : type;
			if (typeof(MonoBehaviour).IsAssignableFrom(element))
			{
				// Script-typed fields get scripts of the scene: a single field gets the first
				// match or null, an array gets every match.
				MonoBehaviour[] found = scene.Where(element.IsInstanceOfType).ToArray();
				if (!type.IsArray)
				{
					field.SetValue(script, found.FirstOrDefault());
					continue;
				}
				Array list = Array.CreateInstance(element, found.Length);
				found.CopyTo(list, 0);
				field.SetValue(script, list);
			}
			else if (typeof(UnityEngine.Object).IsAssignableFrom(element))
			{
				string parentName;
				parents.TryGetValue(typeName + "." + field.Name, out parentName);
				// Without a table entry, an object already made whose name is some prefix plus Obj
				// becomes the parent of fields starting with that prefix, e.g. fooText under
				// fooObj; with no such object the script's own object is used.
				parentName = parentName ?? made.Keys.FirstOrDefault(k => k.EndsWith("Obj") && k != field.Name && field.Name.StartsWith(k.Substring(0, k.Length - 3)));
				// When the parent is an array field, made holds only its elements (bookImgs[0] and
				// so on), so this gives null and each element below takes the parent element with
				// its own index.
				GameObject parent = parentName == null ? script.gameObject : made.GetValueOrDefault(parentName);
				// Hint buttons and the listed fields start inactive; all others start shown.
				bool shown = !field.Name.StartsWith("hintBtn") && !hiddenFields.Contains(typeName + "." + field.Name);
				if (!type.IsArray)
				{
					field.SetValue(script, placeholder(element, field.Name, parent ?? made[parentName], made, shown));
					continue;
				}
				int length;
				//	ダイヤルのボタンは文字と同じ数
				if (!arrayLengths.TryGetValue(typeName + "." + (field.Name == "btns" ? "inputImgs" : field.Name), out length)) length = field.Name == "inputSps" ? 10 : 5;
				Array list = Array.CreateInstance(element, length);
				// Arrays of SoundMgr are named after the sound constants, so a played sound is
				// reported under its constant's name.
				string[] names = script is SoundMgr ? soundNames() : null;
				for (int i = 0; i < length; i++)
				{
					// E.g. bookSubImgs[3] of R_Init2_1_1Mgr is placed under bookImgs[3].
					list.SetValue(placeholder(element, names != null ? names[i] : field.Name + "[" + i + "]", parent ?? made[parentName + "[" + i + "]"], made, shown), i);
				}
				field.SetValue(script, list);
			}
		}

		//	戻るボタンの行き先：名前の最後の _N を除いた部屋があればそこ
		RoomRootMgr room = script as RoomRootMgr;
		if (room != null)
		{
			string name = room.gameObject.name;
			// E.g. SOKO_2_1_1 gives SOKO_2_1, which is kept only if some script's object has that
			// name; a name without _ gives "".
			string back = name.Contains('_') ? name.Substring(0, name.LastIndexOf('_')) : "";
			room.backRoomStr = scene.Any(s => s.gameObject.name == back) ? back : "";
		}
	}

	//	空の部品：スプライトは名前だけ、ほかはオブジェクト（と部品）
	private static UnityEngine.Object placeholder(Type type, string name, GameObject parent, Dictionary<string, GameObject> made, bool shown)
	{
		// A sprite is a bare named asset: it gets no object, is not recorded in made and so can
		// never be a parent.
		if (type == typeof(Sprite)) return new Sprite { name = name };
		GameObject obj = new GameObject(name, parent);
		obj.SetActive(shown);
		// Later fields find their parents here by name; a name made twice keeps the newer object.
		made[name] = obj;
		return type == typeof(GameObject) ? obj : obj.AddComponent(type);
	}

	//--------------------------------------------------
	// ホストの操作：開始、タップ、時間
	//--------------------------------------------------
	public static void start(string sceneName, string dataFolder)
	{
		// Set before loading so that PlayerPrefs reads and writes its file in the data folder from
		// the scene's first frame on.
		Application.persistentDataPath = dataFolder;
		EngineLoop.sceneBuilder = build;
		// Only records the name; the first frame builds the scene through sceneBuilder.
		SceneManager.LoadScene(sceneName);
		frame();
	}

	//	1フレーム。シーンを読み込んだら、その Start まで進める
	public static void frame()
	{
		if (EngineLoop.runFrame())
		{
			EngineLoop.runFrame();
		}
	}

	public static void wait(float seconds)
	{
		// The frame count is seconds / frameTime rounded half to even (Math.Round's default), so a
		// wait of 2.5 frames runs 2, and zero or negative seconds run none.
		for (int i = 0; i < Math.Round(seconds / EngineLoop.frameTime); i++)
		{
			frame();
		}
	}

	//	ボタンの onClick と同じ：スクリプトの public メソッドを呼ぶ
	public static void tap(string scriptName, string methodName, string arg = null)
	{
		MonoBehaviour script = scene.FirstOrDefault(s => s.GetType().Name == scriptName);
		if (script == null) throw new ArgumentException("no script " + scriptName + " in this scene");
		MethodInfo method = script.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.Instance);
		if (method == null) throw new ArgumentException("no method " + scriptName + "." + methodName);
		ParameterInfo[] parameters = method.GetParameters();
		// Only the first parameter gets a value: an int parameter parses arg (no arg throws
		// ArgumentNullException), any other gets the string or null, and a mismatched type makes
		// Invoke throw ArgumentException.
		object[] args = parameters.Length == 0 ? null : new object[] { parameters[0].ParameterType == typeof(int) ? (object)int.Parse(arg) : arg };
		try
		{
			method.Invoke(script, args);
		}
		catch (TargetInvocationException e)
		{
			// An exception thrown inside the script's method is unwrapped and reported, and the
			// frame below still runs.
			EngineLoop.reportError(e.InnerException);
		}
		frame();
	}

	public static T script<T>() where T : MonoBehaviour
	{
		// Throws if the scene has no script of type T.
		return (T)scene.First(s => s is T);
	}
}
