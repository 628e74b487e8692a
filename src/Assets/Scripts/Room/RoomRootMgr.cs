/*
 * Base for each room script: GameMgr calls changeAction before showing the room and setHintMode
 * when hint mode toggles, and the room's buttons call pushEvent with their own strings; an empty
 * backRoomStr means no back button.
 */
using UnityEngine;

public abstract class RoomRootMgr : MonoBehaviour
{
	public GameMgr mgr;

	//	ヒントボタンがある部屋かどうか
	public bool isHint = true;

	//	戻るボタンの行き先
	public string backRoomStr;

	//--------------------------------------------------
	// 外のメソッドから呼び出されるアクション（部屋を表示する直前）
	//--------------------------------------------------
	public abstract void changeAction();

	//--------------------------------------------------
	// 部屋の中のボタン押下
	//--------------------------------------------------
	public abstract void pushEvent(string str);

	//--------------------------------------------------
	// ヒントアイテムの表示切り替え
	//--------------------------------------------------
	public abstract void setHintMode();
}
