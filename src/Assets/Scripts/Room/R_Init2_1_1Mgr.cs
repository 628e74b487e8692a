/*
 * Runs the shelving step of the book puzzle. Each press puts the selected INIT2_B* book into the
 * next of five slots, sets that book's item to 2 and shows a sprite chosen by slot and book. RESET
 * gives all five items the values the entry room writes, hides every slot and starts again from
 * slot 0. bookArray records which item went into each slot. The second hint's first view goes
 * through showHintSp.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class R_Init2_1_1Mgr : RoomRootMgr
{
    public Button hintBtn1;
    public Button hintBtn2;

    /// <summary>
    /// The next free slot, from 0 to 4; after the fifth placement it is 5.
    /// </summary>
    public int bookIndex; //5になると終了
    string[] bookArray;
    public Image[] bookImgs;
    public Image[] bookSubImgs;
    public Sprite[] bookSps;

    public GameObject resetBtn;

    // Start is called before the first frame update
    void Start()
    {
        bookIndex = 0;
        bookArray = new string[5] { string.Empty, string.Empty, string.Empty, string.Empty, string.Empty };
        resetBtn.gameObject.SetActive(false);
    }

    public override void changeAction()
    {
        if (isHint)
            setHintMode();
    }

    public override void pushEvent(string str)
    {
        if (str == "RESET")
        {
            mgr.soundMgr.playSE(SoundMgr.GAME_BOOK_UP);

            // Items go to 5 and then 4, with BE at 3, the same writes the entry room makes when
            // the stack is taken.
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

            // Only the slot images are hidden; bookArray keeps its old names until the slots are
            // filled again.
            bookImgs[0].gameObject.SetActive(false);
            bookImgs[1].gameObject.SetActive(false);
            bookImgs[2].gameObject.SetActive(false);
            bookImgs[3].gameObject.SetActive(false);
            bookImgs[4].gameObject.SetActive(false);
            bookIndex = 0;
        }
        else
        {
            string s = string.Empty;
            int addIndex = 0;
            // Books are checked in order BA to BE, and only the first selected one is placed; with
            // none selected the press is ignored.
            if (mgr.isSelected("INIT2_BA") == true)
            {
                s = "INIT2_BA";
                mgr.updateValue("INIT2_BA", 2);
            }
            else if (mgr.isSelected("INIT2_BB") == true)
            {
                s = "INIT2_BB";
                mgr.updateValue("INIT2_BB", 2);
                addIndex = 1;
            }
            else if (mgr.isSelected("INIT2_BC") == true)
            {
                s = "INIT2_BC";
                mgr.updateValue("INIT2_BC", 2);
                addIndex = 2;
            }
            else if (mgr.isSelected("INIT2_BD") == true)
            {
                s = "INIT2_BD";
                mgr.updateValue("INIT2_BD", 2);
                addIndex = 3;
            }
            else if (mgr.isSelected("INIT2_BE") == true)
            {
                s = "INIT2_BE";
                mgr.updateValue("INIT2_BE", 2);
                addIndex = 4;
            }
            else
            {
                return;
            }
            mgr.soundMgr.playSE(SoundMgr.GAME_BOOK_PUT);
            bookArray[bookIndex] = s;
            // bookSps holds five sprites per slot, so slot 2 with book BD (addIndex 3) uses
            // bookSps[13].
            bookSubImgs[bookIndex].sprite = bookSps[bookIndex * 5 + addIndex];
            bookImgs[bookIndex].gameObject.SetActive(true);
            bookIndex++;
            // The reset button stays hidden until at least one book has been placed.
            resetBtn.gameObject.SetActive(true);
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
            mgr.showHint("しっくりくるまで並び替えましょう");
        }
        else if (index == 1)
        {
            // While HINT_INIT211 is 0 the hint goes through showHintSp with that key.
            if(mgr.hintDic["HINT_INIT211"] == 0)
            {
                mgr.showHintSp("アルファベットが見えてきます", "HINT_INIT211");
            }
            else
            {
                mgr.showHint("アルファベットが見えてきます");
            }
        }
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
