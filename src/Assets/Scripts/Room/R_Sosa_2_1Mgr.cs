/*
 * Shows either a locked door button or an open door image, depending on whether SOUSA_TRUMP_BTN is
 * still 0. That flag is set by the button press in R_Sosa_1_2_1Mgr.
 */
using UnityEngine;
using UnityEngine.UI;

public class R_Sosa_2_1Mgr : RoomRootMgr {

    public Button hintBtn1;


    public Image doorImg;
    public Button doorBtn;
    void Start () {

    }

    public override void changeAction()
    {
        if (mgr.flgDic["SOUSA_TRUMP_BTN"] == 0)
        {
            //　ロック中
            doorImg.gameObject.SetActive(false);
            doorBtn.gameObject.SetActive(true);
        }
        else
        {
            // ロック解除
            doorImg.gameObject.SetActive(true);
            doorBtn.gameObject.SetActive(false);
        }

        if (isHint)
        {
            setHintMode();
        }
    }

    public override void pushEvent(string str)
    {
        // The string is ignored, so the message is the same whichever touch area sent it.
        mgr.showMessage("ロックされている");
    }

    public override void setHintMode()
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
    public void pushHintBtn(int index)
    {

    }
    void Update()
    {

    }
}
