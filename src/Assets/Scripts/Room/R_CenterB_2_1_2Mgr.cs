/*
 * A clock view with two actions chosen by the press tag. PHOTO places the selected photo, setting
 * the PHOTO value to 2. Any other tag picks up the power item through updateValue. changeAction
 * mirrors the DENGEN and PHOTO values into the images and keeps the photo button and image
 * opposite each other.
 */
using UnityEngine;
using UnityEngine.UI;

public class R_CenterB_2_1_2Mgr : RoomRootMgr
{
	public Button hintBtn1;
	public Image dengenImg;
	public Image photoImg;
	public Button photoBtn;

	// Use this for initialization
	void Start()
	{
	}

	//--------------------------------------------------
	// 外のメソッドから呼び出されるアクション
	//--------------------------------------------------
	public override void changeAction()
	{
		// The power image shows only while DENGEN is 0, meaning it has not been taken yet.
		if (mgr.itemDic["DENGEN"] == 0)
		{
			dengenImg.gameObject.SetActive(true);
		}
		else
		{
			dengenImg.gameObject.SetActive(false);
		}

		if (mgr.itemDic["PHOTO"] == 2)
		{
			photoBtn.gameObject.SetActive(false);
			photoImg.gameObject.SetActive(true);
		}
		else
		{
			photoBtn.gameObject.SetActive(true);
			photoImg.gameObject.SetActive(false);
		}

		if (isHint)
		{
			setHintMode();
		}
	}

	public override void pushEvent(string str)
	{
		// The PHOTO tag needs the photo item selected; otherwise nothing changes and no message is
		// shown.
		if (str == "PHOTO")
		{
			if (mgr.isSelected("PHOTO"))
			{
				// Value 2 marks the photo as placed, which also turns on the photo overlays in the
				// CenterB_2 views.
				mgr.updateValue("PHOTO", 2);
				photoImg.gameObject.SetActive(true);
				photoBtn.gameObject.SetActive(false);
			}
		}
		else
		{
			// The sound and hiding run only when updateValue reports success; a false result
			// leaves the image in place.
			if (mgr.updateValue("DENGEN", 1))
			{
				mgr.soundMgr.playSE(SoundMgr.GAME_DENGEN);
				dengenImg.gameObject.SetActive(false);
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
		// The index is ignored, so every hint press gives this one text.
		mgr.showHint("短針に何かついてますね");
	}

	//--------------------------------------------------
	// 毎フレーム実行
	//--------------------------------------------------
	void Update()
	{
	}
}
