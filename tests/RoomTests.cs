/*
 * Scenario tests for the rooms, one per puzzle or area, played through Play as a player would:
 * entering rooms by name, tapping pushEvent with button strings, selecting bar items, dialing
 * codes and letting game time pass. Each test checks the messages, images, item states (0 not
 * held, 1 held, 2 used) and flags that result. Every new Play is a fresh save, and Dispose fails a
 * test whose run reported an error.
 */
using Xunit;

public class RoomTests
{
	[Fact]
	public void Job09_ReturnedBook()
	{
		using Play play = new Play();
		// Without INIT_BOOK1 selected, BOOK only shows a prompt. With it selected the shelf
		// reacts, and three seconds later the view has moved to INIT1_2 with its own message.
		play.pushEvent("R_Init1_1Mgr", "BOOK");
		Assert.Equal("とりあえず、本を返しておくか", play.message);
		play.select("INIT_BOOK1");
		play.pushEvent("R_Init1_1Mgr", "BOOK");
		Assert.Equal("あれ、こんなシミあったっけ？", play.message);
		Assert.True(play.shown(play.script<R_Init1_1Mgr>().bookImg));
		play.wait(3f);
		Assert.Equal("INIT1_2", play.nowRoom.gameObject.name);
		Assert.Equal("えっ、本棚に囲まれてる・・・", play.message);

		// INIT1_1 now has a back target leading to BACK_1_1, whereas Job04 finds no back button at
		// the start. A later BOOK tap hands out INIT_BOOK2.
		play.room("INIT1_1");
		play.tap("GameMgr", "pushBackBtn");
		Assert.Equal("BACK_1_1", play.nowRoom.gameObject.name);
		play.room("INIT1_1");
		play.pushEvent("R_Init1_1Mgr", "BOOK");
		Assert.Equal(1, play.mgr.itemDic["INIT_BOOK2"]);
	}

	[Fact]
	public void Job10_Shelf1()
	{
		using Play play = new Play();
		R_Init1_2Mgr shelf = play.script<R_Init1_2Mgr>();
		play.room("INIT1_2");
		// Button 2 opens the close-up with upSps[2], and CLOSE hides it.
		play.pushEvent("R_Init1_2Mgr", "2");
		Assert.True(play.shown(shelf.upImg));
		Assert.Equal("upSps[2]", shelf.upSubImg.sprite.name);
		play.pushEvent("R_Init1_2Mgr", "CLOSE");
		Assert.False(play.shown(shelf.upImg));

		play.room("INIT1_2_1");
		// 2314 taps dials 0 to 3 two, three, one and four times, which sets INIT1_ANS. Five
		// seconds later the view is back on INIT1_2, with nextImg shown and the buttons hidden.
		play.dial("R_Init1_2_1Mgr", "2314");
		Assert.Equal(1, play.mgr.flgDic["INIT1_ANS"]);
		play.wait(5f);
		Assert.Equal("INIT1_2", play.nowRoom.gameObject.name);
		Assert.True(play.shown(shelf.nextImg));
		Assert.False(play.shown(shelf.btns));
	}

