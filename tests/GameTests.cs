/*
 * Tests of GameMgr itself through the Play harness: saving and continuing, room moves and the back
 * button, the item bar and selection, hint mode and answer hints, the input lock, escaping to the
 * ending, and updateValue's return value and aliases. Tests that build two Plays on one folder
 * check that the second run reads what the first saved.
 */
using UnityEngine;
using Xunit;

public class GameTests
{
	[Fact]
	public void Job03_NewGameAndContinue()
	{
		string folder = Play.newFolder();
		using (Play play = new Play("GameScene", folder))
		{
			// A fresh folder is a new game, so the first book is handed out and the start room is
			// INIT1_1.
			Assert.Equal(new[] { "INIT_BOOK1" }, play.bar());
			Assert.Equal("INIT1_1", play.nowRoom.gameObject.name);
			play.mgr.updateValue("KESIGOMU", 1);
			play.mgr.updateFlg("POSTER", 1);
			play.tap("GameMgr", "pushHintModeBtn");
			play.tap("R_CenterB_1_1Mgr", "pushHintBtn", "1");
		}
		// Same folder: Awake reloads the first run's items, flags, hint mode and hint list, and
		// held items come back in itemNames order.
		using (Play again = new Play("GameScene", folder))
		{
			Assert.Equal(new[] { "INIT_BOOK1", "KESIGOMU" }, again.bar());
			Assert.Equal(1, again.mgr.flgDic["POSTER"]);
			Assert.Equal(1, again.mgr.hintMode);
			Assert.Equal(1, again.mgr.hintDic["HINT_CB11"]);
			Assert.Equal(0, again.mgr.hintDic["HINT_CB422"]);
		}
	}

	[Fact]
	public void Job04_MovingAndBack()
	{
		using Play play = new Play();
		// The back button is hidden in the start room.
		Assert.False(play.shown(play.mgr.backBtn));
		play.mgr.updateFlg("POSTER", 1);
		play.room("CENTERB_4_1");
		Assert.True(play.shown(play.script<R_CenterB_4_1Mgr>().posterImg));
		// Moving to a room hides the room that was shown before.
		Assert.False(play.shown(play.script<R_Init1_1Mgr>()));
		play.room("CENTERB_4_1_2");
		Assert.Equal("CENTERB_4_1_2", play.nowRoom.gameObject.name);
		Assert.True(play.shown(play.mgr.backBtn));
		play.tap("GameMgr", "pushBackBtn");
		Assert.Equal("CENTERB_4_1", play.nowRoom.gameObject.name);
	}

	[Fact]
	public void Job05_Items()
	{
		using Play play = new Play();
		play.room("CENTERA_3_1");
		play.pushEvent("R_CenterA_3_1Mgr", "0");
		Assert.Equal(new[] { "INIT_BOOK1", "KESIGOMU" }, play.bar());
		// Button 0 in CENTERA_3_1 gives the eraser and hides its image there.
		Assert.False(play.shown(play.script<R_CenterA_3_1Mgr>().kesigomuImg));

		play.select("KESIGOMU");
		Assert.True(play.mgr.isSelected("KESIGOMU"));
		play.select("KESIGOMU");
		Assert.False(play.mgr.isSelected("KESIGOMU"));
		// With nothing selected, NOTE leaves the eraser held (1). With the eraser selected, NOTE
		// uses it (2), clears the selection and removes it from the bar.
		play.room("CENTERA_1_1");
		play.pushEvent("R_CenterA_1_1Mgr", "NOTE");
		Assert.Equal(1, play.mgr.itemDic["KESIGOMU"]);

		play.select("KESIGOMU");
		play.pushEvent("R_CenterA_1_1Mgr", "NOTE");
		Assert.Equal(2, play.mgr.itemDic["KESIGOMU"]);
		Assert.False(play.mgr.isSelected("KESIGOMU"));
		Assert.Equal(new[] { "INIT_BOOK1" }, play.bar());

		// Holding the selected first book does not open the back door.
		play.select("INIT_BOOK1");
		play.room("BACK_1_1");
		play.pushEvent("R_Back_1_1Mgr", "DOOR");
		Assert.Equal("鍵がかかっている", play.message);
	}

	[Fact]
	public void Job06_Hints()
	{
		using Play play = new Play();
		R_CenterA_3_1_1Mgr room = play.script<R_CenterA_3_1_1Mgr>();
		play.room("CENTERA_3_1_1");
		Assert.False(play.shown(room.hintBtn1));
		// Turning hint mode on shows the room's second hint button and saves the mode as 1.
		play.tap("GameMgr", "pushHintModeBtn");
		Assert.True(play.shown(room.hintBtn2));
		Assert.Equal(1, PlayerPrefs.GetInt(Const.DATA_HINT));

		// Hint 0 is a plain hint and records nothing. Hint 1 is an answer hint: it is recorded in
		// hintDic and saved as the list HINT_CA311. After the window is closed, asking again shows
		// a different text.
		play.tap("R_CenterA_3_1_1Mgr", "pushHintBtn", "0");
		Assert.Equal("ノートを手掛かりに", play.mgr.hintText.text);
		Assert.Equal(0, play.mgr.hintDic["HINT_CA311"]);
		play.tap("R_CenterA_3_1_1Mgr", "pushHintBtn", "1");
		Assert.Equal(1, play.mgr.hintDic["HINT_CA311"]);
		Assert.Equal(0, play.mgr.hintDic["HINT_CB422"]);
		Assert.Equal("HINT_CA311", PlayerPrefs.GetString(Const.DATA_HINT_LIST));
		play.tap("GameMgr", "pushCloseBtn", "HINT");
		Assert.False(play.shown(play.mgr.hintText));
		play.tap("R_CenterA_3_1_1Mgr", "pushHintBtn", "1");
		Assert.Equal("ある数から2つの数字を引いてみましょう", play.mgr.hintText.text);

		play.tap("GameMgr", "pushHintModeBtn");
		Assert.False(play.shown(room.hintBtn2));
	}

