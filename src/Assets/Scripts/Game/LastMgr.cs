/*
 * Plays a timed ending animation, then hands control back to s211Mgr. startAnime launches
 * planetAnime, which scales butu1Obj up and then moves butu2Obj and butu3Obj with iTween. It next
 * steps effectImg through effect1Sp, hides insekiImg with a sound, and steps through effect2Sp.
 * Finally it calls s211Mgr.afterPlanet and deactivates this object.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;


public class LastMgr : MonoBehaviour
{
	public GameMgr mgr;
	public Image insekiImg;
	public GameObject butu1Obj;
	public GameObject butu2Obj;
	public GameObject butu3Obj;
	public Image effectImg;
	public Sprite[] effect1Sp;
	public Sprite[] effect2Sp;
	public SoundMgr soundMgr;
	public R_Sosa_2_1_1Mgr s211Mgr;

	private void Awake()
	{
		// Scale starts at zero, so the later ScaleTo grows the object from nothing up to 10 on
		// each axis.
		butu1Obj.gameObject.transform.localScale = Vector3.zero;
		effectImg.gameObject.SetActive(false);
	}

	void Start()
	{
	}

	public void startAnime()
	{
		StartCoroutine(planetAnime());
	}


	private IEnumerator planetAnime()
	{
		yield return new WaitForSeconds(1f);

		iTween.ScaleTo(butu1Obj.gameObject, iTween.Hash(
			"x", 10,
			"y", 10,
			"z", 10,
			"time", 4f,
			"easetype", iTween.EaseType.easeInQuad,
			"islocal", true
		));
		// The wait is 5 s, one second longer than the 4 s scale tween.
		yield return new WaitForSeconds(5f);

		mgr.soundMgr.playSE(SoundMgr.GAME_BUTUZOU_FIRE);
		iTween.MoveTo(butu2Obj.gameObject, iTween.Hash(
			"x", 1800,
			"time", 5f,
			"easetype", iTween.EaseType.linear,
			"islocal", true
		));
		yield return new WaitForSeconds(5.5f);
		// The fire sound started with the 5 s move is stopped 0.5 s after that move ends.
		mgr.soundMgr.stopSE(SoundMgr.GAME_BUTUZOU_FIRE);

		iTween.MoveTo(butu3Obj.gameObject, iTween.Hash(
			"x", 88,
			"y", 218,
			"time", 3f,
			"easetype", iTween.EaseType.linear,
			"islocal", true
		));
		yield return new WaitForSeconds(3.1f);
		// butu3Obj is hidden 0.1 s after its 3 s move ends, and the effect sprites take over from
		// there.
		butu3Obj.gameObject.SetActive(false);

		effectImg.gameObject.SetActive(true);
		// Each sprite stays for 0.1 s, so 10 sprites take 1 s; an empty array skips straight to
		// the next wait.
		for (int a = 0; a < effect1Sp.Length; a++)
		{
			effectImg.sprite = effect1Sp[a];
			yield return new WaitForSeconds(0.1f);
		}

		yield return new WaitForSeconds(1f);
		insekiImg.gameObject.SetActive(false);
		mgr.soundMgr.playSE(SoundMgr.GAME_INSEKI_BOMB);

		for (int a = 0; a < effect2Sp.Length; a++)
		{
			effectImg.sprite = effect2Sp[a];
			yield return new WaitForSeconds(0.1f);
		}

		yield return new WaitForSeconds(2f);
		s211Mgr.afterPlanet();
		// This is the final step. Deactivating the object stops coroutines on it, but none of
		// planetAnime is left to run at this point.
		gameObject.SetActive(false);
	}

	//--------------------------------------------------
	// 毎フレーム実行
	//--------------------------------------------------
	void Update()
	{
	}

}
