/*
 * Plays and stops sound effects by index into seList. The constants give those indices by scene:
 * 0–2 for the opening, 3–28 for the game and 29–36 for the ending. seList must therefore hold an
 * AudioSource at each index in the same order.
 */
using UnityEngine;

public class SoundMgr : MonoBehaviour
{
	//	オープニング
	public const int INIT_CLICK = 0;
	public const int INIT_DOOR = 1;
	public const int INIT_PAGE = 2;

	//	ゲーム
	public const int GAME_BOOK_PUT = 3;
	public const int GAME_BOOK_UP = 4;
	public const int GAME_BUTUZOU_FIRE = 5;
	public const int GAME_BUTUZOU_PEN = 6;
	public const int GAME_CAMERA = 7;
	public const int GAME_CAMERA_BOX = 8;
	public const int GAME_CARD_IN = 9;
	public const int GAME_CHAIR_PUT = 10;
	public const int GAME_CHANGE = 11;
	public const int GAME_CLICK = 12;
	public const int GAME_CORRECT = 13;
	public const int GAME_DENGEN = 14;
	public const int GAME_DOOR = 15;
	public const int GAME_GOMIBAKO = 16;
	public const int GAME_INSEKI_BOMB = 17;
	public const int GAME_KESHIGOMU = 18;
	public const int GAME_PEN_KAKI = 19;
	public const int GAME_POSTER = 20;
	public const int GAME_ROCKET_OPEN = 21;
	public const int GAME_SOUSA_BTN_OPEN = 22;
	public const int GAME_SOUSA_DOOR = 23;
	public const int GAME_SOUSA_MOVE = 24;
	public const int GAME_TANA_DON = 25;
	public const int GAME_TELEVISION_CHANNEL = 26;
	public const int GAME_TELEVISION_IN = 27;
	public const int GAME_TUMAMI = 28;

	//	エンディング
	public const int END_BGM = 29;
	public const int END_CLICK = 30;
	public const int END_PINPON = 31;
	public const int END_TELEVISION = 32;
	public const int END_VOICE1 = 33;
	public const int END_VOICE2 = 34;
	public const int END_VOICE3 = 35;
	public const int END_VOICE4 = 36;

	//	効果音（定数の番号順）
	public AudioSource[] seList;

	//--------------------------------------------------
	// 効果音を鳴らす
	//--------------------------------------------------
	public void playSE(int index)
	{
		// AudioSource.Play restarts the clip from the beginning if it is already playing.
		seList[index].Play();
	}

	//--------------------------------------------------
	// 効果音を止める
	//--------------------------------------------------
	public void stopSE(int index)
	{
		seList[index].Stop();
	}
}
