/*
 * Holds shared compile-time constants: two float timings, string keys for saved data, item and
 * hint identifiers, ad unit IDs per platform, and integer room-type codes. Ending3Mgr reads
 * DATA_GETAD as a PlayerPrefs key and picks an interstitial ID by build platform. Since C# const
 * members are static, callers use them through the class name and need no instance of this
 * MonoBehaviour. Its empty Start and Update do no work.
 */
using UnityEngine;

public class Const : MonoBehaviour
{
	//定数設定
	public const float COMMON_FADE_TIME = 1.5f;
	/// <summary>
	/// A const value is copied into each caller when that caller is compiled, so changing it takes
	/// effect only after the code that reads it is rebuilt.
	/// </summary>
	public const float COMMON_ROTATE_TIME = 0.6f;

	//セーブデータ関連
	public const string DATA_INIT = "INIT";
	public const string DATA_SOUND = "SOUND";
	/// <summary>
	/// Ending3Mgr stores 1 under this PlayerPrefs key with SetInt just before it loads TitleScene.
	/// </summary>
	public const string DATA_GETAD = "GETAD";
	public const string DATA_HINT = "HINT_MODE";

	/// <summary>
	/// Each key below is a distinct string, except as noted for TUMAMI and PHOTO.
	/// </summary>
	public const string DATA_ROOM_R_ANS = "ROOM_R_ANS";
	public const string DATA_ROOM_L_ANS = "ROOM_L_ANS";
	public const string DATA_ROOM_LOCKER_ANS = "ROOM_LOCKER_ANS";
	public const string DATA_FENCE_ANS = "FENCE_ANS";
	public const string DATA_BULB_KOSHI = "B_KOSHI";
	public const string DATA_BTN_ANS = "BTN_ANS";
	public const string DATA_YUKA = "YUKA";
	public const string DATA_MIZUGI_TOUCH = "MIZUGI_TOUCH";
	public const string DATA_HINT_LIST = "HINT_LIST";

	public const string DATA_INIT1_ANS = "INIT1_ANS";
	public const string DATA_INIT2_ANS = "INIT2_ANS";
	public const string DATA_INIT3_ANS = "INIT3_ANS";
	public const string DATA_INIT4_ANS = "INIT4_ANS";
	public const string DATA_CENTERA = "CENTERA";
	public const string DATA_BAKETU = "BAKETU";
	public const string DATA_CAMERA_BOX = "CAMERA_BOX";
	public const string DATA_DOOR_SOUKO = "DOOR_SOUKO";
	public const string DATA_ROCKET_ANS = "ROCKET_ANS";
	public const string DATA_POSTER = "POSTER";
	public const string DATA_BUTUZOU = "BUTUZOU";
	/// <summary>
	/// Holds the same string as ITEM_TUMAMI, so comparing values alone cannot tell the two apart.
	/// </summary>
	public const string DATA_TUMAMI = "TUMAMI";
	/// <summary>
	/// Holds the same string as ITEM_PHOTO.
	/// </summary>
	public const string DATA_PHOTO = "PHOTO";
	public const string DATA_SOUSA_DOOR = "SOUSA_DOOR";
	public const string DATA_SOUSA_INIT = "SOUSA_INIT";
	public const string DATA_SOUSA_TRUMP = "SOUSA_TRUMP";
	public const string DATA_SOUSA_TRUMP_BTN = "SOUSA_TRUMP_BTN";
	public const string DATA_CAMERA_WATCH = "CAMERA_WATCH";
	public const string DATA_ROCKET_IN = "ROCKET_IN";
	public const string DATA_TV_WATCH = "TV_WATCH";

