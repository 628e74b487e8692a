/*
 * Runs a five-dial lock. Each tap steps one dial, and the joined digits are compared with "20143".
 * A match plays the correct sound and runs correctAnime, which records INIT4_ANS, hides the dials,
 * steps through timed stages and pushes room INIT4_1, where that flag switches the screen to its
 * cleared state. The dial state is set up in Start, not Awake.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class R_Init4_1_2Mgr : RoomRootMgr
{
		//	ヒントのボタン
		public Button hintBtn1;
		public Button hintBtn2;

		//	ダイヤルのボタン
		public GameObject[] btns;

		//	文字のスプライト格納用
		public Sprite[] inputSps;

		//	文字の差し替え用イメージ
		public Image[] inputImgs;

		//	文字の状態格納用
		private int[] inputArray;

		//	クリアした時の演出
		public Image correctImg;

		//	下の演出
		public Image correctSubImg;

		//	リンゴを回すときの演出スプライト格納用
		public Sprite[] correctSubSps;

		// Use this for initialization
		void Start ()
		{
				//	文字の状態格納用の変数を初期化する
				inputArray = new int[5];

				//	すべての文字を最初のステータスにして表示する
				for (int i = 0; i<inputImgs.Length; i++) {
			
						inputImgs [i].sprite = inputSps [0];
				}

				correctImg.gameObject.SetActive (false);
				correctSubImg.gameObject.SetActive (false);
				// The sub image starts hidden on sprite 0; correctAnime later moves it to sprites
				// 1 and 2.
				correctSubImg.sprite = correctSubSps [0];

        
		}

		public override void changeAction ()
		{
				//	画面が再度表示された時に呼ばれる
				
				if (isHint) {
						setHintMode ();
				}
		}

		public override void pushEvent (string str)
		{
				//	文字を押した時の動作


				int buttonIndex = int.Parse (str);

				// The dial advances by one and wraps to 0 at inputSps.Length. The answer uses
				// index 4, so at least five sprites are needed for it to be reachable.
				int tmp = inputArray [buttonIndex];
				tmp++;
				if (tmp == inputSps.Length) {
						tmp = 0;
				}
				inputArray [buttonIndex] = tmp;

				inputImgs [buttonIndex].sprite = inputSps [tmp];

				// "20143" means dial 0 on sprite 2, dial 1 on 0, dial 2 on 1, dial 3 on 4 and dial
				// 4 on 3; the values are joined as single digits.
				string ans = string.Format ("{0}{1}{2}{3}{4}", inputArray [0], inputArray [1], inputArray [2], inputArray [3], inputArray [4]);
				if (ans == "20143") {
						mgr.soundMgr.playSE (SoundMgr.GAME_CORRECT);
						StartCoroutine (correctAnime ());
				} else {
						mgr.soundMgr.playSE (SoundMgr.GAME_CHANGE);
				}

				
		}

		private IEnumerator correctAnime ()
		{

				// INIT4_ANS is written before any wait. The dials hidden below are not shown again
				// by this class.
				mgr.setSousaFlg (false);

				mgr.updateFlg ("INIT4_ANS", 1);

				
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

				// setSousaFlg(true) is called only after the four one-second waits, just before
				// the room push.
				mgr.setSousaFlg (true);

				mgr.PushRoomBtn ("INIT4_1");

		}

		public override void setHintMode ()
		{

				if (mgr.hintMode == 1) {
						hintBtn1.gameObject.SetActive (true);
						hintBtn2.gameObject.SetActive (true);
				} else {
						hintBtn1.gameObject.SetActive (false);
						hintBtn2.gameObject.SetActive (false);
				}

		}

		public void pushHintBtn (int index)
		{
				if (index == 0) {
			
						mgr.showHint ("本を並び替えましょう");
			
				} else if (index == 1) {
						// showHintSp is used while hintDic HINT_INIT412 is 0, and plain showHint
						// afterwards.
						if (mgr.hintDic ["HINT_INIT412"] == 0) {
				
								mgr.showHintSp ("しりとり", "HINT_INIT412");
						} else {
								mgr.showHint ("しりとり");
						}

				} 
		}

		// Update is called once per frame
		void Update ()
		{
		
		}
}
