/*
 * A bin view whose single press depends on state cached by changeAction. The CAMERA_WATCH flag
 * decides whether a press only shows a message or sets the BAKETU flag to 1 and swaps the button
 * for the image. The bucket image and button are kept opposite each other.
 */
using UnityEngine;
using UnityEngine.UI;

public class R_CenterB_2_1_1Mgr : RoomRootMgr
{
	public Button hintBtn1;
	public Button baketuBtn;
	public Image baketuImg;

	// Use this for initialization
	void Start()
	{
	}

	//--------------------------------------------------
	// 外のメソッドから呼び出されるアクション
	//--------------------------------------------------
	private bool flg;
	/// <summary>
	/// flg caches whether CAMERA_WATCH is nonzero. pushEvent reads only this cached value, so
	/// changeAction must run before presses for them to see the current flag.
	/// </summary>
	public override void changeAction()
	{
		// While CAMERA_WATCH is 0, the bucket stays hidden and pressable even if BAKETU was
		// already set.
		if (mgr.flgDic["CAMERA_WATCH"] == 0)
		{
			baketuImg.gameObject.SetActive(false);
			baketuBtn.gameObject.SetActive(true);
			flg = false;
		}
		else
		{
			flg = true;
			if (mgr.flgDic["BAKETU"] == 0)
			{
				baketuImg.gameObject.SetActive(false);
				baketuBtn.gameObject.SetActive(true);
			}
			else
			{
				baketuImg.gameObject.SetActive(true);
				baketuBtn.gameObject.SetActive(false);
			}
		}

		if (isHint)
		{
			setHintMode();
		}
	}

	public override void pushEvent(string str)
	{
		// A false flg gives only the message and changes no state.
		if (!flg)
		{
			mgr.showMessage("紙パックがいっぱいだ");
		}
		else
		{
			mgr.soundMgr.playSE(SoundMgr.GAME_GOMIBAKO);
			// Setting BAKETU to 1 also makes R_CenterB_2_1Mgr show its bucket image.
			mgr.updateFlg("BAKETU", 1);
			baketuImg.gameObject.SetActive(true);
			baketuBtn.gameObject.SetActive(false);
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
		mgr.showHint("青いゴミ箱");
	}

	//--------------------------------------------------
	// 毎フレーム実行
	//--------------------------------------------------
	void Update()
	{
	}
}
