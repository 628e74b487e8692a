/*
 * A wider view that mirrors the bucket flag and the DENGEN, GOLD_CARD and PHOTO item values into
 * images each time changeAction runs. The hint button follows mgr.hintMode and shows the same text
 * for any index.
 */
using UnityEngine;
using UnityEngine.UI;

public class R_CenterB_2_1Mgr : RoomRootMgr
{
	public Button hintBtn1;
	public Image baketuImg;
	public Image clockImg;
	public Image wallImg;
	public Image photoImg;
	public Button wallBtn;

	// Use this for initialization
	void Start()
	{
	}

	//--------------------------------------------------
	// 外のメソッドから呼び出されるアクション
	//--------------------------------------------------
	public override void changeAction()
	{
		// The bucket image shows for any nonzero BAKETU flag, which R_CenterB_2_1_1Mgr sets to 1.
		if (mgr.flgDic["BAKETU"] == 0)
		{
			baketuImg.gameObject.SetActive(false);
		}
		else
		{
			baketuImg.gameObject.SetActive(true);
		}

		if (mgr.itemDic["DENGEN"] == 0)
		{
			clockImg.gameObject.SetActive(false);
		}
		else
		{
			clockImg.gameObject.SetActive(true);
		}

		// wallImg and wallBtn are always set opposite each other: the button is active until
		// GOLD_CARD reaches 2, then the image replaces it.
		if (mgr.itemDic["GOLD_CARD"] == 2)
		{
			wallImg.gameObject.SetActive(true);
			wallBtn.gameObject.SetActive(false);
		}
		else
		{
			wallImg.gameObject.SetActive(false);
			wallBtn.gameObject.SetActive(true);
		}

		// The photo overlay shows only for PHOTO value 2.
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
		// The index is ignored, so every hint press gives this one text.
		mgr.showHint("本棚に何かありそうです");
	}

	//--------------------------------------------------
	// 毎フレーム実行
	//--------------------------------------------------
	void Update()
	{
	}
}