	[Fact]
	public void Job11_Shelf2()
	{
		using Play play = new Play();
		R_Init2_1_1Mgr slots = play.script<R_Init2_1_1Mgr>();
		play.room("INIT2_1");
		// LEFT hands out the five INIT2 books, appended to the bar after INIT_BOOK1 in order.
		play.pushEvent("R_Init2_1Mgr", "LEFT");
		Assert.Equal(new[] { "INIT_BOOK1", "INIT2_BA", "INIT2_BB", "INIT2_BC", "INIT2_BD", "INIT2_BE" }, play.bar());

		play.room("INIT2_1_1");
		Assert.DoesNotContain(slots.bookImgs, play.shown);
		Assert.DoesNotContain(slots.bookSubImgs, play.shown);
		// Both books go through button 0, yet they fill sub-images 0 and 1 and leave the bar.
		// RESET gives them back, so the bar holds six items again and the sub-image is hidden.
		play.select("INIT2_BB");
		play.pushEvent("R_Init2_1_1Mgr", "0");
		Assert.True(play.shown(slots.bookImgs[0]));
		play.select("INIT2_BA");
		play.pushEvent("R_Init2_1_1Mgr", "0");
		Assert.Equal("bookSps[1]", slots.bookSubImgs[0].sprite.name);
		Assert.Equal("bookSps[5]", slots.bookSubImgs[1].sprite.name);
		Assert.Equal(new[] { "INIT_BOOK1", "INIT2_BC", "INIT2_BD", "INIT2_BE" }, play.bar());
		play.pushEvent("R_Init2_1_1Mgr", "RESET");
		Assert.Equal(6, play.bar().Length);
		Assert.False(play.shown(slots.bookSubImgs[0]));

		// With INIT2_BE placed, the code 4692 on INIT2_1_2 solves the shelf and the remaining
		// INIT2 books also leave the bar. After five seconds the view returns to INIT2_1, with
		// INIT2_BA marked used.
		play.select("INIT2_BE");
		play.pushEvent("R_Init2_1_1Mgr", "0");
		play.room("INIT2_1_2");
		play.dial("R_Init2_1_2Mgr", "4692");
		Assert.Equal("ヒーローか、無縁の言葉だ", play.message);
		Assert.Equal(1, play.mgr.flgDic["INIT2_ANS"]);
		Assert.Equal(new[] { "INIT_BOOK1" }, play.bar());
		play.wait(5f);
		Assert.Equal("INIT2_1", play.nowRoom.gameObject.name);
		Assert.Equal(2, play.mgr.itemDic["INIT2_BA"]);
	}

	[Fact]
	public void Job12_Shelf3()
	{
		using Play play = new Play();
		R_Init3_1Mgr shelf = play.script<R_Init3_1Mgr>();
		play.room("INIT3_1");
		// Button 1 opens the close-up with upSps[1]; CLOSE and then INPUT move to the dial view
		// INIT3_1_1.
		play.pushEvent("R_Init3_1Mgr", "1");
		Assert.Equal("upSps[1]", shelf.upImg.sprite.name);
		Assert.True(play.shown(shelf.upImg));
		play.pushEvent("R_Init3_1Mgr", "CLOSE", "INPUT");
		Assert.Equal("INIT3_1_1", play.nowRoom.gameObject.name);
		// The 0 in 14023 leaves dial 2 untouched. The code sets INIT3_ANS, and after five seconds
		// the view returns to INIT3_1 with nextImg shown.
		play.dial("R_Init3_1_1Mgr", "14023");
		Assert.Equal(1, play.mgr.flgDic["INIT3_ANS"]);
		play.wait(5f);
		Assert.Equal("INIT3_1", play.nowRoom.gameObject.name);
		Assert.True(play.shown(shelf.nextImg));
	}

	[Fact]
	public void Job13_Shelf4()
	{
		using Play play = new Play();
		R_Init4_1Mgr shelf = play.script<R_Init4_1Mgr>();
		// Hint mode is on before the room is entered, yet hintBtn1 stays hidden while the close-up
		// is open. It appears once CLOSE and button 0 have been pressed.
		play.tap("GameMgr", "pushHintModeBtn");
		play.room("INIT4_1");
		play.pushEvent("R_Init4_1Mgr", "1");
		Assert.True(play.shown(shelf.upImg));
		Assert.False(play.shown(shelf.hintBtn1));
		play.pushEvent("R_Init4_1Mgr", "CLOSE", "0");
		Assert.True(play.shown(shelf.hintBtn1));

		play.room("INIT4_1_2");
		// 20143 sets INIT4_ANS, and after five seconds the view returns to INIT4_1 with nextImg
		// shown.
		play.dial("R_Init4_1_2Mgr", "20143");
		Assert.Equal(1, play.mgr.flgDic["INIT4_ANS"]);
		play.wait(5f);
		Assert.Equal("INIT4_1", play.nowRoom.gameObject.name);
		Assert.True(play.shown(shelf.nextImg));
	}

