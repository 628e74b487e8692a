/*
 * Runs a room that shows a message for the TITLE object. For PLANE or PUZZLE it stores the choice
 * in selected, puts that app's title into a popup and opens the popup. YES then opens a store page
 * for the stored choice, and NO closes the popup. Both hint buttons follow hint mode.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class R_CenterB_4_2_3Mgr : RoomRootMgr
{
    public Button hintBtn1;
    public Button hintBtn2;
    public GameObject popupObj;
    public Text appTitleText;

    /// <summary>
    /// 0 for PLANE and 1 for PUZZLE; YES reads it, and any value other than 0 opens the second
    /// link.
    /// </summary>
    int selected = 0;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    public override void changeAction()
    {
        if (isHint)
            setHintMode();
    }

    public override void pushEvent(string str)
    {
        if (str == "TITLE")
        {
            mgr.showMessage("12月号って去年のかな");
        }
        else if (str == "PLANE")
        {
            selected = 0;
            appTitleText.text = "「脱出ゲーム パパの飛行機模型」";
            popupObj.gameObject.SetActive(true);
        }
        else if (str == "PUZZLE")
        {
            selected = 1;
            appTitleText.text = "「脳トレパズル：ナンバースネイク」";
            popupObj.gameObject.SetActive(true);
        }
        else if (str == "YES")
        {
            mgr.soundMgr.playSE(SoundMgr.GAME_CLICK);
            // selected starts at 0 and keeps its last value, so YES with no earlier choice opens
            // the PLANE link.
            if (selected == 0)
            {
                string url = "market://details?id=jp.dorrimex.apps.escape.papa";
                Application.OpenURL(url);
            }
            else
            {
                string url = "market://details?id=jp.dorrimex.apps.numbersnake";
                Application.OpenURL(url);
            }
        }
        else if (str == "NO")
        {
            mgr.soundMgr.playSE(SoundMgr.GAME_CLICK);
            // Closing the popup leaves selected unchanged.
            popupObj.gameObject.SetActive(false);
        }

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
            mgr.showHint("よかったら他の自作アプリもお願いします");
        }
        else if (index == 1)
        {
            mgr.showHint("12月号ですね");
        }
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
