/*
 * Shows a radar image whose sprite changes in Update, and a card the player can pick up.
 * changeAction hides the card once CARD is owned. When ROCKET_ANS is 1, it stops the cycle by
 * setting raderIndex to -1 and shows sprite 4.
 */
using UnityEngine;
using UnityEngine.UI;

public class R_Sosa_1_1Mgr : RoomRootMgr {

    public Button hintBtn1;

    public Image raderImg;
    public Sprite[] raderSps;
    private float raderTime = 0;
    /// <summary>
    /// A value of -1 means the cycle is stopped; otherwise it is the next sprite index to show,
    /// kept between 0 and 3.
    /// </summary>
    private int raderIndex = 1;

    public Image cardImg;
    public Image sonorImg;

	void Start () {

    }

    public override void changeAction()
    {
        if (mgr.itemDic["CARD"] == 0)
        {
            // キーカード未取得
            cardImg.gameObject.SetActive(true);
        }
        else
        {
            // キーカード取得済み
            cardImg.gameObject.SetActive(false);
        }

        if (mgr.flgDic["ROCKET_ANS"] == 1)
        {
            raderIndex = -1;
            raderImg.sprite = raderSps[4];
        }

        if (isHint)
        {
            setHintMode();
        }
    }

    public override void pushEvent(string str) {
        // カード円タップ
        if (str == "CARD")
        {
            // カード取得(キー)
            if (mgr.updateValue("CARD", 1))
            {
                cardImg.gameObject.SetActive(false); // カード非表示
            }
        }
        else
        {
            mgr.showMessage("TARGETにROCKETが向かってる・・・");
        }

    }

	public override void setHintMode () {
        if (mgr.hintMode == 1)
        {
            hintBtn1.gameObject.SetActive(true);
        }else{
            hintBtn1.gameObject.SetActive(false);
        }
    }
	public void pushHintBtn (int index) {

    }
	void Update () {
        if(raderIndex != -1)
        {
            raderTime += Time.deltaTime;
            // Subtracting 0.7 instead of resetting keeps the leftover time, so frames stay on a
            // 0.7-second rhythm. Starting from 1, the order is 1, 2, 3, 0, 1 and so on.
            if (raderTime > 0.7f)
            {
                raderTime -= 0.7f;
                raderImg.sprite = raderSps[raderIndex];
                raderIndex++;
                if(raderIndex > 3)
                {
                    raderIndex = 0;
                }
            }
        }
    }
}
