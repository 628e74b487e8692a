/*
 * A three-digit dial lock. Each press advances one digit through the inputSps sprites, and when
 * the digits read 986 it plays the correct sound and runs correctAnime. correctAnime blocks input
 * and sets the CENTERA flag. It marks a held eraser as used, hides the dial buttons, and reveals
 * the result images one second apart. It then restores input and moves to room CENTERB_5.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class R_CenterA_3_1_1Mgr : RoomRootMgr
{
	public Button hintBtn1;
	public Button hintBtn2;

	public GameObject[] btns;
	public Sprite[] inputSps;
	public Image[] inputImgs;
	private int[] inputArray;

	public Image correctImg;
	public Image correctSubImg;
	public Sprite[] correctSubSps;

	// Use this for initialization
	void Start()
	{
		// Three slots, all starting at 0, to match inputSps[0] placed on every image.
		inputArray = new int[3];
		for (int a = 0; a < inputImgs.Length; a++)
		{
			inputImgs[a].sprite = inputSps[0];
		}

		correctImg.gameObject.SetActive(false);
		correctSubImg.gameObject.SetActive(false);
		correctSubImg.sprite = correctSubSps[0];
	}

	//--------------------------------------------------
	// 外のメソッドから呼び出されるアクション
	//--------------------------------------------------
	public override void changeAction()
	{
		if (isHint)
		{
			setHintMode();
		}
	}

	public override void pushEvent(string str)
	{
		// str must parse to a slot index from 0 to 2. The slot's value then steps forward and
		// wraps: with 10 sprites, a 9 becomes 10, which equals Length, so it returns to 0.
		int index = int.Parse(str);
		int val = inputArray[index];
		val += 1;
		if (val == inputSps.Length)
		{
			val = 0;
		}
		inputArray[index] = val;
		inputImgs[index].sprite = inputSps[val];
		// The digits are joined with no separator, so values 9, 8, 6 give "986". This check runs
		// after every single press.
		string ans = string.Format("{0}{1}{2}", inputArray[0], inputArray[1], inputArray[2]);
		if (ans == "986")
		{
			mgr.soundMgr.playSE(SoundMgr.GAME_CORRECT);
			StartCoroutine(correctAnime());
		}
		else
		{
			mgr.soundMgr.playSE(SoundMgr.GAME_CHANGE);
		}
	}

	private IEnumerator correctAnime()
	{
		// Input stays blocked for the four one-second steps and is restored just before the room
		// change.
		mgr.setSousaFlg(false);

		mgr.updateFlg("CENTERA", 1);
		// Only a held eraser (value 1) is promoted to used (2); values 0 and 2 are left alone.
		if (mgr.itemDic["KESIGOMU"] == 1)
		{
			mgr.updateValue("KESIGOMU", 2);
		}

		// The dial buttons are hidden so the solved combination cannot be changed again.
		for (int a = 0; a < btns.Length; a++)
		{
			btns[a].gameObject.SetActive(false);
		}

		yield return new WaitForSeconds(1f);
		correctImg.gameObject.SetActive(true);

		yield return new WaitForSeconds(1f);
		correctSubImg.gameObject.SetActive(true);

		yield return new WaitForSeconds(1f);
		mgr.soundMgr.playSE(SoundMgr.GAME_TANA_DON);
		// The second result sprite is swapped in together with the sound.
		correctSubImg.sprite = correctSubSps[1];

		yield return new WaitForSeconds(1f);

		mgr.setSousaFlg(true);
		mgr.PushRoomBtn("CENTERB_5");
		mgr.showMessage("よし、いろいろ見て回ろう");
	}

	//--------------------------------------------------
	// ヒントアイテムの表示切り替え
	//--------------------------------------------------
	public override void setHintMode()
	{
		if (mgr.hintMode == 1)
		{
			hintBtn1.gameObject.SetActive(true);
			hintBtn2.gameObject.SetActive(true);
		}
		else
		{
			hintBtn1.gameObject.SetActive(false);
			hintBtn2.gameObject.SetActive(false);
		}
	}

	//--------------------------------------------------
	// ヒントボタン押下
	//--------------------------------------------------
	public void pushHintBtn(int index)
	{
		if (index == 0)
		{
			mgr.showHint("ノートを手掛かりに");
		}
		else if (index == 1)
		{
			if (mgr.hintDic["HINT_CA311"] == 0)
			{
				mgr.showHintSp("ある数から2つの数字を引いてみましょう", "HINT_CA311");
			}
			else
			{
				mgr.showHint("ある数から2つの数字を引いてみましょう");
			}
		}
	}

	//--------------------------------------------------
	// 毎フレーム実行
	//--------------------------------------------------
	void Update()
	{
	}
}
