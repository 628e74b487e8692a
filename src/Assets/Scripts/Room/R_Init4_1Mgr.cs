/*
 * Shows a row of book buttons. Tapping a book hides the row and shows that book's sprite enlarged
 * until a "CLOSE" event brings the row back. Once INIT4_ANS is set, which R_Init4_1_2Mgr's
 * correctAnime does before pushing this room, changeAction shows nextImg in place of the buttons.
 */
using UnityEngine;
using UnityEngine.UI;

public class R_Init4_1Mgr : RoomRootMgr
{
		//	ヒントのボタン
		public Button hintBtn1;
		public Button hintBtn2;
		public Button hintBtn3;

		//	上の本のスプライト格納用
		public Sprite[] upSps;

		//	上の本の表示用イメージ
		public Image upImg;

		//	クリアした時の表示画像
		public Image nextImg;

		//	ボタン格納用
		public GameObject btns;


		// Use this for initialization
		void Start ()
		{

		}
	
		public override void changeAction ()
		{
				//	画面が再度表示された時に呼ばれる

				//	上の本を非表示にしておく
				upImg.gameObject.SetActive (false);

				
				//	クリアしているかどうかのステータスを確認し
				//	それに応じて表示を行う
				if (mgr.flgDic ["INIT4_ANS"] == 0) {
								
						btns.gameObject.SetActive (true);
						nextImg.gameObject.SetActive (false);

				} else {

						btns.gameObject.SetActive (false);
						nextImg.gameObject.SetActive (true);
				}

				// Called on every visit, not only when isHint is set, so the hint buttons always
				// match hintMode on entry.
				setHintMode ();
		}

		public override void pushEvent (string str)
		{
				if (str == "CLOSE") {

						// Closing hides the enlarged book, restores the row and re-applies
						// hintMode through setHintMode.
						upImg.gameObject.SetActive (false);
						btns.gameObject.SetActive (true);
						setHintMode ();
				} else {


						// str must parse to a valid index into upSps; the same index selects the
						// sprite shown.
						int bookIndex = int.Parse (str);

						// Only book 0 keeps the hint buttons, subject to hintMode; any other book
						// hides them until CLOSE restores them.
						if (bookIndex == 0) {

								//	文を押した時はヒントを変えておく
								if (mgr.hintMode == 1) {
										hintBtn1.gameObject.SetActive (true);
										hintBtn2.gameObject.SetActive (true);
										hintBtn3.gameObject.SetActive (true);
								} else {
										hintBtn1.gameObject.SetActive (false);
										hintBtn2.gameObject.SetActive (false);
										hintBtn3.gameObject.SetActive (false);
								}
						} else {
								
								hintBtn1.gameObject.SetActive (false);
								hintBtn2.gameObject.SetActive (false);
								hintBtn3.gameObject.SetActive (false);
						}

						//	本を押した時はボタンを隠して、本を表示する
						btns.gameObject.SetActive (false);
						upImg.sprite = upSps [bookIndex];
						upImg.gameObject.SetActive (true);
				}
		}

		public override void setHintMode ()
		{
				if (mgr.hintMode == 1) {
						hintBtn1.gameObject.SetActive (true);
						hintBtn2.gameObject.SetActive (true);
						hintBtn3.gameObject.SetActive (true);
				} else {
						hintBtn1.gameObject.SetActive (false);
						hintBtn2.gameObject.SetActive (false);
						hintBtn3.gameObject.SetActive (false);
				}
		}

		public void pushHintBtn (int index)
		{
				
				if (index == 0) {
			
						mgr.showHint ("違和感のある文章ですね");
			

				} else if (index == 1) {
						mgr.showHint ("区切りに意味があります");
				} else if (index == 2) {
						// The keyed hint goes through showHintSp while hintDic HINT_INIT41 is 0,
						// and through plain showHint after that.
						if (mgr.hintDic ["HINT_INIT41"] == 0) {
				
								mgr.showHintSp ("めめ　よよ", "HINT_INIT41");
						} else {
								mgr.showHint ("めめ　よよ");
						}

            }
		}

		// Update is called once per frame
		void Update ()
		{
		
		}
}
