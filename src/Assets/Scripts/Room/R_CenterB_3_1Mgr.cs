/*
 * Drives a screen through the states kept in status. State 0 has no DENGEN; 1 follows using
 * DENGEN; 2 follows using TUMAMI, and channels can then be cycled; 3 is reached once the
 * ROCKET_ANS flag is 1. changeAction rebuilds the view from items and flags, and each later check
 * overrides the sprite and status set by earlier ones. pushEvent moves between states and handles
 * ANGO, CLOSE, NEXT and PRE. angoAnime switches the screen to scAngoSp after a delay unless TUMAMI
 * is at 2, and OnEnable reruns it in state 1.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class R_CenterB_3_1Mgr : RoomRootMgr {
	public Button hintBtn1;
	public Button hintBtn2;
	public Button hintBtn3;
	public Button hintBtn4;

	public Image dengenImg;
	public Image tumamiImg;
	public Image screenImg;
	public Image angoImg;

	public Sprite[] channelSps;
	public Sprite scNews1Sp;
	public Sprite scNews2Sp;
	public Sprite scAngoSp;

	public Button angoBtn;
	public Button panelBtn;
	public GameObject channelObj;
	private int channel;
	/// <summary>
	/// Stays -1 until changeAction first runs, so an OnEnable before that starts nothing.
	/// </summary>
	private int status=-1;

	// Use this for initialization
	void Start () {
	
	}

	/// <summary>
	/// Each time the object becomes active in state 1, this replays the switch with the 2-second
	/// delay and without touching setSousaFlg.
	/// </summary>
	void OnEnable(){
		if (status == 1) {
			StartCoroutine(angoAnime(1));
		}

	}

	#region implemented abstract members of RoomRootMgr
	/// <summary>
	/// First hides the screen, the channel row, the ANGO button and the ANGO image, so only what
	/// the checks below turn on stays visible.
	/// </summary>
	public override void changeAction (){
		screenImg.gameObject.SetActive (false);
		channelObj.gameObject.SetActive (false);
		angoBtn.gameObject.SetActive (false);
		angoImg.gameObject.SetActive (false);

		if (mgr.itemDic ["DENGEN"] == 2) {
			dengenImg.gameObject.SetActive(true);
			screenImg.gameObject.SetActive(true);
			screenImg.sprite = scNews1Sp;
			status = 1;
		}else{
			dengenImg.gameObject.SetActive(false);
			status = 0;
		}

		// Runs after the DENGEN check, so when both items are at 2 the channel sprite wins and
		// status ends at 2.
		if (mgr.itemDic ["TUMAMI"] == 2) {
			tumamiImg.gameObject.SetActive(true);
			screenImg.gameObject.SetActive(true);
			screenImg.sprite = channelSps[0];
			channelObj.gameObject.SetActive(true);
			status = 2;
			channel = 0;
		}else{
			tumamiImg.gameObject.SetActive(false);
		}

		// The TV_WATCH flag makes the message show only on the first run after ROCKET_ANS is set.
		if (mgr.flgDic ["ROCKET_ANS"] == 1) {
			if(mgr.flgDic ["TV_WATCH"] == 0){
				mgr.updateFlg("TV_WATCH",1);
				mgr.showMessage("どちらというと仏様の奇跡・・・かな。");
			}
			screenImg.gameObject.SetActive(true);
			screenImg.sprite = scNews2Sp;
			status = 3;
			channelObj.gameObject.SetActive(false);
		}

		if (isHint) {
			setHintMode ();
		}
	}

	public override void pushEvent (string str)
	{
		// In state 0 only DENGEN is accepted, and in state 1 only TUMAMI. In states 2 and 3, SOUSA
		// does nothing.
		if (str == "SOUSA") {
			if (status == 0) {
				if (mgr.isSelected ("DENGEN")) {
					mgr.soundMgr.playSE(SoundMgr.GAME_TELEVISION_IN);
					mgr.updateValue ("DENGEN", 2);
					dengenImg.gameObject.SetActive (true);
					screenImg.gameObject.SetActive (true);
					screenImg.sprite = scNews1Sp;
					StartCoroutine(angoAnime(0));

					status = 1;
					mgr.showMessage("えっ、本当に隕石が！！");
				} else {
					mgr.showMessage ("電源ボタンがない！");
				}
			} else if (status == 1) {
				if (mgr.isSelected ("TUMAMI")) {
					status = 2;
					mgr.soundMgr.playSE(SoundMgr.GAME_TELEVISION_IN);
					mgr.updateValue ("TUMAMI", 2);
					tumamiImg.gameObject.SetActive (true);
					screenImg.gameObject.SetActive (true);
					screenImg.sprite = channelSps[0];
					channelObj.gameObject.SetActive(true);
				}else{
					mgr.showMessage ("チャンネルのつまみがない!");
				}
			}
		}else if (str == "ANGO") {
			angoImg.gameObject.SetActive(true);
		}else if (str == "CLOSE") {
			angoImg.gameObject.SetActive(false);
		}else if (str == "NEXT") {
			mgr.soundMgr.playSE(SoundMgr.GAME_TELEVISION_CHANNEL);
			// The channel wraps both ways. With 4 sprites, NEXT from 3 goes to 0, and PRE from 0
			// goes to 3.
			channel++;
			if(channel == channelSps.Length){
				channel = 0;
			}
			screenImg.sprite = channelSps[channel];
		}else if(str == "PRE"){
			mgr.soundMgr.playSE(SoundMgr.GAME_TELEVISION_CHANNEL);
			channel--;
			if(channel == -1){
				channel = channelSps.Length-1;
			}
			screenImg.sprite = channelSps[channel];
		}
	}

	/// <summary>
	/// flg 0 is the first switch, right after DENGEN is used: it waits 4 seconds with setSousaFlg
	/// off and panelBtn hidden, then restores both. Any other flg waits 2 seconds and leaves both
	/// alone.
	/// </summary>
	private IEnumerator angoAnime(int flg){
		float time = 2f;
		if (flg == 0) {
			mgr.setSousaFlg(false);
			time = 4f;
			panelBtn.gameObject.SetActive(false);
		}

		yield return new WaitForSeconds(time);
		if (mgr.hintMode == 1) {
			hintBtn3.gameObject.SetActive(true);
			hintBtn4.gameObject.SetActive(true);
		}
		// Once TUMAMI is at 2, the channel screen stays and no ANGO button appears.
		if (mgr.itemDic ["TUMAMI"] != 2) {
			screenImg.sprite = scAngoSp;
			angoBtn.gameObject.SetActive (true);
		}
		if (flg == 0) {
			mgr.showMessage("勝手に切り替わった！");
			mgr.setSousaFlg(true);
			panelBtn.gameObject.SetActive(true);
		}
	}
	
	
	public override void setHintMode (){
		// All four hint buttons hide once ROCKET_ANS is 1. Buttons 2 to 4 show only after DENGEN
		// reaches 2.
		if (mgr.hintMode == 1 && mgr.flgDic["ROCKET_ANS"] == 0 ) {
			hintBtn1.gameObject.SetActive(true);
			if(mgr.itemDic["DENGEN"] == 2){
				hintBtn2.gameObject.SetActive(true);
				hintBtn3.gameObject.SetActive(true);
				hintBtn4.gameObject.SetActive(true);
			}else{
				hintBtn2.gameObject.SetActive(false);
				hintBtn3.gameObject.SetActive(false);
				hintBtn4.gameObject.SetActive(false);
			}
		}else{
			hintBtn1.gameObject.SetActive(false);
			hintBtn2.gameObject.SetActive(false);
			hintBtn3.gameObject.SetActive(false);
			hintBtn4.gameObject.SetActive(false);
		}
	}
	
	public void pushHintBtn(int index){
		if (index == 0) {
			mgr.showHint("電源つまみを探しましょう");
		} else if (index == 1) {
			mgr.showHint("チャンネルのつまみを探しましょう");
		} else if (index == 2) {
			mgr.showHint("画面の図形はどこかで見ましたね");
		} else if (index == 3) {
			// While HINT_CB31 is 0, the hint goes through showHintSp with that key; after that, it
			// uses showHint.
			if (mgr.hintDic ["HINT_CB31"] == 0) {
				mgr.showHintSp("もう一度図形の本棚で","HINT_CB31");
			}else{
				mgr.showHint("もう一度図形の本棚で");
			}
		}
	}
	#endregion
	
	// Update is called once per frame
	void Update () {
	
	}
}