	[Fact]
	public void Job14_Knob()
	{
		using Play play = new Play();
		play.room("BACK_1");
		// Button 0 on BACK_1 leads to the same dial view as shelf 3. Here the shelf-3 code 14023
		// leaves INIT3_ANS at 0, and the further taps 99291 set the TUMAMI flag; the knob appears
		// one second later.
		play.pushEvent("R_Back_1Mgr", "0");
		Assert.Equal("INIT3_1_1", play.nowRoom.gameObject.name);
		play.dial("R_Init3_1_1Mgr", "14023");
		Assert.Equal(0, play.mgr.flgDic["INIT3_ANS"]);
		play.dial("R_Init3_1_1Mgr", "99291");
		Assert.Equal(1, play.mgr.flgDic["TUMAMI"]);
		play.wait(1f);
		Assert.True(play.shown(play.script<R_Init3_1_1Mgr>().tumamiImg));

		// BACK_1 shows the knob while the flag is set and the knob is not yet taken, and hides it
		// once TUMAMI is held.
		play.room("BACK_1");
		Assert.True(play.shown(play.script<R_Back_1Mgr>().tumamiImg));
		play.room("INIT3_1_1");
		play.pushEvent("R_Init3_1_1Mgr", "TUMAMI");
		Assert.Equal(1, play.mgr.itemDic["TUMAMI"]);
		play.room("BACK_1");
		Assert.False(play.shown(play.script<R_Back_1Mgr>().tumamiImg));
	}

	[Fact]
	public void Job15_CenterA()
	{
		using Play play = new Play();
		play.room("CENTERA_3_1");
		// After the eraser is picked up, PEN only gives a message. The code 986 sets CENTERA and
		// uses the eraser, which was never selected. Four seconds later the view is CENTERB_5, and
		// CENTERA_1_1 now shows noteImg.
		play.pushEvent("R_CenterA_3_1Mgr", "0");
		play.room("CENTERA_1_1");
		play.pushEvent("R_CenterA_1_1Mgr", "PEN");
		Assert.Equal("シャーペンで書いたのかな", play.message);
		play.room("CENTERA_3_1_1");
		play.dial("R_CenterA_3_1_1Mgr", "986");
		Assert.Equal(1, play.mgr.flgDic["CENTERA"]);
		Assert.Equal(2, play.mgr.itemDic["KESIGOMU"]);
		play.wait(4f);
		Assert.Equal("CENTERB_5", play.nowRoom.gameObject.name);
		Assert.Equal("よし、いろいろ見て回ろう", play.message);
		play.room("CENTERA_1_1");
		Assert.True(play.shown(play.script<R_CenterA_1_1Mgr>().noteImg));
	}

	[Fact]
	public void Job16_CameraBox()
	{
		using Play play = new Play();
		play.room("CENTERB_2_1_1");
		// The first tap on button 0 only shows a message. After a visit to SOKO_1 has set
		// CAMERA_WATCH, the same tap sets BAKETU and shows the bucket.
		play.pushEvent("R_CenterB_2_1_1Mgr", "0");
		Assert.Equal("紙パックがいっぱいだ", play.message);
		play.room("SOKO_1");
		Assert.Equal(1, play.mgr.flgDic["CAMERA_WATCH"]);
		play.room("CENTERB_2_1_1");
		play.pushEvent("R_CenterB_2_1_1Mgr", "0");
		Assert.Equal(1, play.mgr.flgDic["BAKETU"]);
		Assert.True(play.shown(play.script<R_CenterB_2_1_1Mgr>().baketuImg));

		play.room("SOKO_1");
		// 427 opens the camera box; one second later CAMERA can be taken and its image hides.
		play.dial("R_Soko_1Mgr", "427");
		play.wait(1f);
		play.pushEvent("R_Soko_1Mgr", "CAMERA");
		Assert.Equal(1, play.mgr.itemDic["CAMERA"]);
		Assert.False(play.shown(play.script<R_Soko_1Mgr>().cameraImg));
	}

