/*
 * Shows a chair that can be picked up and a door image tied to SOUSA_TRUMP_BTN. changeAction shows
 * either the chair button or the chair image, depending on the CHAIR item value. Any pushEvent
 * tries to store CHAIR as 1 and swaps the button for the image only when updateValue returns true.
 */
using UnityEngine;
using UnityEngine.UI;

public class R_Sosa_2Mgr : RoomRootMgr {

    public Button hintBtn1;


    public Image chairImg;
    public Button chairBtn;
    public Image doorImg;
    void Start () {

    }

    public override void changeAction()
    {
        if (mgr.itemDic["CHAIR"] == 0)
        {
            // 椅子未取得
            chairBtn.gameObject.SetActive(true);
            chairImg.gameObject.SetActive(false);
        }
        else
        {
            // 椅子取得済み
            chairBtn.gameObject.SetActive(false);
            chairImg.gameObject.SetActive(true);
        }

        if (mgr.flgDic["SOUSA_TRUMP_BTN"] == 0)
        {
            doorImg.gameObject.SetActive(false);
        }
        else
        {
            doorImg.gameObject.SetActive(true);
        }

        if (isHint)
        {
            setHintMode();
        }
    }

	public override void pushEvent (string str)
	{
        // The event string is never read, so every touch area in this room goes through the same
        // pick-up.
        if (mgr.updateValue("CHAIR", 1))
        {
            chairBtn.gameObject.SetActive(false);
            chairImg.gameObject.SetActive(true);
        }
    }

	public override void setHintMode ()
	{
        if (mgr.hintMode == 1)
        {
            hintBtn1.gameObject.SetActive(true);
        }
        else
        {
            hintBtn1.gameObject.SetActive(false);
        }
    }
	public void pushHintBtn (int index) {

    }
	void Update () {
		
	}
}