	[Fact]
	public void Job07_InputLock()
	{
		using Play play = new Play();
		play.room("SOKO_1");
		// Dial i is tapped answer[i] times, so 427 means four taps on dial 0, two on dial 1 and
		// seven on dial 2. The right code locks input until the box opens one second later.
		play.dial("R_Soko_1Mgr", "427");
		Assert.True(play.shown(play.mgr.blockObj));
		play.wait(1f);
		Assert.False(play.shown(play.mgr.blockObj));
		Assert.True(play.shown(play.script<R_Soko_1Mgr>().hutaImg));
	}

	[Fact]
	public void Job08_Escape()
	{
		using Play play = new Play();
		// give selects the key, and DOOR uses it (2) and opens the door. Three seconds later a
		// second DOOR loads EndingScene, with 3 saved as GAME_TIME and shown on the ending's share
		// button.
		play.give("KEY");
		play.room("BACK_1_1");
		play.pushEvent("R_Back_1_1Mgr", "DOOR");
		Assert.Equal(2, play.mgr.itemDic["KEY"]);
		Assert.True(play.shown(play.script<R_Back_1_1Mgr>().doorImg));
		play.wait(3f);
		play.pushEvent("R_Back_1_1Mgr", "DOOR");
		Assert.Contains("scene EndingScene", play.events);
		Assert.Equal(3, PlayerPrefs.GetInt("GAME_TIME"));
		Assert.Equal("脱出まで3秒", play.script<Ending3Mgr>().tweetBtnText.text);
	}

	// ダイヤルは 10 回で一周、違う答えでは何も起きない
	[Fact]
	public void DialWrapsAroundAndIgnoresWrongAnswers()
	{
		using Play play = new Play();
		R_Soko_1Mgr room = play.script<R_Soko_1Mgr>();
		play.room("SOKO_1");
		// 437 is wrong and nothing happens. Then 09 taps dial 1 nine more times: 3 + 9 = 12 wraps
		// to 2, giving 427 and opening the box.
		play.dial("R_Soko_1Mgr", "437");
		Assert.Equal(0, play.mgr.flgDic["CAMERA_BOX"]);
		Assert.False(play.shown(play.mgr.blockObj));
		play.dial("R_Soko_1Mgr", "09");
		Assert.Equal("inputSps[2]", room.inputImgs[1].sprite.name);
		Assert.Equal(1, play.mgr.flgDic["CAMERA_BOX"]);
	}

	// updateValue：変わったときだけ true、INIT2 の本の 5/4/3
	[Fact]
	public void UpdateValueReportsChangesAndLinesUpTheBooks()
	{
		using Play play = new Play();
		Assert.True(play.mgr.updateValue("DENGEN", 1));
		Assert.False(play.mgr.updateValue("DENGEN", 1));
		play.select("DENGEN");
		Assert.True(play.mgr.updateValue("DENGEN", 2));
		Assert.False(play.mgr.isSelected("DENGEN"));

		// 4 and 3 both store 1, so the books join the bar in call order. 5 stores 0 and removes
		// INIT2_BC, and the call returns true because the state changed.
		play.mgr.updateValue("INIT2_BC", 4);
		play.mgr.updateValue("INIT2_BA", 3);
		Assert.Equal(new[] { "INIT_BOOK1", "INIT2_BC", "INIT2_BA" }, play.bar());
		Assert.True(play.mgr.updateValue("INIT2_BC", 5));
		Assert.Equal(0, play.mgr.itemDic["INIT2_BC"]);
		Assert.Equal(new[] { "INIT_BOOK1", "INIT2_BA" }, play.bar());
	}

	// アイテム欄：別のアイテムを押すと選択が移る。空の欄は何もしない
	[Fact]
	public void BarSelectionMovesToTheTappedItem()
	{
		using Play play = new Play();
		play.mgr.updateValue("CARD", 1);
		play.select("INIT_BOOK1");
		play.select("CARD");
		Assert.True(play.mgr.isSelected("CARD"));
		Assert.False(play.mgr.isSelected("INIT_BOOK1"));
		// The selected slot is tinted, so its green differs from the unselected slot's.
		Assert.NotEqual(play.mgr.itemImgs[0].color.g, play.mgr.itemImgs[1].color.g);
		// Slot 5 is empty, so the tap keeps CARD selected.
		play.tap("GameMgr", "pushItemBtn", "5");
		Assert.True(play.mgr.isSelected("CARD"));
	}

	// 続きから：プレイ時間は足されていき、最初の本は二度もらえない
	[Fact]
	public void ContinueKeepsPlayTimeAndGivesTheFirstBookOnce()
	{
		string folder = Play.newFolder();
		using (Play play = new Play("GameScene", folder))
		{
			// The first book was used, so the second run gives nothing. Play time carries on from
			// 2 and reaches 4 after two more seconds.
			play.mgr.updateValue("INIT_BOOK1", 2);
			play.wait(2f);
		}
		using (Play again = new Play("GameScene", folder))
		{
			Assert.Empty(again.bar());
			again.wait(2f);
			Assert.Equal(4, PlayerPrefs.GetInt("GAME_TIME"));
		}
	}
}
