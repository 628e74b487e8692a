/*
 * Runs a four-dial code puzzle. Each numeric event moves one dial to the next sprite in inputSps,
 * wrapping back to 0, and the four dial values are joined into a string and compared with "2314".
 * On a match a coroutine turns input off with setSousaFlg, sets INIT1_ANS, hides the buttons and
 * steps through the correct-answer images one second apart. It then returns to room INIT1_2, whose
 * changeAction shows its solved layout. Start sets every dial to 0 and hides the correct-answer
 * images.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class R_Init1_2_1Mgr : RoomRootMgr
{
    public Button hintBtn1;
    public Button hintBtn2;
    public Button hintBtn3;
    public Button hintBtn4;

    public GameObject[] btns;

    //0->1->2->3 の順番で変わる
    public Sprite[] inputSps;
    public Image[] inputImgs;
    /// <summary>
    /// Holds one value per dial, each from 0 to inputSps.Length - 1; the values are joined without
    /// separators, so each must stay a single digit.
    /// </summary>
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
        // str is the dial index, 0 to 3; with four sprites, a dial at 3 goes to 4, which equals
        // the length, so it wraps to 0.
        int v = int.Parse(str);
        int value = inputArray[v];
        value++;
        if (value == inputSps.Length)
        {
            value = 0;
        }
        inputArray[v] = value;
        inputImgs[v].sprite = inputSps[value];

        // Dials at 2, 3, 1, 4 give "2314", the solved string.
        string s = string.Format("{0}{1}{2}{3}", inputArray[0], inputArray[1], inputArray[2], inputArray[3]);
        if (s == "2314") //正解
        {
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
        // Input stays off through five one-second waits and is turned back on just before the room
        // changes.
        mgr.setSousaFlg(false);

        // The flag is set at the start, so INIT1_2 already shows nextImg when the coroutine moves
        // back there.
        mgr.updateFlg("INIT1_ANS", 1);

        for(int i=0;i<btns.Length;i++)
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
        mgr.PushRoomBtn("INIT1_2");//FIN
    }

    public override void setHintMode()
    {
        if (mgr.hintMode == 1)
        {
            hintBtn1.gameObject.SetActive(true);
            hintBtn2.gameObject.SetActive(true);
            hintBtn3.gameObject.SetActive(true);
            hintBtn4.gameObject.SetActive(true);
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
            mgr.showHint("下線部に注目して並べ替えましょう");
        }
        else if (index == 1)
        {
            mgr.showHint("〇→〇→5→〇→〇");
        }
        else if (index == 2)
        {
            // While the hintDic entry is 0 the hint goes through showHintSp with its key;
            // otherwise plain showHint is used, and index 3 follows the same rule.
            if (mgr.hintDic["HINT_INIT121_1"] == 0)
            {
                mgr.showHintSp("1→2→5→7→12", "HINT_INIT121_1");
            }
            else
            {
                mgr.showHint("1→2→5→7→12");
            }
        }
        else if (index == 3)
        {
            if (mgr.hintDic["HINT_INIT121_2"] == 0)
            {
                mgr.showHintSp("行事やイベントの日付", "HINT_INIT121_2");
            }
            else
            {
                mgr.showHint("行事やイベントの日付");
            }
        }
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
