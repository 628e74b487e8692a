/*
 * Lets the player place the camera on this screen and later collect the photo. changeAction
 * derives kbn: 0 means the camera is not placed, 1 placed with no PHOTO flag, 2 flag set but photo
 * item still 0, and 3 photo held. Placing the camera runs cameraAnime, which fades in an overlay
 * and a message and then shows closeObj. cameraAnime leaves setSousaFlg false; the "CLOSE" event
 * hides the overlay and sets it back to true.
 */
using UnityEngine;
using UnityEngine.UI;

using System.Collections;

public class R_Kakusi_1Mgr : RoomRootMgr
{
		//	ヒントのボタン
		public Button hintBtn1;


		//	カメラのイメージ
		public Image cameraImg;

		//	カメラの差し替え用スプライト
		public Sprite cameraSp1;
		public Sprite cameraSp2;

		//	置いた時の演出用イメージ
		public Image fadeImg;

		//	クリアメッセージ
		public Text messageText;

		//	次の案内とか
		public GameObject closeObj;

		//	画面の状態
		private int kbn;
		// Use this for initialization
		void Awake ()
		{
				// The overlay and message start transparent and hidden so that cameraAnime can
				// fade them up from alpha 0.
				fadeImg.color = new Color (1f, 1f, 1f, 0f);
				messageText.color = new Color (1f, 1f, 1f, 0f);
				fadeImg.gameObject.SetActive (false);

				messageText.gameObject.SetActive (false);

				closeObj.gameObject.SetActive (false);
		}

		// Use this for initialization
		void Start ()
		{

		}

		public override void changeAction ()
		{

				//	画面が再度表示された時に呼ばれる
				//	システム的なセットアップがある時はここで行う


				if (mgr.itemDic ["CAMERA"] == 2) {
				
						cameraImg.gameObject.SetActive (true);

						if (mgr.flgDic ["PHOTO"] == 0) {
						
								Debug.Log ("BBB1");
								cameraImg.sprite = cameraSp1;
								kbn = 1;
						} else if (mgr.itemDic ["PHOTO"] == 0) {
						
								Debug.Log ("BBB2");
								cameraImg.sprite = cameraSp2;
								
								kbn = 2;
						} else {
								Debug.Log ("BBB3");
								cameraImg.sprite = cameraSp1;
								kbn = 3;
						}
			
				} else {
		
						cameraImg.gameObject.SetActive (false);
						kbn = 0;
				}

				
				if (isHint) {
						setHintMode ();
				}
		}

		public override void pushEvent (string str)
		{
				// CLOSE is checked before any kbn state and is the only place that calls
				// setSousaFlg(true) after cameraAnime.
				if (str == "CLOSE") {

						fadeImg.gameObject.SetActive (false);
						mgr.setSousaFlg (true);
						return;
				}


				// In state 0 the camera is placed only when it is the selected item; any other tap
				// just shows a message.
				if (kbn == 0) {
						//	カメラを置いていない場合はカメラを置く

						if (mgr.isSelected ("CAMERA")) {

								mgr.soundMgr.playSE (SoundMgr.GAME_BOOK_PUT);


								//	カメラを置いた状態に更新する
								mgr.updateValue ("CAMERA", 2);

								cameraImg.sprite = cameraSp1;
						
								cameraImg.gameObject.SetActive (true);
				
								kbn = 1;

				
				
								//	置いた時の演出
								StartCoroutine (cameraAnime ());
			
						} else {
								mgr.showMessage ("カタカナのカ？");
						}

				} else if (kbn == 1) {
			
			
			
						mgr.showMessage ("設置完了");

				} else if (kbn == 2) {
			
				
						// The photo is taken only when updateValue returns true; otherwise kbn
						// stays 2 and the next tap tries again.
						if (mgr.updateValue ("PHOTO", 1)) {
								//	写真を入手したら、入手した状態に切り替える

								cameraImg.sprite = cameraSp1;
								kbn = 3;
						}
						

				} 


		}

		private IEnumerator cameraAnime ()
		{

				mgr.setSousaFlg (false);
		

				fadeImg.gameObject.SetActive (true);
				// Timing: the overlay reaches alpha 0.8 in 0.5s, the message fades to full over 1s
				// starting at 1s, and closeObj appears at 2s.
				iTween.ValueTo (gameObject, iTween.Hash ("from", 0f, "to", 0.8f, "time", 0.5f, "easetype", iTween.EaseType.linear, "onupdate", (System.Action<object>)((newVal) => {
						fadeImg.color = new Color (1f, 1f, 1f, (float)newVal);
				})));

				yield return new WaitForSeconds (1f);

				messageText.gameObject.SetActive (true);

				iTween.ValueTo (gameObject, iTween.Hash ("from", 0f, "to", 1f, "time", 1f, "easetype", iTween.EaseType.linear, "onupdate", (System.Action<object>)((newVal) => {
						messageText.color = new Color (1f, 1f, 1f, (float)newVal);
				})));

				yield return new WaitForSeconds (1f);

				closeObj.gameObject.SetActive (true);
		}

		public override void setHintMode ()
		{
				if (mgr.hintMode == 1) {
						hintBtn1.gameObject.SetActive (true);
				} else {
						hintBtn1.gameObject.SetActive (false);
				}
		}

		public void pushHintBtn (int index)
		{
				
				mgr.showHint ("カ〇〇を置きましょう");
		}

		// Update is called once per frame
		void Update ()
		{
		
		}
}
