/*
 * Plays the opening story as a run of UI panels, then loads the game scene. Start hides every
 * panel except the first and sets its text and image to zero alpha. It then starts firstAnime,
 * which fades them in and shows the first button last. Each click reaches pushBtn with a tag
 * string, and the tag moves the story forward one panel: first to second, second to third
 * (starting thirdAnime), third to the rule panel, and the rule button loads GameScene. Every fade
 * is an iTween.ValueTo on this object whose onupdate callback writes the tweened value into a
 * color's alpha.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class InitStoryMgr : MonoBehaviour
{
	public SoundMgr soundMgr;
	public Image fadeImg;
	public GameObject firstObj;
	public Text firstMessage;
	public Image firstImg;
	public Button firstBtn;

	public GameObject secondObj;

	public GameObject thirdObj;
	public Image thirdFadeImg;
	public Text thirdMessage;
	public Image thirdImg;
	public Button thirdBtn;

	public GameObject ruleObj;
	public Text ruleLoadText;
	public Button ruleBtn;

	private int status = -1;

	// Use this for initialization
	void Start ()
	{
		firstObj.gameObject.SetActive(true);
		// Alpha starts at 0 so the fades in firstAnime begin fully transparent, and the button
		// stays hidden until those fades are done.
		firstMessage.color = new Color(1f, 1f, 1f, 0f);
		firstImg.color = new Color(1f, 1f, 1f, 0f);
		firstBtn.gameObject.SetActive(false);

		secondObj.gameObject.SetActive(false);

		thirdObj.gameObject.SetActive(false);
		// The overlay starts transparent. thirdAnime later tints it black, up to half alpha, so
		// the white color here only matters while it is invisible.
		thirdFadeImg.color = new Color(1f, 1f, 1f, 0f);
		thirdMessage.color = new Color(1f, 1f, 1f, 0f);
		thirdImg.color = new Color(1f, 1f, 1f, 0f);
		thirdBtn.gameObject.SetActive(false);

		ruleObj.gameObject.SetActive(false);
		// The rule button starts visible and the loading text hidden; pushBtn("RULE") swaps the
		// two.
		ruleBtn.gameObject.SetActive(true);
		ruleLoadText.gameObject.SetActive(false);

		fadeImg.color = new Color(1f, 1f, 1f, 0f);
		fadeImg.gameObject.SetActive(false);

		StartCoroutine(firstAnime());
	}

	private IEnumerator firstAnime()
	{
		// The message fade lasts 3 s, but the image fade starts after only 1.5 s, so the two
		// overlap. Timeline: the message runs from 0 to 3 s and the image from 1.5 to 3.5 s, and
		// the button appears at 1.5 + 3 = 4.5 s, after both have finished.
		iTween.ValueTo(this.gameObject, iTween.Hash(
			"from", 0f,
			"to", 1f,
			"time", 3.0f,
			"easetype", iTween.EaseType.linear,
			"onupdate",
			(System.Action<object>)((newVal) =>
			{
				firstMessage.color = new Color(1f, 1f, 1f, (float)newVal);
			})
		));
		yield return new WaitForSeconds(1.5f);

		iTween.ValueTo(this.gameObject, iTween.Hash(
			"from", 0f,
			"to", 1f,
			"time", 2.0f,
			"easetype", iTween.EaseType.linear,
			"onupdate",
			(System.Action<object>)((newVal) =>
			{
				firstImg.color = new Color(1f, 1f, 1f, (float)newVal);
			})
		));
		yield return new WaitForSeconds(3f);

		firstBtn.gameObject.SetActive(true);
	}

	private IEnumerator thirdAnime()
	{
		soundMgr.playSE(SoundMgr.INIT_PAGE);
		iTween.ValueTo(this.gameObject, iTween.Hash(
			"from", 0f,
			"to", 1f,
			"time", 2.0f,
			"easetype", iTween.EaseType.linear,
			"onupdate",
			(System.Action<object>)((newVal) =>
			{
				thirdImg.color = new Color(1f, 1f, 1f, (float)newVal);
			})
		));
		yield return new WaitForSeconds(2.3f);

		// This starts at 2.3 s, just after the 2 s image fade ends. It dims the view with black up
		// to 0.5 alpha over 1 s, which finishes at 3.3 s.
		iTween.ValueTo(this.gameObject, iTween.Hash(
			"from", 0f,
			"to", 0.5f,
			"time", 1.0f,
			"easetype", iTween.EaseType.linear,
			"onupdate",
			(System.Action<object>)((newVal) =>
			{
				thirdFadeImg.color = new Color(0f, 0f, 0f, (float)newVal);
			})
		));
		yield return new WaitForSeconds(1.3f);

		// The message fades in from 3.6 s to 5.6 s, once the dimming is complete.
		iTween.ValueTo(this.gameObject, iTween.Hash(
			"from", 0f,
			"to", 1f,
			"time", 2.0f,
			"easetype", iTween.EaseType.linear,
			"onupdate",
			(System.Action<object>)((newVal) =>
			{
				thirdMessage.color = new Color(1f, 1f, 1f, (float)newVal);
			})
		));
		yield return new WaitForSeconds(3f);
		// The button shows at 6.6 s, one second after the message is fully visible.
		thirdBtn.gameObject.SetActive(true);
	}

	//--------------------------------------------------
	// 毎フレーム実行
	//--------------------------------------------------
	void Update()
	{
	}

	//--------------------------------------------------
	// アクションボタン処理
	//--------------------------------------------------
	public void pushBtn(string str)
	{
		// The tag is matched exactly, and any tag that matches none of the branches does nothing.
		if (str == "FIRST")
		{
			soundMgr.playSE(SoundMgr.INIT_CLICK);
			firstObj.gameObject.SetActive(false);
			secondObj.gameObject.SetActive(true);
		}
		else if (str == "SECOND")
		{
			soundMgr.playSE(SoundMgr.INIT_CLICK);
			secondObj.gameObject.SetActive(false);
			thirdObj.gameObject.SetActive(true);
			// The coroutine plays the page sound and the fades; thirdBtn stays hidden until it
			// finishes.
			StartCoroutine(thirdAnime());
		}
		else if (str == "POOL")
		{
			soundMgr.playSE(SoundMgr.INIT_CLICK);
			// Hands the store link to the platform's URL handler; the visible panel does not
			// change.
			string url = "market://details?id=com.example.apps.escape.schoolpool";
			Application.OpenURL(url);
		}
		else if (str == "THIRD")
		{
			soundMgr.playSE(SoundMgr.INIT_DOOR);
			thirdObj.gameObject.SetActive(false);
			ruleObj.gameObject.SetActive(true);
		}
		else if (str == "RULE")
		{
			soundMgr.playSE(SoundMgr.INIT_CLICK);
			// The button is hidden before the load call so that a second press cannot trigger the
			// load again.
			ruleBtn.gameObject.SetActive(false);
			ruleLoadText.gameObject.SetActive(true);
			SceneManager.LoadScene("GameScene");
		}
	}

}
