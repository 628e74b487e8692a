/*
 * A note close-up where the selected eraser reveals the hidden note image, with three hint
 * buttons. changeAction shows noteImg for KESIGOMU value 2. pushEvent either shows a message for
 * the PEN tag or tries the eraser. pushHintBtn maps the button index to a hint text.
 */
using UnityEngine;
using UnityEngine.UI;

public class R_CenterA_1_1Mgr : RoomRootMgr
{
	public Button hintBtn1;
	public Button hintBtn2;
	public Button hintBtn3;
	public Image noteImg;

	// Use this for initialization
	void Start()
	{
	}

	//--------------------------------------------------
	// 外のメソッドから呼び出されるアクション
	//--------------------------------------------------
	public override void changeAction()
	{
		if (mgr.itemDic["KESIGOMU"] == 2)
		{
			noteImg.gameObject.SetActive(true);
		}
		else
		{
			noteImg.gameObject.SetActive(false);
		}

		if (isHint)
		{
			setHintMode();
		}
	}

	public override void pushEvent(string str)
	{
		// The PEN tag only shows a message; every other tag is treated as an attempt to use the
		// eraser.
		if (str == "PEN")
		{
			mgr.showMessage("シャーペンで書いたのかな");
		}
		else
		{
			// Nothing happens unless KESIGOMU is the selected item. On success, value 2 marks the
			// eraser as used, and noteImg is shown at once rather than waiting for changeAction.
			if (mgr.isSelected("KESIGOMU"))
			{
				mgr.soundMgr.playSE(SoundMgr.GAME_KESHIGOMU);
				mgr.updateValue("KESIGOMU", 2);
				noteImg.gameObject.SetActive(true);
			}
		}
	}

	//--------------------------------------------------
	// ヒントアイテムの表示切り替え
	//--------------------------------------------------
	public override void setHintMode()
	{
		// All three hint buttons are shown or hidden together; any hintMode other than 1 hides
		// them.
		if (mgr.hintMode == 1)
		{
			hintBtn1.gameObject.SetActive(true);
			hintBtn2.gameObject.SetActive(true);
			hintBtn3.gameObject.SetActive(true);
		}
		else
		{
			hintBtn1.gameObject.SetActive(false);
			hintBtn2.gameObject.SetActive(false);
			hintBtn3.gameObject.SetActive(false);
		}
	}

	//--------------------------------------------------
	// ヒントボタン押下
	//--------------------------------------------------
	public void pushHintBtn(int index)
	{
		if (index == 0)
		{
			mgr.showHint("シャーペンということは");
		}
		else if (index == 1)
		{
			mgr.showHint("アレで消せるかも？");
		}
		else if (index == 2)
		{
			// While hintDic holds 0 for HINT_CA11, the hint goes through showHintSp along with
			// that key; any other value uses plain showHint with the same text.
			if (mgr.hintDic["HINT_CA11"] == 0)
			{
				mgr.showHintSp("カタカナと漢数字が入ってますね", "HINT_CA11");
			}
			else
			{
				mgr.showHint("カタカナと漢数字が入ってますね");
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
