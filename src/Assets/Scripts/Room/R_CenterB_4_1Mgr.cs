/*
 * Shows posterImg only while the POSTER flag is 1, checked on each changeAction.
 * R_CenterB_4_1_2Mgr sets that flag in its pushEvent. Events here are ignored, and the single hint
 * button follows hintMode.
 */
using UnityEngine;
using UnityEngine.UI;

public class R_CenterB_4_1Mgr : RoomRootMgr {
	public Button hintBtn1;

	public Image posterImg;

	// Use this for initialization
	void Start () {
	
	}
	
	#region implemented abstract members of RoomRootMgr
	public override void changeAction (){
		if (mgr.flgDic ["POSTER"] == 1) {
			posterImg.gameObject.SetActive(true);
		}else{
			posterImg.gameObject.SetActive(false);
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
