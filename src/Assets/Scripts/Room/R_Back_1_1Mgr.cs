/*
 * The locked-door view. changeAction shows the door image for KEY value 2 and the book image for
 * any nonzero INIT_BOOK2. pushEvent moves the door through its states: locked message, open with
 * the key, then mgr.endAnimation. The hint button follows mgr.hintMode being 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class R_Back_1_1Mgr : RoomRootMgr
{
	public Button hintBtn1;
	public Image bookImg;
	public Image doorImg;

	// Use this for initialization
	void Start()
	{
	}

	//--------------------------------------------------
	// 外のメソッドから呼び出されるアクション
	//--------------------------------------------------
	public override void changeAction()
	{
		if (mgr.itemDic["KEY"] == 2)
		{
			doorImg.gameObject.SetActive(true);
		}
		else
		{
			doorImg.gameObject.SetActive(false);
		}

		if (mgr.itemDic["INIT_BOOK2"] == 0)
		{
			bookImg.gameObject.SetActive(false);
		}
		else
		{
			bookImg.gameObject.SetActive(true);
		}

		if (isHint)
		{
			setHintMode();
		}
	}

	public override void pushEvent(string str)
	{
		// Once KEY is 2, any press calls endAnimation. The first KEY check makes the order matter:
		// the first press with the key selected only opens the door, and the next press ends.
		if (mgr.itemDic["KEY"] == 2)
		{
			mgr.endAnimation();
		}
		else
		{
			// Without the KEY item selected, the locked message is shown and no value changes.
			if (mgr.isSelected("KEY"))
			{
				mgr.soundMgr.playSE(SoundMgr.GAME_DOOR);
				// Writing 2 marks the key as used, which also makes the door image show in this
				// view and in R_Back_1Mgr.
				mgr.updateValue("KEY", 2);
				doorImg.gameObject.SetActive(true);
			}
			else
			{
				mgr.showMessage("鍵がかかっている");
			}
		}
	}

	//--------------------------------------------------
	// ヒントアイテムの表示切り替え
	//--------------------------------------------------
	public override void setHintMode()
	{
		if (mgr.hintMode == 1)
		{
			hintBtn1.gameObject.SetActive(true);
		}
		else
		{
			hintBtn1.gameObject.SetActive(false);
		}
	}

	//--------------------------------------------------
	// ヒントボタン押下
	//--------------------------------------------------
	public void pushHintBtn(int index)
	{
	}

	//--------------------------------------------------
	// 毎フレーム実行
	//--------------------------------------------------
	void Update()
	{
	}
}
