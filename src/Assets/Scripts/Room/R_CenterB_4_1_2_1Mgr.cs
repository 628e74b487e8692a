/*
 * Runs a five-slot color lock. Each slot holds an index into inputColors, and each press moves
 * that slot to the next color, wrapping around. After every press, the five indexes are joined as
 * digits and compared with the answer. A match plays a sound and starts correctAnime, which sets
 * DOOR_SOUKO to 1, hides the slot buttons and shows the result images. When that flag is already
 * 1, Start restores the solved look.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class R_CenterB_4_1_2_1Mgr : RoomRootMgr {
	public Button hintBtn1;
	public Button hintBtn2;
	public Button hintBtn3;

	public GameObject[] btns;

	public Image[] inputImgs;

	/// <summary>
	/// Holds one color index per slot. All start at 0, which matches the first color every image is
	/// given.
	/// </summary>
	private int[] inputArray;

	public Image correctImg;
	public Image correctSubImg;

	public Color[] inputColors;

	// Use this for initialization
	void Start () {
		// There are five colors, so each slot's index runs from 0 to 4.
		inputColors = new Color[]{new Color(255,0,0),new Color(0,255,255),new Color(0,255,0),new Color(255,255,0),new Color(0,0,255)};
		inputArray = new int[5];
		for (int i = 0; i < inputImgs.Length; i++) {
			inputImgs[i].color = inputColors[0];
		}
		correctImg.gameObject.SetActive (false);
		correctSubImg.gameObject.SetActive (false);
		// The solved layout shows the answer digits 4, 0, 2, 1, 3 as colors, slot by slot.
		if(mgr.flgDic["DOOR_SOUKO"]==1){
			for(int i=0;i<btns.Length;i++){
				btns[i].gameObject.SetActive(false);
			}
			correctSubImg.gameObject.SetActive (true);
			inputImgs[0].color = inputColors[4];
			inputImgs[1].color = inputColors[0];
			inputImgs[2].color = inputColors[2];
			inputImgs[3].color = inputColors[1];
			inputImgs[4].color = inputColors[3];
		}
	}
	#region implemented abstract members of RoomRootMgr
	public override void changeAction (){

		if (isHint) {
			setHintMode ();
		}
	}

	public override void pushEvent (string str)
	{
		// str is the slot index as text, 0 to 4. A string that is not a number makes int.Parse
		// throw.
		int index = int.Parse(str);
		int num = inputArray [index];
		num++;
		// Example: a slot at 4 wraps to 0 on the next press, because inputColors has 5 entries.
		if (num == inputColors.Length) {
			num = 0;
		}
		inputArray [index] = num;
		inputImgs [index].color = inputColors [num];

		// Each index is a single digit, so the string always has five characters, for example
		// 40213 when solved.
		string inputText = string.Format ("{0}{1}{2}{3}{4}",inputArray[0],inputArray[1],inputArray[2],inputArray[3],inputArray[4]);
		if (inputText == "40213") {
			mgr.soundMgr.playSE(SoundMgr.GAME_CORRECT);
			StartCoroutine(correctAnime());
		}else{
			mgr.soundMgr.playSE(SoundMgr.GAME_CHANGE);
		}
	}

	private IEnumerator correctAnime(){
		// The flag is written and the slot buttons are hidden at once. The remaining three seconds
		// show correctImg, reveal correctSubImg with the door sound, then hide correctImg again.
		mgr.setSousaFlg (false);
		mgr.updateFlg ("DOOR_SOUKO", 1);
		for (int i=0; i<btns.Length; i++) {
			btns[i].gameObject.SetActive(false);		
		}
		yield return new WaitForSeconds (1f);
		correctImg.gameObject.SetActive (true);

		yield return new WaitForSeconds (1f);
		mgr.soundMgr.playSE(SoundMgr.GAME_DOOR);


		correctSubImg.gameObject.SetActive (true);

		yield return new WaitForSeconds (1f);
		correctImg.gameObject.SetActive (false);
		mgr.setSousaFlg (true);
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
			mgr.showHint("何かの並びを入力しましょう");
		}else if(index == 1){
			mgr.showHint("張り紙の裏面");
		}else if(index == 2){
			// While HINT_CB4121 is 0, the hint goes through showHintSp with that key; after that,
			// the same text uses showHint.
			if (mgr.hintDic ["HINT_CB4121"] == 0) {
				mgr.showHintSp("張り紙の裏面とテレビのチャンネルの画面","HINT_CB4121");
			}else{
				mgr.showHint("張り紙の裏面とテレビのチャンネルの画面");
			}
		}
	}
	#endregion
	
	// Update is called once per frame
	void Update () {
	
	}
}
