/*
 * Handles a room view with a groove that takes the book item. changeAction rebuilds the view from
 * the stored INIT_BOOK2 value, and pushEvent answers the UP and DOWN touch areas. When the book is
 * put in, a coroutine plays the insertion. Once the value is 2, the down button is hidden and the
 * upper image and up-room button are shown, both at the end of the animation and on any later
 * changeAction. setHintMode switches the two hint buttons on or off when isHint is set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class R_Soko_2_1Mgr : RoomRootMgr
{

    public Button hintBtn1;
    public Button hintBtn2;

    public Image upImg;
    public Sprite upSp;
    public Button upRoomBtn;
    public Button downBtn;

    void Start()
    {

    }

    public override void changeAction()
    {
        // pushEvent stores the value 2 when the book is put in, so this branch restores the
        // finished state directly without replaying the animation.
        if (mgr.itemDic["INIT_BOOK2"] == 2)
        {
            downBtn.gameObject.SetActive(false);
            upRoomBtn.gameObject.SetActive(true);
            upImg.gameObject.SetActive(true);
            upImg.sprite = upSp;
        }
        else
        {
            downBtn.gameObject.SetActive(true);
            upRoomBtn.gameObject.SetActive(false);
            upImg.gameObject.SetActive(false);
        }

        if (isHint)
        {
            setHintMode();
        }
    }

    public override void pushEvent(string str)
    {
        if(str == "UP")
        {
            mgr.showMessage("なにも反応がない");
        }
        else if (str == "DOWN")
        {
            // The groove accepts only a selected INIT_BOOK2 item. With anything else, a message is
            // shown and no value is stored.
            if (mgr.isSelected("INIT_BOOK2"))
            {
                mgr.soundMgr.playSE(SoundMgr.GAME_BOOK_PUT);
                // The value is stored before the coroutine starts, so the finished state is kept
                // even if the animation does not run to the end.
                mgr.updateValue("INIT_BOOK2", 2); // 溝にさす
                StartCoroutine(bookAnime());
            }
            else
            {
                mgr.showMessage("なにか溝がある");
            }
        }
    }

    private IEnumerator bookAnime()
    {
        mgr.setSousaFlg(false);
        downBtn.gameObject.SetActive(false);
        upImg.gameObject.SetActive(true);
        yield return new WaitForSeconds(1);
        mgr.soundMgr.playSE(SoundMgr.GAME_SOUSA_MOVE);
        upImg.sprite = upSp;
        // The up-room button appears only after both one-second waits, at the very end of the
        // sequence.
        yield return new WaitForSeconds(1);
        upRoomBtn.gameObject.SetActive(true);
        mgr.setSousaFlg(true);
    }

    public override void setHintMode()
    {
        if (mgr.hintMode == 1)
        {
            hintBtn1.gameObject.SetActive(true);
            hintBtn2.gameObject.SetActive(true);
        }
        else
        {
            hintBtn1.gameObject.SetActive(false);
            hintBtn2.gameObject.SetActive(false);
        }
    }
    public void pushHintBtn(int index)
    {
        if (index == 0)
        {
            mgr.showHint("ちょうど本が1冊入りそうな溝");
        }
        else if (index == 1)
        {
            // If the hintDic value for this key is 0, the text goes through showHintSp together
            // with the key; any other value uses plain showHint.
            if (mgr.hintDic["HINT_SK21"] == 0)
            {
                mgr.showHintSp("あの本がなければ、ここには来なかったですね", "HINT_SK21");
            }
            else
            {
                mgr.showHint("あの本がなければ、ここには来なかったですね");
            }
        }

    }
    // Update is called once per frame
    void Update()
    {

    }
}
