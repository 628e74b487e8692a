/*
 * Shows the single hint button according to hintMode and answers every tap with the same message,
 * whatever str is.
 */
using UnityEngine;
using UnityEngine.UI;

public class R_Kakusi_2Mgr : RoomRootMgr
{

		//	ヒントのボタン
		public Button hintBtn1;

		// Use this for initialization
		void Start ()
		{
				
		}

		public override void changeAction ()
		{
				//	画面が再度表示された時に呼ばれる
				//	システム的なセットアップがある時はここで行う

				if (isHint) {
						setHintMode ();
				}
		}

		public override void pushEvent (string str)
		{
				//	ここは何もないのでアレだけでるようにしておく
				mgr.showMessage ("これはなんだろう");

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
				
				mgr.showHint ("同じマス目のものを探しましょう");
		}

		// Update is called once per frame
		void Update ()
		{
		
		}
}
