/*
 * Runs a three-dial lock on a box. Each tap steps one dial, and "427" makes correctAnime set
 * CAMERA_BOX, hide the dials and show the lid image. changeAction derives lid and camera
 * visibility from CAMERA_BOX and itemDic CAMERA, and a "CAMERA" tap collects the camera. flg is
 * set by the first changeAction so that later OnEnable calls can mark CAMERA_WATCH.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;


public class R_Soko_1Mgr : RoomRootMgr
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
		public Image hutaImg;

		//	カメラ
		public Image cameraImg;

		//	最初に開いたかどうかのフラグ
		private bool flg;

		// Use this for initialization
		void Awake ()
		{
				//	文字の状態格納用の変数を初期化する
				inputArray = new int[3];

				//	すべての文字を最初のステータスにして表示する
				for (int i = 0; i<inputImgs.Length; i++) {
			
						inputImgs [i].sprite = inputSps [0];
				}

		}

		// Use this for initialization
		void Start ()
		{
				
		}

		void OnEnable ()
		{
				// flg stays false until changeAction has run once, so an enable before that leaves
				// CAMERA_WATCH alone; later enables set it to 1 only while it is still 0.
				if (flg && mgr.flgDic ["CAMERA_WATCH"] == 0) {
						mgr.updateFlg ("CAMERA_WATCH", 1);
				}
		}

		public override void changeAction ()
		{
				flg = true;
				// Unsolved: the lid is hidden and the camera shown. Solved: the lid is shown, and
				// the camera only while itemDic CAMERA is 0.
				if (mgr.flgDic ["CAMERA_BOX"] == 0) {

						hutaImg.gameObject.SetActive (false);
						cameraImg.gameObject.SetActive (true);
				} else {
						hutaImg.gameObject.SetActive (true);
						if (mgr.itemDic ["CAMERA"] == 0) {
								cameraImg.gameObject.SetActive (true);
						} else {
								cameraImg.gameObject.SetActive (false);
						}
				}


				if (isHint) {
						setHintMode ();
				}
		}

		public override void pushEvent (string str)
		{
				if (str == "CAMERA") {

						// The camera is hidden only when updateValue returns true.
						if (mgr.updateValue ("CAMERA", 1)) {
								cameraImg.gameObject.SetActive (false);
						}
				} else {
		
						//	文字を押した時の動作

		
						int buttonIndex = int.Parse (str);

						// The dial advances by one and wraps to 0 at inputSps.Length. "427" needs
						// index 7, so inputSps must hold at least eight sprites for the answer to
						// be reachable.
						int tmp = inputArray [buttonIndex];
						tmp++;
						if (tmp == inputSps.Length) {
								tmp = 0;
						}
						inputArray [buttonIndex] = tmp;

						inputImgs [buttonIndex].sprite = inputSps [tmp];
		
						// "427" means dial 0 on sprite 4, dial 1 on 2 and dial 2 on 7; the values
						// are joined as single digits.
						string ans = string.Format ("{0}{1}{2}", inputArray [0], inputArray [1], inputArray [2]);
						if (ans == "427") {
								mgr.soundMgr.playSE (SoundMgr.GAME_CORRECT);
								StartCoroutine (correctAnime ());
						} else {
								mgr.soundMgr.playSE (SoundMgr.GAME_CHANGE);
						}

				}	
		}

		private IEnumerator correctAnime ()
		{
				

				
				
				// setSousaFlg(false) pairs with setSousaFlg(true) after the one-second wait;
				// CAMERA_BOX is written before that wait.
				mgr.setSousaFlg (false);

				mgr.updateFlg ("CAMERA_BOX", 1);
				
				for (int i = 0; i<btns.Length; i++) {
		
						btns [i].gameObject.SetActive (false);
				}


				yield return new WaitForSeconds (1f);


				mgr.soundMgr.playSE (SoundMgr.GAME_CAMERA_BOX);
				hutaImg.gameObject.SetActive (true);

				
				mgr.setSousaFlg (true);
		
		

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
			
						mgr.showHint ("「紙」がいっぱい");
			
				} else if (index == 1) {
						if (mgr.hintDic ["HINT_SK1_1"] == 0) {
				
								mgr.showHintSp ("ゴミ箱の底と隠し部屋の壁", "HINT_SK1_1");
						} else {
								mgr.showHint ("ゴミ箱の底と隠し部屋の壁");
						}
			
				} 
		}

		// Update is called once per frame
		void Update ()
		{
		
		}
}
