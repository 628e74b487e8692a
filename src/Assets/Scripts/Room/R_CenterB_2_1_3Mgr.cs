/*
 * Runs the scene where a selected GOLD_CARD is used. pushEvent sets the card's item value to 2 and
 * starts wallAnime. wallAnime is a timed coroutine: it shows the card, swaps its sprite, reveals
 * two wall images in turn with sounds, and then calls PushRoomBtn with "CENTERB_2_1". Start hides
 * all three images so the sequence begins from an empty view.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class R_CenterB_2_1_3Mgr : RoomRootMgr {
	public Button hintBtn1;

	public Image cardImg;
	public Sprite cardSp;

	public Image wallImg;
	public Image wallSubImg;

	// Use this for initialization
	void Start () {
		cardImg.gameObject.SetActive(false);
		wallImg.gameObject.SetActive(false);
		wallSubImg.gameObject.SetActive(false);
	}
	
	#region implemented abstract members of RoomRootMgr
	public override void changeAction (){
		if (isHint) {
			setHintMode ();
		}
	}

	/// <summary>
	/// Every event string leads to the same check, because str is not read. Nothing happens unless
	/// GOLD_CARD is the selected item.
	/// </summary>
	public override void pushEvent (string str)
	{
		if (mgr.isSelected ("GOLD_CARD")) {
			mgr.updateValue ("GOLD_CARD", 2);
			StartCoroutine (wallAnime());
		}
	}
	
	/// <summary>
	/// setSousaFlg stays false for the whole sequence, about five seconds (1.5 + 1.5 + 1 + 1). It
	/// is set back to true just before PushRoomBtn, which runs last.
	/// </summary>
	private IEnumerator wallAnime(){
		mgr.setSousaFlg (false);


		cardImg.gameObject.SetActive (true);
		yield return new WaitForSeconds (1.5f);

		mgr.soundMgr.playSE (SoundMgr.GAME_CARD_IN);
		cardImg.sprite = cardSp;
		yield return new WaitForSeconds (1.5f);
		cardImg.gameObject.SetActive (false);
		wallImg.gameObject.SetActive (true);
		yield return new WaitForSeconds (1f);

		mgr.soundMgr.playSE (SoundMgr.GAME_TANA_DON);
		wallSubImg.gameObject.SetActive (true);
		yield return new WaitForSeconds (1f);
		mgr.setSousaFlg (true);
		mgr.PushRoomBtn( "CENTERB_2_1");
	}
	
	
	public override void setHintMode (){
		if (mgr.hintMode == 1) {
			hintBtn1.gameObject.SetActive(true);
		}else{
			hintBtn1.gameObject.SetActive(false);
		}
	}
	
	public void pushHintBtn(int index){
		mgr.showHint("薄い何かなら入りそうですね");
	}
	#endregion
	
	// Update is called once per frame
	void Update () {
	
	}
}
