/*
 * Runs a toggle-grid puzzle. Each press flips one cell between 0 (nothing placed, image hidden)
 * and 1 (placed, image shown), then checks the whole 30-cell array against a fixed pattern. The
 * pattern is met only when cells 7, 10, 19 and 22 are 1 and every other cell is 0. On success, the
 * coroutine sets the SOUSA_DOOR flag, hides the buttons and moves to the SOKO_2 room after one
 * second. Any other state plays the change sound.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class R_Soko_2_1_1Mgr : RoomRootMgr
{

    public Button hintBtn1;

    public GameObject btns;
    public Image[] inputImgs;
    int[] inputArray;

    void Start()
    {
        // Allocated here with every cell at 0, which matches the images hidden by the loop below.
        inputArray = new int[30];
        for (int i = 0; i < inputImgs.Length; i++)
        {
            inputImgs[i].gameObject.SetActive(false);
        }
    }

    public override void changeAction()
    {
        if (isHint)
        {
            setHintMode();
        }
    }

    public override void pushEvent(string str)
    {
        // The event string is the cell index written as a decimal number, such as "7". The same
        // index addresses both inputArray and inputImgs.
        int index = int.Parse(str);
        int num = inputArray[index];
        if(num == 0)
        {
            inputArray[index] = 1;
            inputImgs[index].gameObject.SetActive(true);
        }
        else
        {
            inputArray[index] = 0;
            inputImgs[index].gameObject.SetActive(false);
        }

        // 1と0のみ正解
        // 1・・・置いたもの
        // 0・・・置かれてないもの
        bool isOk = true;
        // All 30 entries are scanned on every press, so one wrong cell anywhere makes isOk false.
        // For example, with 7, 10, 19 and 22 set and 3 also set, the check fails at i = 3.
        for (int i = 0; i < inputArray.Length; i++)
        {
            if(i == 7 || i == 10 || i == 19 || i == 22)
            {
                if(inputArray[i] == 0)
                {
                    isOk = false;
                }
            }
            else
            {
                if(inputArray[i] == 1)
                {
                    isOk = false;
                }
            }
        }

        if (isOk)
        {
            mgr.soundMgr.playSE(SoundMgr.GAME_CORRECT);
            StartCoroutine(correctAnime());
        }
        else
        {
            mgr.soundMgr.playSE(SoundMgr.GAME_CHANGE);
        }
    }

    private IEnumerator correctAnime()
    {
        mgr.setSousaFlg(false);
        // The flag is stored before the one-second wait and the room change, not after them.
        mgr.updateFlg("SOUSA_DOOR", 1);
        btns.gameObject.SetActive(false);
        yield return new WaitForSeconds(1);
        mgr.soundMgr.playSE(SoundMgr.GAME_SOUSA_DOOR);
        mgr.setSousaFlg(true);
        mgr.PushRoomBtn("SOKO_2");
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
        if (mgr.hintDic["HINT_SK211"] == 0)
        {
            mgr.showHintSp("選ばれし者よ、その証をもって扉を「ひらけ」", "HINT_SK211");
        }
        else
        {
            mgr.showHint("選ばれし者よ、その証をもって扉を「ひらけ」");
        }

    }
    void Update()
    {

    }
}
