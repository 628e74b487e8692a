/*
 * Mirrors the lock, button and code images of a rocket device view from SOUSA_TRUMP and PHOTO in
 * changeAction. Taps only show messages: "CENTER" gives one line and any other string gives
 * another. This class changes no stored state, only which images are active.
 */
using UnityEngine;
using UnityEngine.UI;

public class R_Sosa_1_2Mgr : RoomRootMgr {

    public Button hintBtn1;

    public Image lockImg;
    public Image codeImg;
    public Image btnImg;

    void Start()
    {

    }

    public override void changeAction()
    {
        // The same SOUSA_TRUMP and PHOTO checks appear in R_Sosa_1Mgr, so both views agree on
        // these images.
        if (mgr.flgDic["SOUSA_TRUMP"] == 0)
        {
            btnImg.gameObject.SetActive(false);
            lockImg.gameObject.SetActive(true);
            // ロケット装置(未操作時)
        }
        else
        {
            btnImg.gameObject.SetActive(true);
            lockImg.gameObject.SetActive(false);
            // ロケット装置(操作後)
        }

        if (mgr.itemDic["PHOTO"] == 0)
        {
            // 写真未取得(ヒントで使う)
            codeImg.gameObject.SetActive(true);
        }
        else
        {
            codeImg.gameObject.SetActive(false);
        }

        if (isHint)
        {
            setHintMode();
        }
    }

    public override void pushEvent(string str)
    {
        if (str == "CENTER")
        {
            mgr.showMessage("PILOT って俺のことか・・・？");
        }
        else
        {
            mgr.showMessage("トランプのマークだ");
        }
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
        mgr.showHint("4つのマークに見覚えありませんか");

    }
    void Update()
    {

    }
}
