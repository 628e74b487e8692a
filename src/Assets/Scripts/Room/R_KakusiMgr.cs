/*
 * Keeps a five-state screen in kbn, which changeAction derives from three saved values: whether
 * the camera is placed (itemDic CAMERA 2), whether the PHOTO flag is set, and whether the chair is
 * placed (itemDic CHAIR 2). pushEvent moves between these states. With no chair, a tap places one
 * if the chair is the selected item. With the camera and chair placed but no photo, a tap runs
 * cameraAnime, which flashes a white overlay, records PHOTO and sets kbn to 4. States 1 and 4
 * ignore taps.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class R_KakusiMgr : RoomRootMgr
{

		//	ヒントのボタン
		public Button hintBtn1;
		public Button hintBtn2;

		//	椅子のイメージ
		public Image chairImg;

		//	カメラのイメージ
		public Image cameraImg;

		//	カメラの差し替え用スプライト
		public Sprite cameraSp1;
		public Sprite cameraSp2;

		//	カメラのフラッシュ用のイメージ
		public Image flashImg;



		//	画面の状態
		private int kbn;

		// Use this for initialization
		void Start ()
		{
				// The overlay starts as fully transparent white; cameraAnime changes only its
				// alpha.
				flashImg.color = new Color (1f, 1f, 1f, 0f);
				flashImg.gameObject.SetActive (false);
		}

		public override void changeAction ()
		{

				//	画面が再度表示された時に呼ばれる
				//	システム的なセットアップがある時はここで行う

				if (mgr.itemDic ["CAMERA"] == 2) {
				
						// State mapping: with the camera not placed, kbn is 0 (no chair) or 1
						// (chair); with the camera placed and no photo, it is 2 or 3; once the
						// photo is taken it is 4, with or without the chair.
						cameraImg.gameObject.SetActive (true);

						if (mgr.flgDic ["PHOTO"] == 0) {

								//	写真をアレしようとしてる状態

								cameraImg.sprite = cameraSp1;

								if (mgr.itemDic ["CHAIR"] == 2) {
										//	椅子を出してあるので、表示する
										chairImg.gameObject.SetActive (true);

										kbn = 3;
								} else {
										chairImg.gameObject.SetActive (false);

										kbn = 2;
								}

						} else {
								//	写真を撮った状態

								kbn = 4;

								// After the photo is taken, the camera sprite depends on whether
								// itemDic PHOTO is still 0.
								if (mgr.itemDic ["PHOTO"] == 0) {
										//	写真は持っていない
										cameraImg.sprite = cameraSp2;
								} else {
										//	写真を持っている
										cameraImg.sprite = cameraSp1;
								}

								if (mgr.itemDic ["CHAIR"] == 2) {
										//	椅子を出してあるので、表示する
										chairImg.gameObject.SetActive (true);
								} else {
										chairImg.gameObject.SetActive (false);
								}
				

						}
			
				} else {
		
						cameraImg.gameObject.SetActive (false);

						if (mgr.itemDic ["CHAIR"] == 2) {
								//	椅子を出してあるので、表示する
								chairImg.gameObject.SetActive (true);

								kbn = 1;
						} else {
								chairImg.gameObject.SetActive (false);

								kbn = 0;
						}

				}


				if (isHint) {
						setHintMode ();
				}
		}

		public override void pushEvent (string str)
		{
				// Only the chairless states react here. State 0 becomes 1 and state 2 becomes 3,
				// which is what changeAction would derive once CHAIR is 2.
				if (kbn == 0 || kbn == 2) {

						//	椅子がまだ出ていない状態でここがタップされた場合は
						//	選択中のアイテムを確認する

						if (mgr.isSelected ("CHAIR")) {
				
								mgr.soundMgr.playSE (SoundMgr.GAME_CHAIR_PUT);

								
								//	椅子を出してる状態に更新する
								mgr.updateValue ("CHAIR", 2);

								chairImg.gameObject.SetActive (true);

								if (kbn == 0) {
										kbn = 1;
								} else if (kbn == 2) {
										kbn = 3;
								}


						} else {
								mgr.showMessage ("本が積まれている");
						}
			

				} else if (kbn == 3) {

			
			
						//	写真を撮るときのタップ
						StartCoroutine (cameraAnime ());
						
				}


		}

		private IEnumerator cameraAnime ()
		{

				mgr.setSousaFlg (false);

				mgr.soundMgr.playSE (SoundMgr.GAME_CAMERA);

				flashImg.gameObject.SetActive (true);
				// Timing: the overlay fades in over 0.3s, holds until 0.5s, fades out by 0.8s and
				// is hidden at 1.2s, after the 0.7s wait.
				iTween.ValueTo (gameObject, iTween.Hash ("from", 0f, "to", 1f, "time", 0.3f, "easetype", iTween.EaseType.linear, "onupdate", (System.Action<object>)((newVal) => {
						flashImg.color = new Color (1f, 1f, 1f, (float)newVal);
				})));

				yield return new WaitForSeconds (0.5f);
		
				iTween.ValueTo (gameObject, iTween.Hash ("from", 1f, "to", 0f, "time", 0.3f, "easetype", iTween.EaseType.linear, "onupdate", (System.Action<object>)((newVal) => {
						flashImg.color = new Color (1f, 1f, 1f, (float)newVal);
				})));

				yield return new WaitForSeconds (0.7f);
		
				flashImg.gameObject.SetActive (false);

				mgr.showMessage ("かわいく撮れたかな");

		
				mgr.setSousaFlg (true);

				// The sprite, the PHOTO flag and kbn 4 are set only after the flash ends, so a
				// later changeAction also arrives at state 4.
				cameraImg.sprite = cameraSp2;

				//	写真をとった状態に更新する
				mgr.updateFlg ("PHOTO", 1);

				kbn = 4;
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
			
			
						mgr.showHint ("赤い本にアレを");
			
				} else if (index == 1) {

						// showHintSp is used while hintDic HINT_K is 0, and plain showHint
						// afterwards.
						if (mgr.hintDic ["HINT_K"] == 0) {
				
								mgr.showHintSp ("赤い本で1/4を補いましょう", "HINT_K");
						} else {
								mgr.showHint ("赤い本で1/4を補いましょう");
						}
			
				} 
		}

		// Update is called once per frame
		void Update ()
		{
		
		}
}
