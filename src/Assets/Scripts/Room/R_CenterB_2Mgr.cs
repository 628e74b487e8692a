/*
 * A passive view whose four overlay images mirror item values from mgr each time changeAction
 * runs. The note shows for GOLD_PEN 2, the clock for any nonzero DENGEN, the wall for GOLD_CARD 2,
 * and the photo for PHOTO 2. Presses and hint presses do nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class R_CenterB_2Mgr : RoomRootMgr
{
	public Button hintBtn1;

	public Image noteImg;
	public Image clockImg;
	public Image wallImg;
	public Image photoImg;

	// Use this for initialization
	void Start()
	{
	}

	//--------------------------------------------------
	// 外のメソッドから呼び出されるアクション
	//--------------------------------------------------
	public override void changeAction()
	{
		if (mgr.itemDic["GOLD_PEN"] == 2)
		{
			noteImg.gameObject.SetActive(true);
		}
		else
		{
			noteImg.gameObject.SetActive(false);
		}

		// The clock shows once DENGEN is nonzero. R_CenterB_2_1_2Mgr sets it to 1 when the power
		// item is picked up.
		if (mgr.itemDic["DENGEN"] == 0)
		{
			clockImg.gameObject.SetActive(false);
		}
		else
		{
			clockImg.gameObject.SetActive(true);
		}

		if (mgr.itemDic["GOLD_CARD"] == 2)
		{
			wallImg.gameObject.SetActive(true);
		}
		else
		{
			wallImg.gameObject.SetActive(false);
		}

		// PHOTO reaches 2 when the photo is placed in R_CenterB_2_1_2Mgr, so this overlay follows
		// that action.
		if (mgr.itemDic["PHOTO"] == 2)
		{
			photoImg.gameObject.SetActive(true);
		}
		else
		{
			photoImg.gameObject.SetActive(false);
		}

		if (isHint)
		{
			setHintMode();
		}
	}

	public override void pushEvent(string str)
	{
	}

	//--------------------------------------------------
	// ヒントアイテムの表示切り替え
	//--------------------------------------------------
	public override void setHintMode()
	{
		// Any hintMode other than 1 hides the hint button.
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
