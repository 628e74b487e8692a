/*
 * Runs the entry room of the book-order puzzle. Until INIT2_ANS is set it shows the buttons and a
 * stack of books on the left, and pressing LEFT picks the stack up by writing values to the five
 * INIT2_B* items. Once the puzzle is solved, nextImg replaces the buttons.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class R_Init2_1Mgr : RoomRootMgr
{
    public Button hintBtn1;

    public Image nextImg;

    public GameObject btns;

    public Image leftBookImg;
    public Image rightBookImg;

    // Start is called before the first frame update
    void Start()
    {
        leftBookImg.gameObject.SetActive(true);
        rightBookImg.gameObject.SetActive(false);
    }

    public override void changeAction()
    {
        if (mgr.flgDic["INIT2_ANS"] == 0)
        {
            btns.gameObject.SetActive(true);
            nextImg.gameObject.SetActive(false);

            // If any of the five books is nonzero, the stack has already been taken, so it stays
            // hidden.
            if (mgr.itemDic["INIT2_BA"] != 0
                || mgr.itemDic["INIT2_BB"] != 0
                || mgr.itemDic["INIT2_BC"] != 0
                || mgr.itemDic["INIT2_BD"] != 0
                || mgr.itemDic["INIT2_BE"] != 0)
            {
                leftBookImg.gameObject.SetActive(false);
                // Each item is written 5 and then 4, or 3 for BE, in the same two steps the
                // shelving room's RESET uses.
                mgr.updateValue("INIT2_BA", 5);
                mgr.updateValue("INIT2_BB", 5);
                mgr.updateValue("INIT2_BC", 5);
                mgr.updateValue("INIT2_BD", 5);
                mgr.updateValue("INIT2_BE", 5);
                mgr.updateValue("INIT2_BA", 4);
                mgr.updateValue("INIT2_BB", 4);
                mgr.updateValue("INIT2_BC", 4);
                mgr.updateValue("INIT2_BD", 4);
                mgr.updateValue("INIT2_BE", 3);
            }
            else
            {
                leftBookImg.gameObject.SetActive(true);
                rightBookImg.gameObject.SetActive(false);
            }
        }
        else
        {
            btns.gameObject.SetActive(false);
            nextImg.gameObject.SetActive(true);
        }
    }

    public override void pushEvent(string str)
    {
        if (str == "LEFT")
        {
            mgr.showMessage("乱雑に置いちゃってー");
            leftBookImg.gameObject.SetActive(false);
            mgr.soundMgr.playSE(SoundMgr.GAME_BOOK_UP);
            // BE gets 3 while the other four books get 4.
            mgr.updateValue("INIT2_BA", 4);
            mgr.updateValue("INIT2_BB", 4);
            mgr.updateValue("INIT2_BC", 4);
            mgr.updateValue("INIT2_BD", 4);
            mgr.updateValue("INIT2_BE", 3);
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

    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
