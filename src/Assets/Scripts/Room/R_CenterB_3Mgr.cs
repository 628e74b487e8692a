/*
 * Shows a room with a door. changeAction turns on the DENGEN and TUMAMI images when those items
 * are at 2. When the DOOR_SOUKO flag is 1, it swaps the door button for the door image.
 */
using UnityEngine;
using UnityEngine.UI;

public class R_CenterB_3Mgr : RoomRootMgr {
	public Button hintBtn1;

	public Image dengenImg;
	public Image tumamiImg;
	public Image doorImg;
	public Button doorBtn;

	// Use this for initialization
	void Start () {
	
	}
	
	#region implemented abstract members of RoomRootMgr
	public override void changeAction (){
		if (mgr.itemDic ["DENGEN"] == 2) {
			dengenImg.gameObject.SetActive(true);
		}else{
			dengenImg.gameObject.SetActive(false);
		}

		if (mgr.itemDic ["TUMAMI"] == 2) {
			tumamiImg.gameObject.SetActive(true);
		}else{
			tumamiImg.gameObject.SetActive(false);
		}
		if (mgr.flgDic ["DOOR_SOUKO"] == 1) {
			doorImg.gameObject.SetActive(true);
			doorBtn.gameObject.SetActive(false);
		}else{
			doorImg.gameObject.SetActive(false);
			doorBtn.gameObject.SetActive(true);
		}
		if (isHint) {
			setHintMode ();
		}
	}

	/// <summary>
	/// Every event shows the same locked-door message, whatever str holds.
	/// </summary>
	public override void pushEvent (string str)
	{
		mgr.showMessage ("ドアにロックがかかっている");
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
