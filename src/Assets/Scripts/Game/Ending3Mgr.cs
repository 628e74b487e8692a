using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using GoogleMobileAds.Api;

public class Ending3Mgr : MonoBehaviour
{
	//SoundMgr
	public SoundMgr soundMgr;

	//1つ目の画面
	public GameObject firstObj;
	public Text[] firstTexts;

	//2つ目の画面
	public Text yokuasaText;
	public GameObject secondObj;
	public Text[] secondTexts;

	//3つ目の画面
	public GameObject thirdObj;
	public Text thirdText;
	public Image thirdImg1;
	public Image thirdImg2;
	public Image thirdImg3;

	//4つ目の画面
	public GameObject fourthObj;
	public Text[] fourthTexts;

	//lastテキスト単体
	public Text lastText;

	//NEXTボタン
	public GameObject nextBtn;

	//あいさつ画面
	public GameObject aisatuObj;

	//エンド画面
	public GameObject endObj;

	//Tweetボタンテキスト
	public Text tweetBtnText;

	//セリフ表示までの準備時間
	float BASE_TIME = 2f;

	//クリアまでの時間
	string clearTimeStr = string.Empty;

	void Start()
	{
		//表示を整える
		firstObj.gameObject.SetActive (true);
		for (int i = 0; i < firstTexts.Length; i++) {
			firstTexts [i].color = new Color (1f, 1f, 1f, 0f);
		}

		yokuasaText.gameObject.SetActive (true);
		yokuasaText.color = new Color (1f, 1f, 1f, 0f);

		secondObj.gameObject.SetActive (true);
		for (int i = 0; i < secondTexts.Length; i++) {
			secondTexts [i].color = new Color (1f, 1f, 1f, 0f);
		}
	
		thirdObj.gameObject.SetActive (false);
		thirdText.color = new Color (1f, 1f, 1f, 0f);
		thirdImg1.color = new Color (1f, 1f, 1f, 0f);
		thirdImg2.gameObject.SetActive (false);
		thirdImg3.gameObject.SetActive (false);

		fourthObj.gameObject.SetActive (false);
		for (int i = 0; i < fourthTexts.Length; i++) {
			fourthTexts [i].color = new Color (1f, 1f, 1f, 0f);
		}

		lastText.gameObject.SetActive (false);
		nextBtn.gameObject.SetActive (false);
		aisatuObj.gameObject.SetActive (false);
		endObj.gameObject.SetActive (false);

		//次回用の広告
		RequestInterstitial ();

		//プレイ時間取得
		int gamePlayTime = PlayerPrefs.GetInt("GAME_TIME", 0);
		int h = gamePlayTime / 3600;
		gamePlayTime %= 3600;
		int m = gamePlayTime / 60;
		gamePlayTime %= 60;
		this.clearTimeStr = string.Empty;
		if(h != 0){ this.clearTimeStr      = h + "時間"; }
		if(m != 0){ this.clearTimeStr     += m + "分";    }
		if(gamePlayTime != 0){  this.clearTimeStr       += gamePlayTime + "秒";  }

		//ツイート用ボタンテキスト
		tweetBtnText.text = "脱出まで"+this.clearTimeStr;

		//1つ目の画面アニメーション実施
		StartCoroutine (firstAnime ());
	}

	//テキストフェード
	void fadeMessage(Text target,float time){
		iTween.ValueTo(gameObject, iTween.Hash("from",0.0f, "to",1f,"time",time,"easetype", iTween.EaseType.linear,
			"onupdate",(System.Action<object>)((object newVal)=>{
				float val = (float)newVal;
				target.color = new Color(1f,1f,1f,val);
			})));
	}

	//アニメーションコルーチン１つ目
	IEnumerator firstAnime(){
		for (int i = 0; i < firstTexts.Length; i++) {
			fadeMessage(firstTexts[i],BASE_TIME);
			yield return new WaitForSeconds (BASE_TIME + 0.5f);
		}

		nextBtn.gameObject.SetActive (true);
	}


