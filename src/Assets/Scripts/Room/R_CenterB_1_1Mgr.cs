/*
 * Manages two hint buttons for this view. Both are shown together only while mgr.hintMode is 1.
 * Index 0 gives a fixed hint, and index 1 gives a hint whose call depends on the HINT_CB11 entry
 * in hintDic. Presses on the view itself do nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class R_CenterB_1_1Mgr : RoomRootMgr
{
	public Button hintBtn1;
	public Button hintBtn2;

	// Use this for initialization
	void Start()
	{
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
		// Index values other than 0 and 1 show nothing.
		if (index == 0)
		{
			mgr.showHint("校章かな？");
		}
		else if (index == 1)
		{
			// While hintDic holds 0 for HINT_CB11, the hint goes through showHintSp with that key;
			// any other value uses plain showHint with the same text.
			if (mgr.hintDic["HINT_CB11"] == 0)
			{
				mgr.showHintSp("ひし形に13", "HINT_CB11");
			}
			else
			{
				mgr.showHint("ひし形に13");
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
