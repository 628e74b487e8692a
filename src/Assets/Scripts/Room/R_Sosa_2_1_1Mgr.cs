/*
 * Launch room for the rocket: the first push starts LastMgr's animation with input locked, and
 * afterPlanet, called when that animation ends, records ROCKET_ANS and unlocks input.
 */
using UnityEngine;
using UnityEngine.UI;

public class R_Sosa_2_1_1Mgr : RoomRootMgr
{
	public Button hintBtn1;

	//	ロケット発射の演出
	public LastMgr lastMgr;

	void Awake()
	{
		// The animation stays hidden until pushEvent shows it.
		lastMgr.gameObject.SetActive(false);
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
		// Any button string starts the launch; once ROCKET_ANS is 1, pushes do nothing.
		if (mgr.flgDic["ROCKET_ANS"] == 0)
		{
			mgr.setSousaFlg(false);
			lastMgr.gameObject.SetActive(true);
			lastMgr.startAnime();
		}
	}

	//--------------------------------------------------
	// 隕石を壊したあと（LastMgr から呼ばれる）
	//--------------------------------------------------
	public void afterPlanet()
	{
		mgr.updateFlg("ROCKET_ANS", 1);
		mgr.setSousaFlg(true);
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
		// index is ignored because this room has a single hint.
		mgr.showHint("ロケットを発射してみましょう");
	}
}
