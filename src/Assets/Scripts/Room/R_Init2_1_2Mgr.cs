/*
 * Runs a four-dial code puzzle with the same mechanism as R_Init1_2_1Mgr, checked against "4692".
 * On a match every INIT2_B* book whose item is 1 is set to 2 and a message and sound play. A
 * coroutine then turns input off, sets INIT2_ANS, steps through the correct-answer images one
 * second apart and returns to INIT2_1, where changeAction shows nextImg instead of the buttons.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class R_Init2_1_2Mgr : RoomRootMgr
{
    public Button hintBtn1;

    public GameObject[] btns;

    //0->1->2->3 の順番で変わる
    public Sprite[] inputSps;
    public Image[] inputImgs;
    int[] inputArray; //入力された値

    //正解が出た時のアレ
    public Image correctImg;
    public Image correctSubImg;
    public Sprite[] correctSubSps;


    // Start is called before the first frame update
    void Start()
    {
        inputArray = new int[4] {0,0,0,0};
        for (int i = 0; i < inputImgs.Length; i++)
        {
            inputImgs[i].sprite = inputSps[0];
        }
        correctImg.gameObject.SetActive(false);
        correctSubImg.gameObject.SetActive(false);
        correctSubImg.sprite = correctSubSps[0];
    }

    public override void changeAction()
    {
        if (isHint)
            setHintMode();
    }

    public override void pushEvent(string str)
    {
        // str is the dial index; a dial at inputSps.Length - 1 wraps back to 0 on the next press.
        int v = int.Parse(str);
        int value = inputArray[v];
        value++;
        if (value == inputSps.Length)
        {
            value = 0;
        }
        inputArray[v] = value;
        inputImgs[v].sprite = inputSps[value];

        // Dials at 4, 6, 9, 2 give "4692"; each value must stay below 10 for the joined string to
        // be unambiguous.
        string s = string.Format("{0}{1}{2}{3}", inputArray[0], inputArray[1], inputArray[2], inputArray[3]);
        if (s == "4692") //正解
        {
            // Only books still at 1 change; books at any other value keep it.
            if (mgr.itemDic["INIT2_BA"] == 1)
            {
                mgr.updateValue("INIT2_BA", 2);
            }
            if (mgr.itemDic["INIT2_BB"] == 1)
            {
                mgr.updateValue("INIT2_BB", 2);
            }
            if (mgr.itemDic["INIT2_BC"] == 1)
            {
                mgr.updateValue("INIT2_BC", 2);
            }
            if (mgr.itemDic["INIT2_BD"] == 1)
            {
                mgr.updateValue("INIT2_BD", 2);
            }
            if (mgr.itemDic["INIT2_BE"] == 1)
            {
                mgr.updateValue("INIT2_BE", 2);
            }
            mgr.showMessage("ヒーローか、無縁の言葉だ");
            mgr.soundMgr.playSE(SoundMgr.GAME_CORRECT);
            StartCoroutine(correctAnime());
        }
        else
        {
            mgr.soundMgr.playSE(SoundMgr.GAME_CHANGE);
        }
    }

    IEnumerator correctAnime()
    {
        // Input is off through five one-second waits and is turned back on just before the room
        // changes.
        mgr.setSousaFlg(false);

        // Setting INIT2_ANS here makes INIT2_1 show its solved layout when the coroutine returns
        // there.
        mgr.updateFlg("INIT2_ANS", 1);

        for (int i = 0; i < btns.Length; i++)
            btns[i].gameObject.SetActive(false);

        yield return new WaitForSeconds(1.0f);

        correctImg.gameObject.SetActive(true);

        yield return new WaitForSeconds(1.0f);

        correctSubImg.gameObject.SetActive(true);

        yield return new WaitForSeconds(1.0f);
        correctSubImg.sprite = correctSubSps[1];

        yield return new WaitForSeconds(1.0f);

        mgr.soundMgr.playSE(SoundMgr.GAME_TANA_DON);
        correctSubImg.sprite = correctSubSps[2];
        yield return new WaitForSeconds(1.0f);

        mgr.setSousaFlg(true);
        mgr.PushRoomBtn("INIT2_1");//FIN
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
        // index is ignored; every hint button shows this same hint.
        mgr.showHint("本を並び替えてみましょう");
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