	[Fact]
	public void Job17_Photo()
	{
		using Play play = new Play();
		R_Kakusi_1Mgr shelf = play.script<R_Kakusi_1Mgr>();
		play.room("SOSA_2");
		play.pushEvent("R_Sosa_2Mgr", "0");
		Assert.Equal(1, play.mgr.itemDic["CHAIR"]);

		play.room("KAKUSI_1");
		// Using the selected camera starts a fade. Two seconds later closeObj is shown while input
		// stays locked, and CLOSE removes both.
		play.give("CAMERA");
		play.pushEvent("R_Kakusi_1Mgr", "0");
		Assert.Equal(2, play.mgr.itemDic["CAMERA"]);
		Assert.True(play.shown(shelf.fadeImg));
		play.wait(2f);
		Assert.True(play.shown(shelf.closeObj));
		Assert.True(play.shown(play.mgr.blockObj));
		play.pushEvent("R_Kakusi_1Mgr", "CLOSE");
		Assert.False(play.shown(shelf.fadeImg));
		Assert.False(play.shown(play.mgr.blockObj));

		play.room("KAKUSI");
		// Without the chair, button 0 only describes the books. With the chair selected, two taps
		// on 0 and 1.2 seconds give the photo message and set PHOTO. KAKUSI_1 then hands out
		// PHOTO, and CENTERB_2_1_2 takes it as used.
		play.pushEvent("R_KakusiMgr", "0");
		Assert.Equal("本が積まれている", play.message);
		play.select("CHAIR");
		play.pushEvent("R_KakusiMgr", "0", "0");
		play.wait(1.2f);
		Assert.Equal("かわいく撮れたかな", play.message);
		Assert.Equal(1, play.mgr.flgDic["PHOTO"]);

		play.room("KAKUSI_1");
		play.pushEvent("R_Kakusi_1Mgr", "0");
		Assert.Equal(1, play.mgr.itemDic["PHOTO"]);
		play.room("CENTERB_2_1_2");
		play.select("PHOTO");
		play.pushEvent("R_CenterB_2_1_2Mgr", "PHOTO");
		Assert.Equal(2, play.mgr.itemDic["PHOTO"]);
		Assert.True(play.shown(play.script<R_CenterB_2_1_2Mgr>().photoImg));
	}

	[Fact]
	public void Job18_PowerAndTelevision()
	{
		using Play play = new Play();
		R_CenterB_3_1Mgr tv = play.script<R_CenterB_3_1Mgr>();
		play.room("CENTERB_2_1_2");
		play.pushEvent("R_CenterB_2_1_2Mgr", "DENGEN");
		Assert.Equal(1, play.mgr.itemDic["DENGEN"]);

		play.room("CENTERB_3_1");
		// SOUSA needs DENGEN selected. With it the news screen shows, and four seconds later the
		// screen switches to the code image on its own. ANGO and CLOSE show and hide the code
		// close-up.
		play.pushEvent("R_CenterB_3_1Mgr", "SOUSA");
		Assert.Equal("電源ボタンがない！", play.message);
		play.select("DENGEN");
		play.pushEvent("R_CenterB_3_1Mgr", "SOUSA");
		Assert.Equal("えっ、本当に隕石が！！", play.message);
		Assert.Equal("scNews1Sp", tv.screenImg.sprite.name);
		play.wait(4f);
		Assert.Equal("scAngoSp", tv.screenImg.sprite.name);
		Assert.Equal("勝手に切り替わった！", play.message);
		play.pushEvent("R_CenterB_3_1Mgr", "ANGO");
		Assert.True(play.shown(tv.angoImg));
		play.pushEvent("R_CenterB_3_1Mgr", "CLOSE");
		Assert.False(play.shown(tv.angoImg));

		// The next SOUSA asks for the knob, and with TUMAMI given the channel controls appear. PRE
		// shows channelSps[4], and two NEXT taps reach channelSps[1], so NEXT wraps past the last
		// channel.
		play.pushEvent("R_CenterB_3_1Mgr", "SOUSA");
		Assert.Equal("チャンネルのつまみがない!", play.message);
		play.give("TUMAMI");
		play.pushEvent("R_CenterB_3_1Mgr", "SOUSA");
		Assert.True(play.shown(tv.channelObj));
		play.pushEvent("R_CenterB_3_1Mgr", "PRE");
		Assert.Equal("channelSps[4]", tv.screenImg.sprite.name);
		play.pushEvent("R_CenterB_3_1Mgr", "NEXT", "NEXT");
		Assert.Equal("channelSps[1]", tv.screenImg.sprite.name);
	}