	//アニメーションコルーチン２つ目
	IEnumerator secondAnime(){

		//よくあさのせりふ
		iTween.ValueTo(gameObject, iTween.Hash("from",0.0f, "to",1f,"time",BASE_TIME,"easetype", iTween.EaseType.linear,
			"onupdate",(System.Action<object>)((object newVal)=>{
				float val = (float)newVal;
				yokuasaText.color = new Color(1f,1f,1f,val);
			})));

		yield return new WaitForSeconds (BASE_TIME + 1f);

		//よくあさのセリフ消す
		iTween.ValueTo(gameObject, iTween.Hash("from",1.0f, "to",0f,"time",BASE_TIME,"easetype", iTween.EaseType.linear,
			"onupdate",(System.Action<object>)((object newVal)=>{
				float val = (float)newVal;
				yokuasaText.color = new Color(1f,1f,1f,val);
			})));

		//セリフ表示
		yield return new WaitForSeconds (BASE_TIME + 1f);

		for (int i = 0; i < secondTexts.Length; i++) {
			fadeMessage(secondTexts[i],BASE_TIME);
			yield return new WaitForSeconds (BASE_TIME + 0.5f);

			if (i == secondTexts.Length - 2) {
				soundMgr.playSE (SoundMgr.END_TELEVISION);
			}
		}

		yield return new WaitForSeconds (0.5f);
		nextBtn.gameObject.SetActive (true);
	}

	//アニメーションコルーチン３つ目
	IEnumerator thirdAnime(int status){

		if (status == 2) {
			iTween.ValueTo(gameObject, iTween.Hash("from",0.0f, "to",1f,"time",0.5f,"easetype", iTween.EaseType.linear,
				"onupdate",(System.Action<object>)((object newVal)=>{
					float val = (float)newVal;
					thirdImg1.color = new Color(1f,1f,1f,val);
				})));

			yield return new WaitForSeconds (0.5f);

			fadeMessage (thirdText,BASE_TIME);
			soundMgr.playSE (SoundMgr.END_VOICE1);
			yield return new WaitForSeconds (BASE_TIME + 0.5f);
			nextBtn.gameObject.SetActive (true);
		} else if (status == 3) {
			thirdImg1.gameObject.SetActive (false);
			thirdImg2.gameObject.SetActive (true);
			thirdText.color = new Color (1f, 1f, 1f, 0f);

			thirdText.text = "挑発的な犯人は、「すべては俺がやった。探せるもんなら探してみろ」といった警察への挑戦状ともとれる文章や、";
			fadeMessage (thirdText,BASE_TIME);
			soundMgr.playSE (SoundMgr.END_VOICE2);
			yield return new WaitForSeconds (BASE_TIME + 0.5f);
			nextBtn.gameObject.SetActive (true);
		} else if(status == 4){
			thirdImg2.gameObject.SetActive (false);
			thirdImg3.gameObject.SetActive (true);
			thirdText.color = new Color (1f, 1f, 1f, 0f);

			thirdText.text = "学校の備品である本をイスで踏みつけながら撮影された写真を現場に残して逃走した模様です。";
			fadeMessage (thirdText,BASE_TIME);
			soundMgr.playSE (SoundMgr.END_VOICE3);
			yield return new WaitForSeconds (BASE_TIME + 0.5f);
			nextBtn.gameObject.SetActive (true);
		}else if(status == 5){
			thirdImg3.gameObject.SetActive (false);
			thirdImg1.gameObject.SetActive (true);
			thirdText.color = new Color (1f, 1f, 1f, 0f);

			thirdText.text = "警視庁は、許されざる行為として全力で捕まえる方針であると発表しています。";
			fadeMessage (thirdText,BASE_TIME);
			soundMgr.playSE (SoundMgr.END_VOICE4);
			yield return new WaitForSeconds (BASE_TIME + 0.5f);
			nextBtn.gameObject.SetActive (true);
		}
	}

	//アニメーションコルーチン４つ目
	IEnumerator fourthAnime(){

		for (int i = 0; i < fourthTexts.Length; i++) {
			if (i == 1) {
				yield return new WaitForSeconds (1f);
				soundMgr.playSE (SoundMgr.END_PINPON);
			}
			fadeMessage (fourthTexts [i], BASE_TIME);
			yield return new WaitForSeconds (BASE_TIME + 0.5f);
		}

		yield return new WaitForSeconds (0.5f);
		nextBtn.gameObject.SetActive (true);
	}

