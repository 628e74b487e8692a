/*
 * On each visit, resets the three buttons to a default: the input-room and door buttons shown, the
 * door-room button hidden. They swap, and the door sprite changes, only when INIT_BOOK2 is 2 and
 * SOUSA_DOOR is 1. Taps show one of two messages.
 */
using UnityEngine;
using UnityEngine.UI;

public class R_Soko_2Mgr : RoomRootMgr
{
		//	ヒントのボタン
		public Button hintBtn1;

		public Image doorImg;
		public Sprite doorSp;

		public Button inputRoomBtn;
		public Button doorRoomBtn;

		public Button doorBtn;


		// Use this for initialization
		void Start ()
		{

		}

		public override void changeAction ()
		{
				//	画面が再度表示された時に呼ばれる
				//	システム的なセットアップがある時はここで行う

				inputRoomBtn.gameObject.SetActive (true);
				doorRoomBtn.gameObject.SetActive (false);
				doorBtn.gameObject.SetActive (true);
				//	ドアを開いたら
				if (mgr.itemDic ["INIT_BOOK2"] == 2) {

						// The door image needs only INIT_BOOK2 at 2. With SOUSA_DOOR at 0 the door
						// is shown but the default buttons stay.
						doorImg.gameObject.SetActive (true);
						if (mgr.flgDic ["SOUSA_DOOR"] == 1) {
								doorImg.sprite = doorSp;

								inputRoomBtn.gameObject.SetActive (false);
								doorRoomBtn.gameObject.SetActive (true);
								doorBtn.gameObject.SetActive (false);
						}
				} else {
						doorImg.gameObject.SetActive (false);
				}

				if (isHint) {
						setHintMode ();
				}
		}

		public override void pushEvent (string str)
		{
				// "WALL" gets its own message; every other str gets the same fallback message.
				if (str == "WALL") {
			
						mgr.showMessage ("「選ばれし者よ、その証をもって扉をひらけ」か");
			
				} else {
			
						mgr.showMessage ("シャッターがしまってる");
			
				}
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
				
				mgr.showHint ("証・・・図書館に来た理由");
		}

		// Update is called once per frame
		void Update ()
		{
		
		}
}
