/*
 * Sets a room's images from flags and items on each changeAction. Before the ROCKET_ANS flag is 1,
 * butuzouImg shows, penImg shows while GOLD_PEN is still 0, and keyImg is hidden. After that,
 * butuzouImg hides, keyImg shows while KEY is still 0, and penImg is left as it was. panelImg
 * shows only while BUTUZOU is 0, and events are ignored.
 */
using UnityEngine;
using UnityEngine.UI;

public class R_CenterB_4_2Mgr : RoomRootMgr {
	public Button hintBtn1;

	public Image butuzouImg;
	public Image penImg;
	public Image panelImg;

	public Image keyImg;

	// Use this for initialization
	void Start () {
	
	}
	
	#region implemented abstract members of RoomRootMgr
	public override void changeAction (){
		if (mgr.flgDic ["ROCKET_ANS"] == 0) {
			butuzouImg.gameObject.SetActive (true);
			if (mgr.itemDic ["GOLD_PEN"] == 0) {
				penImg.gameObject.SetActive (true);
			} else {
				penImg.gameObject.SetActive (false);
			}
			keyImg.gameObject.SetActive(false);
		} else {
			butuzouImg.gameObject.SetActive (false);
			if (mgr.itemDic ["KEY"] == 0) {
				keyImg.gameObject.SetActive (true);
			} else {
				keyImg.gameObject.SetActive (false);
			}
		}

		if (mgr.flgDic ["BUTUZOU"] == 0) {
			panelImg.gameObject.SetActive(true);
		}else{
			panelImg.gameObject.SetActive(false);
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
