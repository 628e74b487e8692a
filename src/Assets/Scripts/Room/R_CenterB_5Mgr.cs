using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class R_CenterB_5Mgr : RoomRootMgr
{
    public Button hintBtn1;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    /// <summary>
    /// Only the hint button's visibility is refreshed on entering this room.
    /// </summary>
    public override void changeAction()
    {
        if (isHint)
            setHintMode();
    }

    /// <summary>
    /// Every event is ignored here.
    /// </summary>
    public override void pushEvent(string str)
    {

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
