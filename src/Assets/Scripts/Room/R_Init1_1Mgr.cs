/*
 * Runs a room where the INIT_BOOK1 item is put back on a shelf and a second book, INIT_BOOK2, can
 * then be taken. changeAction picks one of three layouts from the two item values. pushEvent
 * either places the selected first book, setting its value to 2 and scheduling a move to room
 * INIT1_2 three seconds later, or picks up the second book.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class R_Init1_1Mgr : RoomRootMgr
{
    public Button hintBtn1;

    public Button bookBtn;
    public Image bookImg;

    // Start is called before the first frame update
    void Start()
    {
    }

    public override void changeAction()
    {
        // Three layouts: book 1 not placed (value other than 2) shows only the button; book 1
        // placed with book 2 still 0 shows the image and the button; otherwise both are hidden.
        if (mgr.itemDic["INIT_BOOK1"] != 2)
        {
            bookImg.gameObject.SetActive(false);
            bookBtn.gameObject.SetActive(true);
        }
        else if (mgr.itemDic["INIT_BOOK2"] == 0)
        {
            bookImg.gameObject.SetActive(true);
            bookBtn.gameObject.SetActive(true);
        }
        else
        {
            bookImg.gameObject.SetActive(false);
            bookBtn.gameObject.SetActive(false);
        }

        if (isHint)
            setHintMode();
    }

    public override void pushEvent(string str)
    {
        if(mgr.itemDic["INIT_BOOK1"] != 2)
        {
            // Placing the book needs INIT_BOOK1 to be the selected item; otherwise only a prompt
            // is shown.
            if (mgr.isSelected("INIT_BOOK1") == true)
            {
                mgr.updateValue("INIT_BOOK1", 2);
                bookImg.gameObject.SetActive(true);
                bookBtn.gameObject.SetActive(false);
                mgr.soundMgr.playSE(SoundMgr.GAME_BOOK_PUT);
                mgr.showMessage("あれ、こんなシミあったっけ？");
                // changeRoom is called by name through Invoke, so renaming the method breaks this
                // call without a compile error.
                Invoke("changeRoom",3.0f);
                
            }
            else
            {
                mgr.showMessage("とりあえず、本を返しておくか");
            }
        }
        else
        {
            if(mgr.updateValue("INIT_BOOK2", 1))
            {
                mgr.soundMgr.playSE(SoundMgr.GAME_BOOK_UP);
                bookImg.gameObject.SetActive(false);
                bookBtn.gameObject.SetActive(false);
            }
        }
    }

    private void changeRoom()
    {
        mgr.PushRoomBtn("INIT1_2");
        mgr.showMessage("えっ、本棚に囲まれてる・・・");

        // backRoomStr is set only after the room switch, so it changes to BACK_1_1 only once the
        // book is placed.
        backRoomStr = "BACK_1_1";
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
