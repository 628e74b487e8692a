/*
 * Runs a four-dial code puzzle. Each dial's value in inputArray selects its sprite from inputSps,
 * and a press steps the dial forward, wrapping to 0 after the last sprite. After each press, the
 * four values are joined into a string and compared with "1624"; a match sets SOUSA_TRUMP and
 * plays the opening sequence. A separate "BTN" event sets SOUSA_TRUMP_BTN. changeAction rebuilds
 * the solved view from these two flags.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class R_Sosa_1_2_1Mgr : RoomRootMgr {

    public Button hintBtn1;
    public Button hintBtn2;
    public Button hintBtn3;

    public GameObject[] btns;

    public Sprite[] inputSps;
    public Image[] inputImgs;
    int[] inputArray;

    public Image correctImg;
    public Image correctSubImg;

    void Awake () {
        // Every dial starts at 0 and shows sprite 0, matching the zeros of a new inputArray.
        inputArray = new int[4];
        for (int i = 0; i < inputImgs.Length; i++)
        {
            inputImgs[i].sprite = inputSps[0];
        }
    }

    void Start()
    {

    }

    public override void changeAction()
    {
        if (mgr.flgDic["SOUSA_TRUMP"] == 0)
        {
            correctImg.gameObject.SetActive(false); // ロケット画像
            correctSubImg.gameObject.SetActive(true);
        }
        else
        {
            correctImg.gameObject.SetActive(true); // ロケット画像

            for (int i = 0; i < btns.Length; i++)
            {
                btns[i].gameObject.SetActive(false);
            }
            // These sprite indices are the digits of the solution string 1624, so a revisited
            // solved room shows the same faces the player dialled.
            inputImgs[0].sprite = inputSps[1];
            inputImgs[1].sprite = inputSps[6];
            inputImgs[2].sprite = inputSps[2];
            inputImgs[3].sprite = inputSps[4];

            // After the puzzle is solved, correctSubImg stays visible until BTN has been pressed
            // and SOUSA_TRUMP_BTN stored.
            if (mgr.flgDic["SOUSA_TRUMP_BTN"] == 0)
            {
                correctSubImg.gameObject.SetActive(true); // ボタン
            }
            else
            {
                correctSubImg.gameObject.SetActive(false);
            }
        }

        if (isHint)
        {
            setHintMode();
        }
    }

    public override void pushEvent(string str)
    {
        // BTN is handled and returns before int.Parse, which could not parse this non-numeric
        // string.
        if (str == "BTN")
        {
            correctSubImg.gameObject.SetActive(false);
            mgr.showMessage("ロケットのほうで音がした");
            mgr.updateFlg("SOUSA_TRUMP_BTN", 1);
            mgr.soundMgr.playSE(SoundMgr.GAME_ROCKET_OPEN);
            return;
        }

        int index = int.Parse(str);
        int num = inputArray[index];
        num++;
        // For example, if inputSps held 7 sprites, a dial at 6 would step to 7, equal the length
        // and be reset to 0.
        if (num == inputSps.Length)
        {
            num = 0;
        }
        inputArray[index] = num;
        inputImgs[index].sprite = inputSps[num];

        // The values are joined without separators, so {1,6,2,4} gives "1624". The check runs
        // after every press, so the puzzle completes on the press that brings the last dial into
        // place.
        string check = string.Format("{0}{1}{2}{3}", inputArray[0], inputArray[1], inputArray[2], inputArray[3]);
        if (check == "1624")
        {// ロケットオープン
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
        // The flag is stored and the buttons hidden before the wait, so the solved state does not
        // depend on the coroutine finishing.
        mgr.updateFlg("SOUSA_TRUMP", 1);
        for (int i = 0; i < btns.Length; i++)
        {
            btns[i].gameObject.SetActive(false);
        }
        yield return new WaitForSeconds(1);
        mgr.soundMgr.playSE(SoundMgr.GAME_SOUSA_BTN_OPEN);
        correctImg.gameObject.SetActive(true); // ロケット画像
        correctSubImg.gameObject.SetActive(true);
        mgr.setSousaFlg(true);

    }

    public override void setHintMode()
    {
        if (mgr.hintMode == 1)
        {
            hintBtn1.gameObject.SetActive(true);
            hintBtn2.gameObject.SetActive(true);
            hintBtn3.gameObject.SetActive(true);
        }
        else
        {
            hintBtn1.gameObject.SetActive(false);
            hintBtn2.gameObject.SetActive(false);
            hintBtn3.gameObject.SetActive(false);
        }
    }
    public void pushHintBtn(int index)
    {
        if (index == 0)
        {
            mgr.showHint("2は2 5も5 10も10");
        }
        else if (index == 1)
        {
            if (mgr.hintDic["HINT_SS121_1"] == 0)
            {
                mgr.showHintSp("トランプ", "HINT_SS121_1");
            }
            else
            {
                mgr.showHint("トランプ");
            }
        }
        else if (index == 2)
        {
            if (mgr.hintDic["HINT_SS121_2"] == 0)
            {
                mgr.showHintSp("?,2,3,4,5,6,7,8,9,10,?,?,?", "HINT_SS121_2");
            }
            else
            {
                mgr.showHint("?,2,3,4,5,6,7,8,9,10,?,?,?");
            }
        }

    }
    void Update()
    {

    }
}
