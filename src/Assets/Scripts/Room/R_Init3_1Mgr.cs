/*
 * Runs a viewer room like INIT1_2: numeric events show upSps[v] directly on upImg, and CLOSE hides
 * it. INPUT sets kbn to 0 on the linked R_Init3_1_1Mgr and then switches to room INIT3_1_1.
 * changeAction closes the view and, once INIT3_ANS is set, replaces the buttons with nextImg.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class R_Init3_1Mgr : RoomRootMgr
{
    public Button hintBtn1;

    public Sprite[] upSps;
    public Image upImg;

    public Image nextImg;

    public GameObject btns;

    public R_Init3_1_1Mgr i311Mgr;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    public override void changeAction()
    {
        upImg.gameObject.SetActive(false);

        if (mgr.flgDic["INIT3_ANS"] == 0)
        {
            btns.gameObject.SetActive(true);
            nextImg.gameObject.SetActive(false);
        }
        else
        {
            btns.gameObject.SetActive(false);
            nextImg.gameObject.SetActive(true);
        }
    }

    public override void pushEvent(string str)
    {
        if (str == "CLOSE")
        {
            mgr.soundMgr.playSE(SoundMgr.GAME_BOOK_PUT);
            upImg.gameObject.SetActive(false);
            btns.gameObject.SetActive(true);
        }
        else if (str == "INPUT")
        {
            // kbn is set before PushRoomBtn, so the value is already in place when INIT3_1_1 is
            // shown.
            i311Mgr.kbn = 0;
            mgr.PushRoomBtn("INIT3_1_1");//ヒーローパスワード
        }
        else
        {
            // Other strings are parsed as an index into upSps.
            int v = int.Parse(str);
            btns.gameObject.SetActive(false);
            upImg.sprite = upSps[v];
            upImg.gameObject.SetActive(true);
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
