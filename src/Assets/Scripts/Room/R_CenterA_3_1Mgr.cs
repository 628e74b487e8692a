/*
 * The eraser pickup view. The eraser image shows while KESIGOMU is 0, and a press picks the eraser
 * up through mgr.updateValue. The single hint button follows mgr.hintMode.
 */
using UnityEngine;
using UnityEngine.UI;

public class R_CenterA_3_1Mgr : RoomRootMgr
{
	public Button hintBtn1;
	public Image kesigomuImg;

	// Use this for initialization
	void Start()
	{
	}

	//--------------------------------------------------
	// 外のメソッドから呼び出されるアクション
	//--------------------------------------------------
	public override void changeAction()
	{
		// Only value 0 (not yet taken) shows the eraser. Values 1 and 2, which other views treat
		// as held and used, both hide it.
		if (mgr.itemDic["KESIGOMU"] == 0)
		{
			kesigomuImg.gameObject.SetActive(true);
		}
		else
		{
			kesigomuImg.gameObject.SetActive(false);
		}

		if (isHint)
		{
			setHintMode();
		}
	}

	public override void pushEvent(string str)
	{
		// The image is hidden only when updateValue reports success; a false result leaves the
		// view as it was.
		if (mgr.updateValue("KESIGOMU", 1))
		{
			kesigomuImg.gameObject.SetActive(false);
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
