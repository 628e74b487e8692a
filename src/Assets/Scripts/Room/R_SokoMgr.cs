/*
 * Shows the box image once the CAMERA_BOX flag is set. Shows the door image once itemDic
 * INIT_BOOK2 reaches 2, switching it to doorSp when SOUSA_DOOR is 1; taps do nothing here.
 */
using UnityEngine;
using UnityEngine.UI;


public class R_SokoMgr : RoomRootMgr
{
		//	ヒントのボタン
		public Button hintBtn1;
		public Image boxImg;
		public Image doorImg;
		public Sprite doorSp;
		
		// Use this for initialization
		void Start ()
		{
				
		}

		public override void changeAction ()
		{

				//	画面が再度表示された時に呼ばれる
				//	システム的なセットアップがある時はここで行う

				if (mgr.flgDic ["CAMERA_BOX"] == 1) {

						boxImg.gameObject.SetActive (true);
						
				} else {

						boxImg.gameObject.SetActive (false);

				}

				//	ドアを開いたら
				if (mgr.itemDic ["INIT_BOOK2"] == 2) {

						doorImg.gameObject.SetActive (true);
						// The sprite is only ever set to doorSp here, never back to another
						// sprite.
						if (mgr.flgDic ["SOUSA_DOOR"] == 1) {
								doorImg.sprite = doorSp;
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
				
		}

		// Update is called once per frame
		void Update ()
		{
		
		}
}
