/*
 * Test harness that runs a scene the way the host would. The constructor routes engine reports
 * into events and builds the scene with a save folder, and taps call scripts' public methods by
 * name with one string argument. Helpers read the item bar from the shown images' sprite names and
 * find the single active room.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine is one per process, as in Unity: the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// A game run as the host runs it: the scene that host/ builds, taps on the scripts' public methods, game time.
public sealed class Play : IDisposable
{
	public readonly List<string> events = new List<string>();

	public Play(string sceneName = "GameScene", string folder = null)
	{
		// Every report, including the sound and scene lines the tests look for, goes into events.
		EngineLoop.report = events.Add;
		SceneBuilder.start(sceneName, folder ?? newFolder());
	}

	public static string newFolder()
	{
		// Each call makes a new folder; tests pass the same folder to two Plays to continue one
		// save.
		return Directory.CreateTempSubdirectory("escape").FullName;
	}

	public GameMgr mgr { get { return SceneBuilder.script<GameMgr>(); } }

	public T script<T>() where T : MonoBehaviour
	{
		return SceneBuilder.script<T>();
	}

	public void tap(string scriptName, string methodName, string arg = null)
	{
		SceneBuilder.tap(scriptName, methodName, arg);
	}

	public void pushEvent(string scriptName, params string[] args)
	{
		foreach (string arg in args)
		{
			tap(scriptName, "pushEvent", arg);
		}
	}

	public void room(string name)
	{
		tap("GameMgr", "PushRoomBtn", name);
	}

	// ダイヤル i を answer[i] 回まわす
	public void dial(string scriptName, string answer)
	{
		for (int i = 0; i < answer.Length; i++)
		{
			// answer[i] - '0' is the digit's value: '7' gives seven taps and '0' gives none.
			for (int n = 0; n < answer[i] - '0'; n++)
			{
				tap(scriptName, "pushEvent", i.ToString());
			}
		}
	}

	public void wait(float seconds)
	{
		SceneBuilder.wait(seconds);
	}

	// アイテム欄の絵から場所を探して押す
	public void select(string item)
	{
		// Finds the slot whose sprite was loaded as Item/ plus the name; the test fails if the
		// item is not in the bar.
		int index = Array.FindIndex(mgr.itemImgs, img => img.gameObject.activeSelf && img.sprite.name == "Item/" + item);
		Assert.True(index >= 0, item + " is not in the bar");
		tap("GameMgr", "pushItemBtn", index.ToString());
	}

	public string[] bar()
	{
		// Substring(5) strips the Item/ prefix that drawItem loads from.
		return mgr.itemImgs.Where(img => img.gameObject.activeSelf).Select(img => img.sprite.name.Substring(5)).ToArray();
	}

	public void give(string item)
	{
		mgr.updateValue(item, 1);
		select(item);
	}

	public bool shown(UnityEngine.Object obj)
	{
		GameObject gameObject = obj as GameObject ?? ((Component)obj).gameObject;
		return gameObject.activeInHierarchy;
	}

	public string message { get { return mgr.messageText.gameObject.activeSelf ? mgr.messageText.text : null; } }

	/// <summary>
	/// Single throws unless exactly one room is active.
	/// </summary>
	public RoomRootMgr nowRoom { get { return mgr.rooms.Single(r => r.gameObject.activeSelf); } }

	public void Dispose()
	{
		// Any reported error fails the test even if every assert passed.
		Assert.DoesNotContain(events, e => e.StartsWith("error"));
	}
}
