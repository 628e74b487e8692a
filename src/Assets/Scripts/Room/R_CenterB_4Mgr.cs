/*
 * Sets two images from flags on each changeAction. butuzouImg shows until ROCKET_ANS is 1, and
 * buttonImg shows only while BUTUZOU is 1. pushEvent ignores every event, and the single hint
 * button follows hintMode.
 */
using UnityEngine;
using UnityEngine.UI;

public class R_CenterB_4Mgr : RoomRootMgr {
	public Button hintBtn1;

	public Image butuzouImg;
	public Image buttonImg;

	// Use this for initialization
	void Start () {
	
	}
	
	#region implemented abstract members of RoomRootMgr
	public override void changeAction (){
		if (mgr.flgDic ["ROCKET_ANS"] == 1) {
			butuzouImg.gameObject.SetActive(false);
		}else{
			butuzouImg.gameObject.SetActive(true);
		}
		if (mgr.flgDic ["BUTUZOU"] == 1) {
			buttonImg.gameObject.SetActive(true);
		}else{
			buttonImg.gameObject.SetActive(false);
		}
		if (isHint) {
			setHintMode ();
		}
	}

	public override void pushEvent (string str)
	{
		
	}
	
	public override void setHintMode (){
		if (mgr.hintMode == 1) {
			hintBtn1.gameObject.SetActive(true);
		}else{
			hintBtn1.gameObject.SetActive(false);
		}
	}
	
	public void pushHintBtn(int index){
		
	}
	#endregion
	
	// Update is called once per frame
	void Update () {
	
	}
}
