/*
 * Keeps the whole game state and the screen around the rooms. Awake loads item states, flags, seen
 * answer hints, hint mode and play time from PlayerPrefs, and each later change is written back at
 * once, so a new GameMgr resumes where the last one stopped. Rooms are found by GameObject name:
 * PushRoomBtn hides the current room, lets the next one prepare itself through changeAction, then
 * shows it. Room scripts reach this object through their mgr field to change items and flags, open
 * the message and hint windows, and lock input. itemList holds the bar in the order items reached
 * state 1, and drawItem repaints the bar from it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameMgr : MonoBehaviour
{
	public SoundMgr soundMgr;

	//	部屋（オブジェクト名は R_ と Mgr を除いた大文字：R_Init1_2Mgr は INIT1_2）
	public RoomRootMgr[] rooms;

	//	戻るボタン
	public Button backBtn;

	//	アイテム欄（入手した順に並ぶ）
	public Image[] itemImgs;

	//	メッセージとヒントのウインドウ
	public Text messageText;
	public Text hintText;

	//	操作できないときに画面をふさぐ
	public GameObject blockObj;

	//	アイテム 0:未入手 1:所持 2:使用済み
	public Dictionary<string, int> itemDic;
	//	フラグ 0 or 1
	public Dictionary<string, int> flgDic;
	//	答えのヒントを見たか 0 or 1
	public Dictionary<string, int> hintDic;
	//	ヒントボタンを出すか 0 or 1
	public int hintMode;

	/// <summary>
	/// Only these names get itemDic entries, so updateValue with any other name throws
	/// KeyNotFoundException. On reload, held items enter the bar in this array order rather than
	/// the order they were picked up.
	/// </summary>
	private static readonly string[] itemNames = {
		Const.ITEM_INIT_BOOK1, Const.ITEM_INIT_BOOK2,
		Const.ITEM_INIT2_BA, Const.ITEM_INIT2_BB, Const.ITEM_INIT2_BC, Const.ITEM_INIT2_BD, Const.ITEM_INIT2_BE,
		Const.ITEM_KESIGOMU, Const.ITEM_GOLD_PEN, Const.ITEM_GOLD_CARD, Const.ITEM_DENGEN, Const.ITEM_TUMAMI,
		Const.ITEM_KEY, Const.ITEM_CARD, Const.ITEM_CAMERA, Const.ITEM_PHOTO, Const.ITEM_CHAIR
	};
	/// <summary>
	/// Flags are stored under their own names with no prefix. updateFlg accepts any name, but Awake
	/// reloads only these, so a flag outside this list is lost on restart.
	/// </summary>
	private static readonly string[] flgNames = {
		Const.DATA_INIT1_ANS, Const.DATA_INIT2_ANS, Const.DATA_INIT3_ANS, Const.DATA_INIT4_ANS,
		Const.DATA_CENTERA, Const.DATA_BAKETU, Const.DATA_CAMERA_BOX, Const.DATA_DOOR_SOUKO, Const.DATA_ROCKET_ANS,
		Const.DATA_POSTER, Const.DATA_BUTUZOU, Const.DATA_TUMAMI, Const.DATA_PHOTO, Const.DATA_SOUSA_DOOR,
		Const.DATA_SOUSA_INIT, Const.DATA_SOUSA_TRUMP, Const.DATA_SOUSA_TRUMP_BTN, Const.DATA_CAMERA_WATCH,
		Const.DATA_ROCKET_IN, Const.DATA_TV_WATCH
	};
	private static readonly string[] hintNames = {
		Const.HINT_INIT121_1, Const.HINT_INIT121_2, Const.HINT_INIT211, Const.HINT_INIT311_1, Const.HINT_INIT311_2,
		Const.HINT_INIT41, Const.HINT_INIT412, Const.HINT_CB11, Const.HINT_CB31, Const.HINT_CB412, Const.HINT_CB4121,
		Const.HINT_CB422, Const.HINT_CB51, Const.HINT_SK1_1, Const.HINT_SK21, Const.HINT_SK211, Const.HINT_SS121_1,
		Const.HINT_SS121_2, Const.HINT_SS211_1, Const.HINT_SS211_2, Const.HINT_CA11, Const.HINT_CA311, Const.HINT_K
	};

	private Dictionary<string, RoomRootMgr> roomDic;
	/// <summary>
	/// Null until the first PushRoomBtn in Start; pushBackBtn and pushHintModeBtn dereference it.
	/// </summary>
	private RoomRootMgr nowRoom;
	private List<string> itemList;
	/// <summary>
	/// An empty string means nothing is selected.
	/// </summary>
	private string selectedItem = "";
	private float playTime;

	void Awake()
	{
		roomDic = new Dictionary<string, RoomRootMgr>();
		for (int i = 0; i < rooms.Length; i++)
		{
			// A later room with a duplicate name replaces the earlier one.
			roomDic[rooms[i].gameObject.name] = rooms[i];
		}

		//	セーブデータを読み込む
		itemDic = new Dictionary<string, int>();
		itemList = new List<string>();
		for (int i = 0; i < itemNames.Length; i++)
		{
			// The ITEM_ prefix keeps item keys apart from flag keys in PlayerPrefs.
			itemDic[itemNames[i]] = PlayerPrefs.GetInt("ITEM_" + itemNames[i], 0);
			if (itemDic[itemNames[i]] == 1)
			{
				itemList.Add(itemNames[i]);
			}
		}

		flgDic = new Dictionary<string, int>();
		for (int i = 0; i < flgNames.Length; i++)
		{
			flgDic[flgNames[i]] = PlayerPrefs.GetInt(flgNames[i], 0);
		}

		// A missing list reads as "", which splits into one empty entry that matches no hint name,
		// so every hint starts at 0.
		string[] hintList = PlayerPrefs.GetString(Const.DATA_HINT_LIST, "").Split(',');
		hintDic = new Dictionary<string, int>();
		for (int i = 0; i < hintNames.Length; i++)
		{
			hintDic[hintNames[i]] = Array.IndexOf(hintList, hintNames[i]) >= 0 ? 1 : 0;
		}

		hintMode = PlayerPrefs.GetInt(Const.DATA_HINT, 0);
		// Only whole seconds were saved, so a resumed run restarts from the last full second.
		playTime = PlayerPrefs.GetInt("GAME_TIME", 0);

		//	はじめてのときは、返しにきた本を持っている
		if (PlayerPrefs.GetInt(Const.DATA_INIT, 0) == 0)
		{
			PlayerPrefs.SetInt(Const.DATA_INIT, 1);
			updateValue(Const.ITEM_INIT_BOOK1, 1);
		}
	}

	void Start()
	{
		messageText.gameObject.SetActive(false);
		hintText.gameObject.SetActive(false);
		blockObj.gameObject.SetActive(false);
		// Every room starts hidden, so only the room that PushRoomBtn chooses is active.
		for (int i = 0; i < rooms.Length; i++)
		{
			rooms[i].gameObject.SetActive(false);
		}
		drawItem();
		PushRoomBtn("INIT1_1");
	}

	//--------------------------------------------------
	// 毎フレーム実行：プレイ時間を数える
	//--------------------------------------------------
	void Update()
	{
		// Saves only when the whole-second part changes: going from 4.98 to 5.01 writes 5, while
		// steps inside one second write nothing.
		int second = (int)playTime;
		playTime += Time.deltaTime;
		if ((int)playTime != second)
		{
			PlayerPrefs.SetInt("GAME_TIME", (int)playTime);
		}
	}

	//--------------------------------------------------
	// 部屋の移動
	//--------------------------------------------------
	public void PushRoomBtn(string str)
	{
		if (nowRoom != null)
		{
			nowRoom.gameObject.SetActive(false);
		}
		// An unknown name throws KeyNotFoundException.
		nowRoom = roomDic[str];
		// changeAction runs while the room is still inactive, so the room can set up its images
		// and messages before it appears.
		nowRoom.changeAction();
		nowRoom.gameObject.SetActive(true);
		// The back button appears only when the room names a back target, so pushBackBtn is only
		// reachable from such a room.
		backBtn.gameObject.SetActive(!string.IsNullOrEmpty(nowRoom.backRoomStr));
	}

	public void pushBackBtn()
	{
		PushRoomBtn(nowRoom.backRoomStr);
	}

	//--------------------------------------------------
	// アイテムの状態を変える。変わったら true
	// INIT2の本は 5:未入手に戻す 4,3:欄に並べる
	//--------------------------------------------------
	public bool updateValue(string item, int value)
	{
		// Values 5, 4 and 3 are aliases: 5 stores 0, while 4 and 3 store 1. For example,
		// updateValue("INIT2_BC", 4) stores 1 and appends INIT2_BC to the bar.
		if (value == 5)
		{
			value = 0;
		}
		else if (value == 4 || value == 3)
		{
			value = 1;
		}

		// An unchanged state returns false without saving or redrawing.
		if (itemDic[item] == value)
		{
			return false;
		}
		itemDic[item] = value;
		PlayerPrefs.SetInt("ITEM_" + item, value);

		// Removing first keeps each name in the list at most once; an item that returns to 1 moves
		// to the end of the bar.
		itemList.Remove(item);
		if (value == 1)
		{
			itemList.Add(item);
		}
		else if (selectedItem == item)
		{
			selectedItem = "";
		}
		drawItem();
		return true;
	}

	public void updateFlg(string flg, int value)
	{
		// There is no change check: every call saves.
		flgDic[flg] = value;
		PlayerPrefs.SetInt(flg, value);
	}

	//--------------------------------------------------
	// アイテム欄の選択（選択中をもう一度押すと解除）
	//--------------------------------------------------
	public void pushItemBtn(int index)
	{
		// Taps on empty slots past the held items are ignored and keep the current selection.
		if (index >= itemList.Count)
		{
			return;
		}
		// Tapping the selected item again clears the selection.
		selectedItem = selectedItem == itemList[index] ? "" : itemList[index];
		drawItem();
	}

	public bool isSelected(string item)
	{
		return selectedItem == item;
	}

	private void drawItem()
	{
		for (int i = 0; i < itemImgs.Length; i++)
		{
			if (i < itemList.Count)
			{
				itemImgs[i].gameObject.SetActive(true);
				itemImgs[i].sprite = Resources.Load<Sprite>("Item/" + itemList[i]);
				// The selected item is tinted red by lowering green and blue to 0.6.
				itemImgs[i].color = itemList[i] == selectedItem ? new Color(1f, 0.6f, 0.6f) : new Color(1f, 1f, 1f);
			}
			else
			{
				itemImgs[i].gameObject.SetActive(false);
			}
		}
	}

	//--------------------------------------------------
	// メッセージとヒント
	//--------------------------------------------------
	public void showMessage(string str)
	{
		messageText.text = str;
		messageText.gameObject.SetActive(true);
	}

	public void showHint(string str)
	{
		hintText.text = str;
		hintText.gameObject.SetActive(true);
	}

	//	答えのヒント：見たことを保存する
	public void showHintSp(string str, string key)
	{
		showHint(str);
		// The whole list is rebuilt from hintDic and saved. A key outside hintNames is saved too,
		// but it is dropped at the next Awake.
		hintDic[key] = 1;
		List<string> hintList = new List<string>();
		foreach (KeyValuePair<string, int> pair in hintDic)
		{
			if (pair.Value == 1)
			{
				hintList.Add(pair.Key);
			}
		}
		PlayerPrefs.SetString(Const.DATA_HINT_LIST, string.Join(",", hintList));
	}

	//	ウインドウを閉じる（HINT か MESSAGE）
	public void pushCloseBtn(string str)
	{
		// Any string other than HINT closes the message window.
		if (str == "HINT")
		{
			hintText.gameObject.SetActive(false);
		}
		else
		{
			messageText.gameObject.SetActive(false);
		}
	}

	public void pushHintModeBtn()
	{
		hintMode = hintMode == 1 ? 0 : 1;
		PlayerPrefs.SetInt(Const.DATA_HINT, hintMode);
		nowRoom.setHintMode();
	}

	//--------------------------------------------------
	// 操作できるかどうか
	//--------------------------------------------------
	public void setSousaFlg(bool flg)
	{
		// When flg is false, blockObj is shown over the screen and input is locked.
		blockObj.gameObject.SetActive(!flg);
	}

	//--------------------------------------------------
	// 脱出：プレイ時間を保存してエンディングへ
	//--------------------------------------------------
	public void endAnimation()
	{
		setSousaFlg(false);
		// Saves the exact whole seconds before the scene changes, because Update saves only on
		// second boundaries.
		PlayerPrefs.SetInt("GAME_TIME", (int)playTime);
		SceneManager.LoadScene("EndingScene");
	}
}
