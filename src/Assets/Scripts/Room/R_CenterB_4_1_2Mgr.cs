/*
 * Lets the POSTER flag be set from this room. Pushing POSTER plays a sound, sets the flag to 1 and
 * swaps the button for the poster image; changeAction restores that view from the flag on later
 * visits. URA only shows a message, and three hint buttons each give a hint chosen by index.
 */
using UnityEngine;
using UnityEngine.UI;

public class R_CenterB_4_1_2Mgr : RoomRootMgr {
	public Button hintBtn1;
	public Button hintBtn2;
	public Button hintBtn3;

	public Image posterImg;
	public Button posterBtn;

	// Use this for initialization
	void Start () {
	
	}
	
	#region implemented abstract members of RoomRootMgr
	public override void changeAction (){
		// The button and the image are exclusive, so POSTER can be pushed only while the flag is
		// not 1.
		if (mgr.flgDic ["POSTER"] == 1) {
			posterImg.gameObject.SetActive(true);
			posterBtn.gameObject.SetActive(false);
		}else{
			posterImg.gameObject.SetActive(false);
			posterBtn.gameObject.SetActive(true);
		}
		
		if (isHint) {
			setHintMode ();
		}
	}

	public override void pushEvent (string str)
	{
		if (str == "POSTER") {
			mgr.soundMgr.playSE(SoundMgr.GAME_POSTER);
			mgr.updateFlg("POSTER",1);
			posterBtn.gameObject.SetActive(false);
			posterImg.gameObject.SetActive(true);
		}else if(str == "URA"){
			mgr.showMessage("なんだろう");
		}
	}
	
	public override void setHintMode (){
		if (mgr.hintMode == 1) {
			hintBtn1.gameObject.SetActive(true);
			hintBtn2.gameObject.SetActive(true);
			hintBtn3.gameObject.SetActive(true);
		}else{
			hintBtn1.gameObject.SetActive(false);
			hintBtn2.gameObject.SetActive(false);
			hintBtn3.gameObject.SetActive(false);
		}
	}
	
	public void pushHintBtn(int index){
		if (index == 0) {
			mgr.showHint("不自然なところにポスターが");
		}else if(index == 1){
			mgr.showHint("首を左に傾けてみましょう");
		}else if(index == 2){
			// While HINT_CB412 is 0, the hint goes through showHintSp with that key; after that,
			// the same text uses showHint.
			if (mgr.hintDic ["HINT_CB412"] == 0) {
				mgr.showHintSp("緑の4","HINT_CB412");
			}else{
				mgr.showHint("緑の4");
			}
		}
	}
	#endregion
	
	// Update is called once per frame
	void Update () {
	
	}
}