	//アイテム名
	public const string ITEM_INIT_BOOK1 = "INIT_BOOK1";
	public const string ITEM_INIT_BOOK2 = "INIT_BOOK2";
	public const string ITEM_INIT2_BA = "INIT2_BA";
	public const string ITEM_INIT2_BB = "INIT2_BB";
	public const string ITEM_INIT2_BC = "INIT2_BC";
	public const string ITEM_INIT2_BD = "INIT2_BD";
	public const string ITEM_INIT2_BE = "INIT2_BE";
	public const string ITEM_KESIGOMU = "KESIGOMU";
	public const string ITEM_GOLD_PEN = "GOLD_PEN";
	public const string ITEM_GOLD_CARD = "GOLD_CARD";
	public const string ITEM_DENGEN = "DENGEN";
	public const string ITEM_TUMAMI = "TUMAMI";
	public const string ITEM_KEY = "KEY";
	public const string ITEM_CARD = "CARD";
	public const string ITEM_CAMERA = "CAMERA";
	public const string ITEM_PHOTO = "PHOTO";
	public const string ITEM_CHAIR = "CHAIR";

    //ヒントメッセージ
    public const string HINT_INIT121_1 = "HINT_INIT121_1";
    /// <summary>
    /// Each hint constant's value is identical to its own name.
    /// </summary>
    public const string HINT_INIT121_2 = "HINT_INIT121_2";
    public const string HINT_INIT211 = "HINT_INIT211";
    public const string HINT_INIT311_1 = "HINT_INIT311_1";
    public const string HINT_INIT311_2 = "HINT_INIT311_2";
    public const string HINT_INIT41 = "HINT_INIT41";
    public const string HINT_INIT412 = "HINT_INIT412";
    public const string HINT_CB11 = "HINT_CB11";
    public const string HINT_CB31 = "HINT_CB31";
    public const string HINT_CB412 = "HINT_CB412";
    public const string HINT_CB4121 = "HINT_CB4121";
    public const string HINT_CB422 = "HINT_CB422";
    public const string HINT_CB51 = "HINT_CB51";
    public const string HINT_SK1_1 = "HINT_SK1_1";
    public const string HINT_SK21 = "HINT_SK21";
    public const string HINT_SK211 = "HINT_SK211";
    public const string HINT_SS121_1 = "HINT_SS121_1";
    public const string HINT_SS121_2 = "HINT_SS121_2";
    public const string HINT_SS211_1 = "HINT_SS211_1";
    public const string HINT_SS211_2 = "HINT_SS211_2";
    public const string HINT_CA11 = "HINT_CA11";
    public const string HINT_CA311 = "HINT_CA311";
    public const string HINT_K = "HINT_K";


    //広告Unit ID
    public const string AD_ADMOB_INT_IOS = "YOUR_ADMOB_INTERSTITIAL_IOS_UNIT_ID";
    /// <summary>
    /// Ending3Mgr.RequestInterstitial uses AD_ADMOB_INT_ANDROID when built with UNITY_ANDROID and
    /// AD_ADMOB_INT_IOS with UNITY_IPHONE. Other builds get a literal ID instead.
    /// </summary>
    public const string AD_ADMOB_INT_ANDROID = "YOUR_ADMOB_INTERSTITIAL_ANDROID_UNIT_ID";
    public const string AD_ADMOB_BAN_IOS = "YOUR_ADMOB_BANNER_IOS_UNIT_ID";
    public const string AD_ADMOB_BAN_ANDROID = "YOUR_ADMOB_BANNER_ANDROID_UNIT_ID";

    //オブジェクト関連
    public const int ROOM_TYPE_NO = 0; //なし
	/// <summary>
	/// These codes form a plain enumeration, not bit flags. LRB is its own value, 5, and is not
	/// L|R|B, which gives 2|3|4 = 7, so a code must be compared with == rather than tested bit by
	/// bit.
	/// </summary>
	public const int ROOM_TYPE_LR = 1; //左右についてる
	public const int ROOM_TYPE_L = 2;  //左のみ
	public const int ROOM_TYPE_R = 3;  //右のみ
	public const int ROOM_TYPE_B = 4;  //背面
	public const int ROOM_TYPE_LRB = 5; //左右背面

    // Use this for initialization
    void Start()
	{
	}

	// Update is called once per frame
	void Update()
	{
	}
}