	[Fact]
	public void Job19_PosterAndStoreroomDoor()
	{
		using Play play = new Play();
		play.room("CENTERB_4_1_2");
		// POSTER sets its flag, and URA then shows a message.
		play.pushEvent("R_CenterB_4_1_2Mgr", "POSTER");
		Assert.Equal(1, play.mgr.flgDic["POSTER"]);
		play.pushEvent("R_CenterB_4_1_2Mgr", "URA");
		Assert.Equal("なんだろう", play.message);

		play.room("CENTERB_3");
		// The storeroom door reports a lock until 40213 sets DOOR_SOUKO. Three seconds later
		// CENTERB_3 shows the open door and hides the door button.
		play.pushEvent("R_CenterB_3Mgr", "DOOR");
		Assert.Equal("ドアにロックがかかっている", play.message);
		play.room("CENTERB_4_1_2_1");
		play.dial("R_CenterB_4_1_2_1Mgr", "40213");
		Assert.Equal(1, play.mgr.flgDic["DOOR_SOUKO"]);
		play.wait(3f);
		play.room("CENTERB_3");
		Assert.True(play.shown(play.script<R_CenterB_3Mgr>().doorImg));
		Assert.False(play.shown(play.script<R_CenterB_3Mgr>().doorBtn));
	}

	[Fact]
	public void Job20_StatueFeet()
	{
		using Play play = new Play();
		play.room("CENTERB_4_2_2");
		// Without the card, pressing the statue's left foot only shows a message, and the pen will
		// not come out.
		play.tap("R_CenterB_4_2_2Mgr", "pointerDown", "LEFT");
		Assert.Equal("押しても反応がない", play.message);
		play.room("CENTERB_4_2_1");
		play.pushEvent("R_CenterB_4_2_1Mgr", "PEN");
		Assert.Equal("ん～抜けない・・・", play.message);

		play.room("SOSA_1_1");
		play.pushEvent("R_Sosa_1_1Mgr", "CARD");
		Assert.Equal(1, play.mgr.itemDic["CARD"]);
		play.room("CENTERB_4_2_2");
		// After CARD is taken from SOSA_1_1, pressing and releasing left, right, right, right,
		// left sets BUTUZOU and uses the card without it being selected. The pen can then be taken
		// as GOLD_PEN.
		foreach (string side in new[] { "LEFT", "RIGHT", "RIGHT", "RIGHT", "LEFT" })
		{
			play.tap("R_CenterB_4_2_2Mgr", "pointerDown", side);
			play.tap("R_CenterB_4_2_2Mgr", "pointerUp", side);
		}
		Assert.Equal(1, play.mgr.flgDic["BUTUZOU"]);
		Assert.Equal(2, play.mgr.itemDic["CARD"]);
		Assert.Equal("上のほうでなにか音がした", play.message);
		play.room("CENTERB_4_2_1");
		play.pushEvent("R_CenterB_4_2_1Mgr", "PEN");
		Assert.Equal(1, play.mgr.itemDic["GOLD_PEN"]);
	}

	[Fact]
	public void Job21_WillAndGoldCard()
	{
		using Play play = new Play();
		R_CenterB_2_3Mgr will = play.script<R_CenterB_2_3Mgr>();
		play.room("CENTERB_2_3");
		play.give("GOLD_PEN");
		// With GOLD_PEN selected, NOTE opens the will, and its button appears after 1.5 seconds.
		// NEXT changes the button's label; seven seconds later the fifth text is fully opaque and
		// the button is back. The second NEXT closes the will and unlocks input.
		play.pushEvent("R_CenterB_2_3Mgr", "NOTE");
		Assert.True(will.isyoObj.activeSelf);
		play.wait(1.5f);
		Assert.True(will.isyoBtn.activeSelf);
		play.pushEvent("R_CenterB_2_3Mgr", "NEXT");
		Assert.Equal("閉じる", will.isyoBtnLabel.text);
		play.wait(7f);
		Assert.Equal(1f, will.isyoTexts[4].color.a);
		Assert.True(will.isyoBtn.activeSelf);
		play.pushEvent("R_CenterB_2_3Mgr", "NEXT");
		Assert.False(will.isyoObj.activeSelf);
		Assert.False(play.shown(play.mgr.blockObj));

		// CARD then hands out GOLD_CARD, which button 0 on CENTERB_2_1_3 uses. Five seconds later
		// the view is CENTERB_2_1 with wallImg shown.
		play.pushEvent("R_CenterB_2_3Mgr", "CARD");
		play.room("CENTERB_2_1_3");
		play.select("GOLD_CARD");
		play.pushEvent("R_CenterB_2_1_3Mgr", "0");
		Assert.Equal(2, play.mgr.itemDic["GOLD_CARD"]);
		play.wait(5f);
		Assert.Equal("CENTERB_2_1", play.nowRoom.gameObject.name);
		Assert.True(play.shown(play.script<R_CenterB_2_1Mgr>().wallImg));
	}

