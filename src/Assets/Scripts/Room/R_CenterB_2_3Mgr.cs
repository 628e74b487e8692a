/*
 * Handles a note that a selected GOLD_PEN is used on, and a GOLD_CARD that can then be taken.
 * changeAction draws the pen and card from their item values each time it runs. pushEvent routes
 * "NOTE", "CARD" and every other string; that last case drives a two-page text panel through
 * status. Using the pen starts isyoAnime1, which fades the panel in and shows the first text and
 * the button. The first button press starts isyoAnime2, which fades in the remaining texts one by
 * one, and the second press closes the panel.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class R_CenterB_2_3Mgr : RoomRootMgr {
	public Button hintBtn1;
	public Image penImg;
	public Button penBtn;

	public GameObject isyoObj;
	public Image isyoImg;
	public Image cardImg;

	public Text[]isyoTexts;
	public GameObject isyoBtn;
	public Text isyoBtnLabel;

	/// <summary>
	/// Holds 0 until the panel button is pressed once, then 1. Nothing in this class sets it back
	/// to 0.
	/// </summary>
	private int status;

	// Use this for initialization
	void Awake () {
		isyoObj.gameObject.SetActive (false);
		isyoImg.color = new Color (1, 1, 1, 0);
		cardImg.gameObject.SetActive (false);

		for (int i = 0; i < isyoTexts.Length; i++) {
			isyoTexts [i].color = new Color (1, 1, 1, 0);
		}

		isyoBtn.gameObject.SetActive (false);
		isyoBtnLabel.text = "つぎへ";
	}
	void Start () {
	}
	
	#region implemented abstract members of RoomRootMgr
	public override void changeAction (){
		// The card shows only while the pen is at 2 and GOLD_CARD is still 0. Once the card's
		// value changes, it stays hidden.
		if (mgr.itemDic ["GOLD_PEN"] == 2) {
			penImg.gameObject.SetActive (true);
			penBtn.gameObject.SetActive (false);

			if (mgr.itemDic ["GOLD_CARD"] == 0) {
				cardImg.gameObject.SetActive (true);			
			} else {
				cardImg.gameObject.SetActive (false);
			}
		} else {
			penImg.gameObject.SetActive (false);
			penBtn.gameObject.SetActive (true);
		}

		if (isHint) {
			setHintMode ();
		}
	}

	public override void pushEvent (string str)
	{
		if (str == "NOTE") {
			if (mgr.isSelected ("GOLD_PEN")) {
				mgr.updateValue ("GOLD_PEN", 2);
				penBtn.gameObject.SetActive (false);

				StartCoroutine (isyoAnime1 ());
			}
		}else if(str == "CARD"){
			// The card image is hidden only when updateValue returns true.
			if(mgr.updateValue ("GOLD_CARD", 1)){
				cardImg.gameObject.SetActive(false);
			}
		}else{
			// Any string other than NOTE or CARD is treated as the panel button.
			if (status == 0) {
				isyoTexts [0].gameObject.SetActive (false);
				isyoBtn.gameObject.SetActive (false);
				isyoBtnLabel.text = "閉じる";

				status = 1;
				StartCoroutine (isyoAnime2 ());
			} else {
				// Closing turns setSousaFlg back on after the animations turned it off, and shows
				// the pen and card images again.
				mgr.setSousaFlg (true);
				isyoObj.gameObject.SetActive (false);
				penImg.gameObject.SetActive (true);
				cardImg.gameObject.SetActive (true);
			}
		}
	}
	
	private IEnumerator isyoAnime1(){
		mgr.setSousaFlg (false);
		isyoObj.gameObject.SetActive (true);
		// The backdrop alpha goes linearly from 0 to 0.8 over one second. The first text appears
		// after 1.5 seconds, half a second after the fade ends.
		iTween.ValueTo (gameObject, iTween.Hash (
			"from", 0f,
			"to", 0.8f,
			"time", 1f,
			"easetype", iTween.EaseType.linear,
			"onupdate", (System.Action<object>)((newVal) => {
				isyoImg.color = new Color(1,1,1,(float)newVal);
			}) 
		));


		yield return new WaitForSeconds (1.5f);
		isyoTexts [0].color = new Color (1, 1, 1, 1);

		isyoBtn.gameObject.SetActive (true);
	}

	private IEnumerator isyoAnime2(){
		mgr.setSousaFlg (false);
		isyoObj.gameObject.SetActive (true);
		mgr.soundMgr.playSE (SoundMgr.GAME_PEN_KAKI);
		// The loop starts at 1 because index 0 is the first page's text, which pushEvent has
		// already hidden. Each text fades in over one second, and the next one starts 1.3 seconds
		// later. With 3 texts that makes two fades over 2.6 seconds; then the pen sound stops, and
		// the button shows one second after that.
		for (int i = 1; i < isyoTexts.Length; i++) {
			iTween.ValueTo (gameObject, iTween.Hash (
				"from", 0f,
				"to", 1f,
				"time", 1f,
				"easetype", iTween.EaseType.linear,
				"onupdate", (System.Action<object>)((newVal) => {
					isyoTexts [i].color = new Color (1, 1, 1, (float)newVal);
				}) 
			));
			yield return new WaitForSeconds (1.3f);
		}

		mgr.soundMgr.stopSE (SoundMgr.GAME_PEN_KAKI);
		yield return new WaitForSeconds (1f);
		isyoBtn.gameObject.SetActive (true);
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
