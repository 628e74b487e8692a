/*
 * Runs a room with left and right buttons that, once a CARD item is held, accept a sequence of
 * presses. When the last five presses are left, right, right, right, left, the BUTUZOU flag is
 * set, CARD becomes 2 and the buttons are hidden. changeAction rebuilds the visible state from the
 * shared manager's item and flag dictionaries each time the room is shown. pointerDown hides the
 * pressed side's image and pointerUp restores it, so the side looks pushed between press and
 * release. A KEY image appears once ROCKET_ANS is set and is picked up through pushEvent.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class R_CenterB_4_2_2Mgr : RoomRootMgr
{
    public Button hintBtn1;
    public Button hintBtn2;
    public Button hintBtn3;
    public Button hintBtn4;

    /// <summary>
    /// Each release appends 0 for left or 1 for right; only the last five entries are checked, so
    /// earlier wrong presses never block a later correct run.
    /// </summary>
    List<int> inputList; //入力された値

    public Image leftImg;
    public Image rightImg;
    public Image keyImg;
    public Image butuzouImg;

    public GameObject btns;
    /// <summary>
    /// True only while CARD is held, as set in changeAction; while it is false, pointerDown only
    /// shows a message and pointerUp returns at once.
    /// </summary>
    bool flg = false;

    // Start is called before the first frame update
    void Start()
    {
        inputList = new List<int>();
    }

    public override void changeAction()
    {
        if (mgr.itemDic["CARD"] != 0)
        {
            //起動したならOK
            flg = true;

            // Once solved, the buttons and both side images stay hidden on every later visit.
            if (mgr.flgDic["BUTUZOU"] == 1)
            {
                btns.gameObject.SetActive(false);
                leftImg.gameObject.SetActive(false);
                rightImg.gameObject.SetActive(false);
            }
            else
            {
                leftImg.gameObject.SetActive(true);
                rightImg.gameObject.SetActive(true);
            }

            // After ROCKET_ANS the butuzou image is hidden, and the key image shows only while KEY
            // is still 0.
            if (mgr.flgDic["ROCKET_ANS"] == 1)
            {
                butuzouImg.gameObject.SetActive(false);
                if (mgr.itemDic["KEY"] == 0)
                    keyImg.gameObject.SetActive(true);
                else
                    keyImg.gameObject.SetActive(false);
            }
        }
        else
        {
            // Without the card both images are shown, but presses only produce the no-reaction
            // message.
            flg = false;
            leftImg.gameObject.SetActive(true);
            rightImg.gameObject.SetActive(true);
        }

        if (isHint)
            setHintMode();
    }

    public void pointerDown(string lr)
    {
        if (flg == false)
        {
            mgr.showMessage("押しても反応がない");
            return;
        }
        // Any lr value other than LEFT is treated as the right side.
        if (lr == "LEFT")
        {
            leftImg.gameObject.SetActive(false);
        }
        else
        {
            rightImg.gameObject.SetActive(false);
        }
    }

    public void pointerUp(string lr)
    {
        if (flg == false)
            return;

        // Any lr value other than RIGHT counts as 0, the left side.
        int v = 0;
        if (lr == "RIGHT")
        {
            v = 1;
        }
        inputList.Add(v);

        //ログ表示
        string str = string.Empty;
        for (int i = 0; i < inputList.Count; i++)
        {
            str += inputList[i].ToString() + " ";
        }
        Debug.Log(str);

        if (inputList.Count >= 5) //ラスト
        {
            int count = inputList.Count;
            // These indices pick the last five entries: with 7 inputs [1,0,0,1,1,1,0], index0 is 2
            // and index4 is 6, so 0,1,1,1,0 is checked and matches.
            int index0 = count - 1 - 4;
            int index1 = count - 1 - 3;
            int index2 = count - 1 - 2;
            int index3 = count - 1 - 1;
            int index4 = count - 1;
            if (inputList[index0] == 0 &&
                inputList[index1] == 1 &&
                inputList[index2] == 1 &&
                inputList[index3] == 1 &&
                inputList[index4] == 0)
            {
                leftImg.gameObject.SetActive(false);
                rightImg.gameObject.SetActive(false);

                // The stored flag makes changeAction keep the solved layout; CARD becomes 2, which
                // is nonzero, so the card still counts as held.
                mgr.updateFlg("BUTUZOU", 1);
                mgr.updateValue("CARD", 2);
                btns.gameObject.SetActive(false);

                mgr.soundMgr.playSE(SoundMgr.GAME_BUTUZOU_PEN);
                mgr.showMessage("上のほうでなにか音がした");
            }
            else
            {
                //反応しなかった
                if (lr == "LEFT")
                {
                    leftImg.gameObject.SetActive(true);
                }
                else
                {
                    rightImg.gameObject.SetActive(true);
                }
            }
        }
        else
        {
            //コトコト
            mgr.soundMgr.playSE(SoundMgr.GAME_CHANGE);
            // With fewer than five inputs there is only the click sound and the image is restored.
            if (lr == "LEFT")
            {
                leftImg.gameObject.SetActive(true);
            }
            else
            {
                rightImg.gameObject.SetActive(true);
            }
        }
    }

    public override void pushEvent(string str)
    {
        if (str == "KEY")
        {
            // The key image is hidden only when updateValue returns true.
            if (mgr.updateValue("KEY", 1))
                keyImg.gameObject.SetActive(false);
        }
    }

    public override void setHintMode()
    {
        // Hint buttons show only in hint mode 1 before ROCKET_ANS; the last three also need the
        // card.
        if (mgr.hintMode == 1 && mgr.flgDic["ROCKET_ANS"] == 0)
        {
            hintBtn1.gameObject.SetActive(true);

            if (mgr.itemDic["CARD"] != 0)
            {
                hintBtn2.gameObject.SetActive(true);
                hintBtn3.gameObject.SetActive(true);
                hintBtn4.gameObject.SetActive(true);
            }
            else
            {
                hintBtn2.gameObject.SetActive(false);
                hintBtn3.gameObject.SetActive(false);
                hintBtn4.gameObject.SetActive(false);
            }
        }
        else
        {
            hintBtn1.gameObject.SetActive(false);
            hintBtn2.gameObject.SetActive(false);
            hintBtn3.gameObject.SetActive(false);
            hintBtn4.gameObject.SetActive(false);
        }
    }
    public void pushHintBtn(int index)
    {
        if (index == 0)
        {
            mgr.showHint("あるアイテムを取得すると押せるようになります");
        }
        else if (index == 1)
        {
            mgr.showHint("左と右ですね");
        }
        else if (index == 2)
        {
            mgr.showHint("カード");
        }
        else if (index == 3)
        {
            // While the HINT_CB422 entry is 0 the hint goes through showHintSp with that key;
            // otherwise plain showHint is used.
            if (mgr.hintDic["HINT_CB422"] == 0)
            {
                mgr.showHintSp("貸出カードに左と右が隠れてる", "HINT_CB422");
            }
            else
            {
                mgr.showHint("貸出カードに左と右が隠れてる");
            }
        }
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