	//ビュー
	int status = 0;
	public void pushBtn(string str){

		if (str == "NEXT") {
			nextBtn.gameObject.SetActive (false);

			status++;

			//1話目→2話目
			if (status == 1) {

				//クリック音
				soundMgr.playSE (SoundMgr.END_CLICK);

				firstObj.gameObject.SetActive (false);
				secondObj.gameObject.SetActive (true);
				StartCoroutine (secondAnime ());
			} else if (status == 2 || status == 3 || status == 4 || status == 5) {
				if (status == 2) {
					secondObj.gameObject.SetActive (false);
					thirdObj.gameObject.SetActive (true);
				}
				StartCoroutine (thirdAnime (status));
			} else if (status == 6) {

				//クリック音
				soundMgr.playSE (SoundMgr.END_CLICK);

				thirdObj.gameObject.SetActive (false);
				fourthObj.gameObject.SetActive (true);
				StartCoroutine (fourthAnime ());
			} else if (status == 7) {
				fourthObj.gameObject.SetActive (false);
				lastText.gameObject.SetActive (true);
				nextBtn.gameObject.SetActive (true);
				soundMgr.playSE (SoundMgr.END_BGM);
			} else if (status == 8) {
				lastText.gameObject.SetActive (false);
				endObj.gameObject.SetActive (true);
				aisatuObj.gameObject.SetActive (true);
			}
		} else if (str == "AISATU") {
			//クリック音
			soundMgr.playSE (SoundMgr.END_CLICK);

			aisatuObj.gameObject.SetActive (false);
		} else if (str == "REVIEW") {
			//クリック音
			soundMgr.playSE (SoundMgr.END_CLICK);

			//レビューページへ
			string url = "market://details?id=com.example.games.escape.schoollibrary";
			Application.OpenURL (url);
		} else if (str == "TITLE") {
			//クリック音
			soundMgr.playSE (SoundMgr.END_CLICK);

			PlayerPrefs.SetInt (Const.DATA_GETAD, 1);
			SceneManager.LoadScene ("TitleScene");
		} else if (str == "INT") {
			//クリック音
			soundMgr.playSE (SoundMgr.END_CLICK);

			//次回表示広告
			if (this.interstitial.IsLoaded ()) {
				this.interstitial.Show ();
			}
		} else if (str == "TWEET") {

			//クリック音
			soundMgr.playSE (SoundMgr.END_CLICK);
			//Share処理
			StartCoroutine (Share ());
		
		} else if (str == "OTHER") {
			//クリック音
			soundMgr.playSE (SoundMgr.END_CLICK);

			//Webページへ
			Application.OpenURL ("http://games.example/EscapeRoom/EscapeSeries.html");
		} else if (str == "APP1") {
			//レビューページへ
			string url = "market://details?id=com.example.games.escape.papa";
			Application.OpenURL (url);
		} else if (str == "APP2") 
		{
			//レビューページへ
			string url = "market://details?id=com.example.games.numbersnake";
			Application.OpenURL (url);
		}
	}

	//SHAREのやり方
	IEnumerator Share(){
	yield return null;

		string body = this.clearTimeStr  +  "で脱出成功！「学校の図書館からの脱出」https://share.example/schoollibrary  #脱出ゲーム";
		string url = string.Empty;
		string path = Application.persistentDataPath + "/icon.png";
		SocialConnector.Share(body, url, path);
	}

	// Update is called once per frame
	void Update()
	{
	}


	/********************************************広告***********************************************************/
	private InterstitialAd interstitial;
	private AdRequest request;
	private bool is_close_interstitial;

	//インタースティシャル広告読み込みメソッド
	public void RequestInterstitial()
	{
		string adUnitId;
		/**AndroidかIOSによってIDを切り替える処理*/
		#if UNITY_ANDROID
		adUnitId =  Const.AD_ADMOB_INT_ANDROID;
		#elif UNITY_IPHONE
		adUnitId = Const.AD_ADMOB_INT_IOS;
		#else
		adUnitId = "unexpected_platform";
		#endif

		/**広告が閉じられた後なら古いインスタンスを破棄*/
		if(is_close_interstitial)
		{
			interstitial.Destroy();
		}
		/**インタースティシャルインスタンス生成*/
		interstitial = new InterstitialAd(adUnitId);
		/**広告の見た目とかリクエスト先とか設定しちゃう*/
		request = new AdRequest.Builder().Build();
		/**リクエスト開始*/
		interstitial.LoadAd(request);

		interstitial.OnAdClosed += HandleAdClosed;
		/**広告が閉じられた場合にtrueに変更*/
		is_close_interstitial = false;
	}

	//インタースティシャル広告閉じた場合に呼ばれる
	void HandleAdClosed(object sender, System.EventArgs e)
	{
		/**閉じたことを記録*/
		is_close_interstitial = true;
		/**次回広告を準備する*/
		RequestInterstitial();
	}

	//画面が破棄される時は広告も破棄
	void OnDestroy()
	{
		interstitial.OnAdClosed -= HandleAdClosed;
		interstitial.Destroy();
	}
}