	[Fact]
	public void Job22_StoreroomPassage()
	{
		using Play play = new Play();
		play.room("SOKO_2_1");
		// UP and DOWN only describe the wall. With INIT_BOOK2 given, DOWN uses the book, and two
		// seconds later the button up to the next room is shown.
		play.pushEvent("R_Soko_2_1Mgr", "UP");
		Assert.Equal("なにも反応がない", play.message);
		play.pushEvent("R_Soko_2_1Mgr", "DOWN");
		Assert.Equal("なにか溝がある", play.message);
		play.give("INIT_BOOK2");
		play.pushEvent("R_Soko_2_1Mgr", "DOWN");
		Assert.Equal(2, play.mgr.itemDic["INIT_BOOK2"]);
		play.wait(2f);
		Assert.True(play.shown(play.script<R_Soko_2_1Mgr>().upRoomBtn));

		play.room("SOKO_2_1_1");
		// The five presses 7, 10, 19, 3, 22 do not open the door. One more press on 3 sets
		// SOUSA_DOOR, and one second later the view is SOKO_2 with the door button shown.
		play.pushEvent("R_Soko_2_1_1Mgr", "7", "10", "19", "3", "22");
		Assert.Equal(0, play.mgr.flgDic["SOUSA_DOOR"]);
		play.pushEvent("R_Soko_2_1_1Mgr", "3");
		Assert.Equal(1, play.mgr.flgDic["SOUSA_DOOR"]);
		play.wait(1f);
		Assert.Equal("SOKO_2", play.nowRoom.gameObject.name);
		Assert.True(play.shown(play.script<R_Soko_2Mgr>().doorRoomBtn));
	}

	[Fact]
	public void Job23_ControlRoom()
	{
		using Play play = new Play();
		R_Sosa_1Mgr wall = play.script<R_Sosa_1Mgr>();
		play.room("SOSA_1");
		// The first entry plays an intro with input locked. The message changes at three and at
		// eight seconds; by eleven seconds the intro is hidden, input is unlocked and the wall
		// shows the countdown.
		Assert.Equal("な、なんだこれは・・・", play.message);
		Assert.True(play.shown(play.mgr.blockObj));
		play.wait(3f);
		Assert.Equal("隕石衝突まで・・・？", play.message);
		play.wait(5f);
		Assert.Equal("パイロットがREADYになった。", play.message);
		play.wait(3f);
		Assert.False(play.shown(wall.initObj));
		Assert.False(play.shown(play.mgr.blockObj));
		Assert.StartsWith("隕石衝突まであと", wall.wallText.text);

		play.room("SOSA_1_1");
		// The radar image has moved on to raderSps[1] 0.75 seconds after entering SOSA_1_1.
		play.wait(0.75f);
		Assert.Equal("raderSps[1]", play.script<R_Sosa_1_1Mgr>().raderImg.sprite.name);
		play.room("SOSA_2_1");
		// The rocket door stays locked until 1624 sets SOUSA_TRUMP and, a second later, BTN sets
		// SOUSA_TRUMP_BTN. SOSA_2_1 then shows the open door.
		play.pushEvent("R_Sosa_2_1Mgr", "DOOR");
		Assert.Equal("ロックされている", play.message);
		play.room("SOSA_1_2_1");
		play.dial("R_Sosa_1_2_1Mgr", "1624");
		Assert.Equal(1, play.mgr.flgDic["SOUSA_TRUMP"]);
		play.wait(1f);
		play.pushEvent("R_Sosa_1_2_1Mgr", "BTN");
		Assert.Equal(1, play.mgr.flgDic["SOUSA_TRUMP_BTN"]);
		Assert.Equal("ロケットのほうで音がした", play.message);
		play.room("SOSA_2_1");
		Assert.True(play.shown(play.script<R_Sosa_2_1Mgr>().doorImg));
	}

