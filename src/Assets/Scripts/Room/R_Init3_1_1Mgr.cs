/*
 * Runs a five-dial character lock. Each tap steps one dial to its next sprite, and after every tap
 * the five dial values are joined into a digit string and compared with the answer chosen by kbn.
 * A match starts one of two timed coroutines. For kbn 0 it records INIT3_ANS, plays a staged
 * reveal and pushes room INIT3_1; for kbn 1 it records TUMAMI and reveals a knob that
 * pushEvent("TUMAMI") later collects. changeAction rebuilds the screen from the manager's flgDic
 * and itemDic on every visit, while the dial values in inputArray are kept only in memory.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class R_Init3_1_1Mgr : RoomRootMgr
{
		//	ヒントのボタン
		public Button hintBtn1;
		public Button hintBtn2;
		public Button hintBtn3;
		public Button hintBtn4;

		//	ダイヤルのボタン
		public GameObject[] btns;

		//	文字のスプライト格納用
		public Sprite[] inputSps;

		//	文字の差し替え用イメージ
		public Image[] inputImgs;

		//	文字の状態格納用
		private int[] inputArray;

		//	リンゴを入手した時の演出
		public Image correctImg;

		//	リンゴを回すときの演出
		public Image correctSubImg;

		//	リンゴを回すときの演出スプライト格納用
		public Sprite[] correctSubSps;

		//	詰まみの演出
		public Image tumamiImg;
		public Button tumamiBtn;

		/// <summary>
		/// Selects which answer pushEvent accepts: 0 checks "14023" and 1 checks "03214". Any other
		/// value makes every tap play only the change sound. It is not assigned anywhere in this
		/// class.
		/// </summary>
		public int kbn;


		// Use this for initialization
		void Awake()
		{

				//	文字の状態格納用の変数を初期化する
				inputArray = new int[5];

				//	すべての文字を最初のステータスにして表示する
				for (int i = 0; i<inputImgs.Length; i++) {
			
						inputImgs [i].sprite = inputSps [0];
				}

				// The correct images start hidden, and the sub image starts on sprite 0, which
				// correctAnime then steps to sprites 1 and 2.
				correctImg.gameObject.SetActive (false);
				correctSubImg.gameObject.SetActive (false);
				correctSubImg.sprite = correctSubSps [0];
				
		}

		// Use this for initialization
		void Start ()
		{

		}
	
		public override void changeAction ()
		{
				//	画面が再度表示された時に呼ばれる

				correctImg.gameObject.SetActive (false);

				// Once the TUMAMI flag is set, the dials are hidden and shown fixed at sprites
				// 0,3,2,1,4, the same digits as the kbn 1 answer "03214"; inputArray is left as it
				// was.
				if (mgr.flgDic ["TUMAMI"] == 1) {

						for (int i = 0; i<btns.Length; i++) {
				
								btns [i].gameObject.SetActive (false);
						}


						inputImgs [0].sprite = inputSps [0];
						inputImgs [1].sprite = inputSps [3];
						inputImgs [2].sprite = inputSps [2];
						inputImgs [3].sprite = inputSps [1];
						inputImgs [4].sprite = inputSps [4];

						// The knob stays visible for pickup while itemDic TUMAMI is 0, and stays
						// hidden on later visits once it has been collected.
						if (mgr.itemDic ["TUMAMI"] == 0) {
								tumamiImg.gameObject.SetActive (true);
								tumamiBtn.gameObject.SetActive (true);
						} else {

								tumamiImg.gameObject.SetActive (false);
								tumamiBtn.gameObject.SetActive (false);
						}
				} else {

						tumamiImg.gameObject.SetActive (false);
						tumamiBtn.gameObject.SetActive (false);
				}


				if (isHint) {
						setHintMode ();
				}
		}

		public override void pushEvent (string str)
		{
				if (str == "TUMAMI") {

						//	詰まみを入手する

						if (mgr.updateValue ("TUMAMI", 1)) {
								// The knob is hidden only when updateValue returns true; a false
								// result leaves it on screen for another tap.
								tumamiImg.gameObject.SetActive (false);
								tumamiBtn.gameObject.SetActive (false);
						}

						return;
				} else {
						//	文字を押した時の動作


						int buttonIndex = int.Parse (str);

						// str must parse to a dial index from 0 to 4. The dial advances by one and
						// wraps to 0 at inputSps.Length, so with five sprites a dial at 4 goes
						// back to 0.
						int tmp = inputArray [buttonIndex];
						tmp++;
						if (tmp == inputSps.Length) {
								tmp = 0;
						}
						inputArray [buttonIndex] = tmp;

						inputImgs [buttonIndex].sprite = inputSps [tmp];

		

				
						// Values are joined with no separator, so the comparison assumes one-digit
						// values. "14023" means dial 0 on sprite 1, dial 1 on 4, dial 2 on 0, dial
						// 3 on 2 and dial 4 on 3.
						string ans = string.Format ("{0}{1}{2}{3}{4}", inputArray [0], inputArray [1], inputArray [2], inputArray [3], inputArray [4]);
				

				

						if (kbn == 0 && ans == "14023") {
								mgr.soundMgr.playSE (SoundMgr.GAME_CORRECT);
								StartCoroutine (correctAnime ());
						} else if (kbn == 1 && ans == "03214") {
								mgr.soundMgr.playSE (SoundMgr.GAME_CORRECT);
								StartCoroutine (correctAnimeTumami ());
						} else {
								mgr.soundMgr.playSE (SoundMgr.GAME_CHANGE);
						}
				}


		}

		private IEnumerator correctAnime ()
		{

				// setSousaFlg(false) here pairs with setSousaFlg(true) after the five one-second
				// waits. INIT3_ANS is written before the waits start, so setHintMode hides the
				// hints from this point on.
				mgr.setSousaFlg (false);

				mgr.updateFlg ("INIT3_ANS", 1);

				for (int i = 0; i<btns.Length; i++) {
		
						btns [i].gameObject.SetActive (false);
				}

				yield return new WaitForSeconds (1f);

				correctImg.gameObject.SetActive (true);

				yield return new WaitForSeconds (1f);

				correctSubImg.gameObject.SetActive (true);

				yield return new WaitForSeconds (1f);

				correctSubImg.sprite = correctSubSps [1];

				yield return new WaitForSeconds (1f);


				mgr.soundMgr.playSE (SoundMgr.GAME_TANA_DON);
				correctSubImg.sprite = correctSubSps [2];



				yield return new WaitForSeconds (1f);

				mgr.setSousaFlg (true);

				for (int i = 0; i<btns.Length; i++) {
		
						btns [i].gameObject.SetActive (true);
				}


				// The dials are shown again before the manager is sent to room INIT3_1.
				mgr.PushRoomBtn ("INIT3_1");
		
		}

		private IEnumerator correctAnimeTumami ()
		{
				
				// Unlike correctAnime, this coroutine pushes no room; it ends with the knob image
				// and button visible so that pushEvent("TUMAMI") can collect the knob.
				mgr.setSousaFlg (false);

				mgr.updateFlg ("TUMAMI", 1);

				for (int i = 0; i<btns.Length; i++) {
		
						btns [i].gameObject.SetActive (false);
				}

				yield return new WaitForSeconds (1f);

				mgr.soundMgr.playSE (SoundMgr.GAME_TUMAMI);


				tumamiImg.gameObject.SetActive (true);
				tumamiBtn.gameObject.SetActive (true);

				
				mgr.setSousaFlg (true);
		
		}

		public override void setHintMode ()
		{	
				// The hint buttons appear only while hint mode is 1 and the lock is still
				// unsolved.
				if (mgr.hintMode == 1 && mgr.flgDic ["INIT3_ANS"] == 0) {
						hintBtn1.gameObject.SetActive (true);
						hintBtn2.gameObject.SetActive (true);
						hintBtn3.gameObject.SetActive (true);
						hintBtn4.gameObject.SetActive (true);
				} else {
						hintBtn1.gameObject.SetActive (false);
						hintBtn2.gameObject.SetActive (false);
						hintBtn3.gameObject.SetActive (false);
						hintBtn4.gameObject.SetActive (false);
				}
		}

		public void pushHintBtn (int index)
		{
				
				if (index == 0) {
			
						mgr.showHint ("描かれている2つの図に注目");
				
				} else if (index == 1) {
						mgr.showHint ("マルかいてバツなのか、バツかいてマルなのか");
				} else if (index == 2) {
						// showHintSp with the key is used while hintDic holds 0 for that key;
						// otherwise the same text goes through plain showHint.
						if (mgr.hintDic ["HINT_INIT311_1"] == 0) {
				
								mgr.showHintSp ("『流れ☆なのに老眼』の上に『甘い△関係』", "HINT_INIT311_1");
						} else {
								mgr.showHint ("『流れ☆なのに老眼』の上に『甘い△関係』");
						}

				} else if (index == 3) {
						
						if (mgr.hintDic ["HINT_INIT311_2"] == 0) {
				
								mgr.showHintSp ("図形の重なりを上から順に", "HINT_INIT311_2");
						} else {
								mgr.showHint ("図形の重なりを上から順に");
						}
				}
		}

		// Update is called once per frame
		void Update ()
		{
		
		}
}
