/*
 * Drives a room view that mirrors several flags and items. changeAction shows or hides the card,
 * left panel, lock, button and code images from flgDic and itemDic values. The first changeAction
 * that finds SOUSA_INIT at 0 sets initFlg and writes the flag to 1; OnEnable then plays a one-time
 * intro of images and messages. Until ROCKET_ANS is set, Update rewrites the wall text every frame
 * with a countdown. After that, changeAction puts a fixed completion text in its place.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;

public class R_Sosa_1Mgr : RoomRootMgr {

    public Button hintBtn1;

    public Image cardImg;

    public Image leftPanelImg;
    public Image lockImg;
    public Image codeImg;
    public Image btnImg;
    public Text wallText;

    public GameObject initObj;
    public Image initImg1;
    public Image initImg2;
    public Image initImg2sub;

    /// <summary>
    /// Only changeAction sets initFlg and only OnEnable reads it. isRocket stops the countdown in
    /// Update.
    /// </summary>
    private bool initFlg = false;
    private bool isRocket = false;

    /// <summary>
    /// Hides every intro object so they appear only while initAnime runs.
    /// </summary>
    void Awake () {
        initObj.gameObject.SetActive(false);
        initImg1.gameObject.SetActive(false);
        initImg2.gameObject.SetActive(false);
        initImg2sub.gameObject.SetActive(false);
    }

    void Start () {

    }

    private void OnEnable()
    {
        // The intro plays only if changeAction has already set initFlg by the time the object is
        // enabled. Otherwise, enabling does nothing.
        if (initFlg)
        {
            StartCoroutine(initAnime());
        }
    }

    public override void changeAction()
    {
        if (mgr.flgDic["SOUSA_INIT"] == 0)
        {
            initFlg = true;
            // Writing 1 here sends later changeAction calls to the else branch, so the intro is
            // armed at most once for as long as the flag stays 1.
            mgr.updateFlg("SOUSA_INIT",1);
        }
        else
        {
            initFlg = false;
        }

        if (mgr.itemDic["CARD"] == 0)
        {
            // キーカード未取得
            cardImg.gameObject.SetActive(false);
        }
        else {
            // キーカード取得済み
            cardImg.gameObject.SetActive(true);
        }

        if (mgr.flgDic["ROCKET_ANS"] == 0){
            leftPanelImg.gameObject.SetActive(false);
            isRocket = false;
        }else{
            leftPanelImg.gameObject.SetActive(true);
            isRocket = true;
            wallText.text = "Mission Complete";
        }

        if (mgr.flgDic["SOUSA_TRUMP"] == 0)
        {
            btnImg.gameObject.SetActive(false);
            lockImg.gameObject.SetActive(true);
            // ロケット装置(未操作時)
        }else{
            btnImg.gameObject.SetActive(true);
            lockImg.gameObject.SetActive(false);
            // ロケット装置(操作後)
        }

        if (mgr.itemDic["PHOTO"] == 0)
        {
            // 写真未取得(ヒントで使う)
            codeImg.gameObject.SetActive(true);
        }else{
            codeImg.gameObject.SetActive(false);
        }

        if (isHint)
        {
            setHintMode();
        }
    }

    private IEnumerator initAnime()
    {
        // The two setSousaFlg calls bracket the whole sequence, which lasts 3 + 3 + 2 + 3 = 11
        // seconds.
        mgr.setSousaFlg(false);
        initImg1.gameObject.SetActive(true);
        initObj.gameObject.SetActive(true);

        mgr.showMessage("な、なんだこれは・・・");
        yield return new WaitForSeconds(3);
        initImg1.gameObject.SetActive(false);
        mgr.showMessage("隕石衝突まで・・・？");
        yield return new WaitForSeconds(3);
        mgr.showMessage("ん？");
        initImg2.gameObject.SetActive(true);
        yield return new WaitForSeconds(2);
        initImg2sub.gameObject.SetActive(true);
        mgr.showMessage("パイロットがREADYになった。");
        yield return new WaitForSeconds(3);

        initObj.gameObject.SetActive(false);

        mgr.setSousaFlg(true);
    }

	public override void pushEvent (string str)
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
        mgr.showHint("カウントダウンの数字は関係ありません");

    }
	void Update () {
        if (!isRocket)
        {
            // Millisecond runs from 0 to 999, so num runs from 999 down to 0. Only the final field
            // of the text changes; the leading time fields are fixed.
            int num = 999 - System.DateTime.Now.Millisecond;
            wallText.text = "隕石衝突まであと\u3000" + "00:04:44:" + num;
        }
    }
}