	[Fact]
	public void Job24_RocketAndMeteor()
	{
		using Play play = new Play();
		LastMgr last = play.script<LastMgr>();
		play.room("CENTERB_4_2_2");
		// The key is hidden before the launch. CARD is marked used directly through updateValue,
		// without going through the statue.
		Assert.False(play.shown(play.script<R_CenterB_4_2_2Mgr>().keyImg));
		play.mgr.updateValue("CARD", 2);
		play.room("SOSA_2_1_1");
		Assert.False(play.shown(last));
		// ROCKET shows LastMgr and locks input. By 19 seconds the explosion sound has been
		// reported and the meteor image is hidden. One second later ROCKET_ANS is 1 and input is
		// unlocked, as afterPlanet does, and LastMgr is hidden.
		play.pushEvent("R_Sosa_2_1_1Mgr", "ROCKET");
		Assert.True(play.shown(last));
		Assert.True(play.shown(play.mgr.blockObj));
		play.wait(19f);
		Assert.Contains("sound GAME_INSEKI_BOMB", play.events);
		Assert.False(play.shown(last.insekiImg));
		play.wait(1f);
		Assert.Equal(1, play.mgr.flgDic["ROCKET_ANS"]);
		Assert.False(play.shown(last));
		Assert.False(play.shown(play.mgr.blockObj));

		// After the launch, the wall reads Mission Complete and CENTERB_3_1 shows a message that
		// does not come back once closed. The statue image in CENTERB_4 is gone, and the key can
		// be taken.
		play.room("SOSA_1");
		Assert.Equal("Mission Complete", play.script<R_Sosa_1Mgr>().wallText.text);
		play.room("CENTERB_3_1");
		Assert.Equal("どちらというと仏様の奇跡・・・かな。", play.message);
		play.tap("GameMgr", "pushCloseBtn", "MESSAGE");
		play.room("CENTERB_3_1");
		Assert.Null(play.message);
		play.room("CENTERB_4");
		Assert.False(play.shown(play.script<R_CenterB_4Mgr>().butuzouImg));
		play.room("CENTERB_4_2_2");
		Assert.True(play.shown(play.script<R_CenterB_4_2_2Mgr>().keyImg));
		play.pushEvent("R_CenterB_4_2_2Mgr", "KEY");
		Assert.Equal(1, play.mgr.itemDic["KEY"]);
	}

	[Fact]
	public void Job25_BackDoor()
	{
		using Play play = new Play();
		// Without KEY the door reports a lock. With KEY selected, the first DOOR plays the door
		// sound but stays in the scene; only the second DOOR loads EndingScene.
		play.room("BACK_1_1");
		play.pushEvent("R_Back_1_1Mgr", "DOOR");
		Assert.Equal("鍵がかかっている", play.message);
		Assert.Equal(0, play.mgr.itemDic["KEY"]);
		play.give("KEY");
		play.pushEvent("R_Back_1_1Mgr", "DOOR");
		Assert.Contains("sound GAME_DOOR", play.events);
		Assert.DoesNotContain("scene EndingScene", play.events);
		play.pushEvent("R_Back_1_1Mgr", "DOOR");
		Assert.Contains("scene EndingScene", play.events);
	}

