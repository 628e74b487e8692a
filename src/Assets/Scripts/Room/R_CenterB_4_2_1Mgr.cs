/*
 * Lets GOLD_PEN be taken once BUTUZOU is set. changeAction shows the pen while GOLD_PEN is 0, and
 * when BUTUZOU is 1 it sets flg and swaps in penSp. pushEvent gives the pen only when flg is set;
 * before that, it shows a message.
 */
using UnityEngine;
using UnityEngine.UI;

public class R_CenterB_4_2_1Mgr : RoomRootMgr {
	public Button hintBtn1;

	public Image penImg;
	public Sprite penSp;

	/// <summary>
	/// Only changeAction sets this, and nothing here clears it, so it stays true for the life of
	/// this object.
	/// </summary>
	private bool flg ;
	// Use this for initialization
	void Start () {
	
	}
	
	#region implemented abstract members of RoomRootMgr
	public override void changeAction (){
		if (mgr.itemDic ["GOLD_PEN"] == 0) {
				penImg.gameObject.SetActive (true);
				if (mgr.flgDic ["BUTUZOU"] == 1) {
						flg = true;
						penImg.sprite = penSp;
				}
		} else {
						penImg.gameObject.SetActive (false);
		}
		if (isHint) {
			setHintMode ();
		}
	}

	public override void pushEvent (string str)
	{
		if (!flg) {
			mgr.showMessage("ん～抜けない・・・");
		}else{
			// The pen image hides and the sound plays only when updateValue returns true.
			if(mgr.updateValue ("GOLD_PEN", 1)){
				mgr.soundMgr.playSE(SoundMgr.GAME_BUTUZOU_PEN);
				penImg.gameObject.SetActive(false);
			}
		}

	}
	
	public override void setHintMode (){
		if (mgr.hintMode == 1) {
			hintBtn1.gameObject.SetActive(true);
		}else{
			hintBtn1.gameObject.SetActive(false);
		}
	}
	
	public void pushHintBtn(int index){
		mgr.showHint ("足の謎を解きましょう");
	}
	#endregion
	
	// Update is called once per frame
	void Update () {
	
	}
}
