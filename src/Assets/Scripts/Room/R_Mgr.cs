using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Screen with no interactions. Events and hint taps do nothing, and only the hint button follows
/// hintMode.
/// </summary>
public class R_Mgr : RoomRootMgr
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