	[Fact]
	public void Job26_OtherApps()
	{
		using Play play = new Play();
		R_CenterB_4_2_3Mgr magazine = play.script<R_CenterB_4_2_3Mgr>();
		play.room("CENTERB_4_2_3");
		// PLANE opens the popup with that app's title; YES reports its store URL and NO closes the
		// popup. PUZZLE and YES do the same for a second app, and TITLE only shows a message.
		Assert.False(magazine.popupObj.activeSelf);
		play.pushEvent("R_CenterB_4_2_3Mgr", "PLANE");
		Assert.True(magazine.popupObj.activeSelf);
		Assert.Equal("「脱出ゲーム パパの飛行機模型」", magazine.appTitleText.text);
		play.pushEvent("R_CenterB_4_2_3Mgr", "YES", "NO");
		Assert.Contains("url market://details?id=jp.dorrimex.apps.escape.papa", play.events);
		Assert.False(magazine.popupObj.activeSelf);
		play.pushEvent("R_CenterB_4_2_3Mgr", "PUZZLE", "YES");
		Assert.Equal("「脳トレパズル：ナンバースネイク」", magazine.appTitleText.text);
		Assert.Contains("url market://details?id=jp.dorrimex.apps.numbersnake", play.events);
		play.pushEvent("R_CenterB_4_2_3Mgr", "TITLE");
		Assert.Equal("12月号って去年のかな", play.message);
	}

	[Fact]
	public void Job27_ThingsToLookAt()
	{
		using Play play = new Play();
		// Each row gives the room, the script, the button string and the message that button must
		// show.
		string[][] lines = {
			new[] { "KAKUSI_2", "R_Kakusi_2Mgr", "0", "これはなんだろう" },
			new[] { "SOKO_2", "R_Soko_2Mgr", "WALL", "「選ばれし者よ、その証をもって扉をひらけ」か" },
			new[] { "SOKO_2", "R_Soko_2Mgr", "SHUTTER", "シャッターがしまってる" },
			new[] { "CENTERB_5_1", "R_CenterB_5_1Mgr", "0", "想いが強すぎないか・・・" },
			new[] { "SOSA_1_2", "R_Sosa_1_2Mgr", "CENTER", "PILOT って俺のことか・・・？" },
			new[] { "SOSA_1_2", "R_Sosa_1_2Mgr", "MARK", "トランプのマークだ" },
			new[] { "SOSA_1_1", "R_Sosa_1_1Mgr", "RADER", "TARGETにROCKETが向かってる・・・" }
		};
		play.mgr.updateFlg("SOUSA_INIT", 1);
		foreach (string[] line in lines)
		{
			play.room(line[0]);
			play.pushEvent(line[1], line[2]);
			Assert.Equal(line[3], play.message);
		}

		// State is set directly through updateValue and updateFlg, so each room's changeAction
		// must show or hide its images to match when the room is entered.
		play.mgr.updateValue("KESIGOMU", 2);
		play.mgr.updateValue("GOLD_PEN", 2);
		play.mgr.updateValue("DENGEN", 2);
		play.mgr.updateFlg("POSTER", 1);
		play.mgr.updateFlg("BUTUZOU", 1);
		play.room("CENTERA_1");
		Assert.True(play.shown(play.script<R_CenterA_1Mgr>().noteImg));
		play.room("CENTERB_2");
		Assert.True(play.shown(play.script<R_CenterB_2Mgr>().noteImg));
		Assert.True(play.shown(play.script<R_CenterB_2Mgr>().clockImg));
		Assert.False(play.shown(play.script<R_CenterB_2Mgr>().wallImg));
		play.room("CENTERB_4_1");
		Assert.True(play.shown(play.script<R_CenterB_4_1Mgr>().posterImg));
		play.room("CENTERB_4_2");
		Assert.False(play.shown(play.script<R_CenterB_4_2Mgr>().penImg));
		Assert.False(play.shown(play.script<R_CenterB_4_2Mgr>().panelImg));
		play.room("CENTERB_4");
		Assert.True(play.shown(play.script<R_CenterB_4Mgr>().buttonImg));
		// Views without checks here must still open by name and end up as the only active room.
		foreach (string view in new[] { "R", "CENTERA_2", "CENTERA_3", "CENTERB_1", "CENTERB_1_1", "CENTERB_2_1", "CENTERB_4_1_1", "CENTERB_5" })
		{
			play.room(view);
			Assert.Equal(view, play.nowRoom.gameObject.name);
		}
	}
}
