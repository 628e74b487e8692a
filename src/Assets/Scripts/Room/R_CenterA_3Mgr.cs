/*
 * Only manages one hint button. changeAction refreshes it through setHintMode when isHint is set,
 * and the button is shown just while mgr.hintMode is 1. pushEvent and pushHintBtn are empty.
 */
using UnityEngine;
using UnityEngine.UI;

public class R_CenterA_3Mgr : RoomRootMgr
{
	public Button hintBtn1;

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
		// Any hintMode other than 1 hides the button.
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
