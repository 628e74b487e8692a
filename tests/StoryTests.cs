/*
 * Drives the opening story and ending scenes through a Play harness, advancing simulated time with
 * wait, pressing buttons with tap, and checking object state plus the strings recorded in
 * play.events. The ending test points Application.persistentDataPath at a fresh folder and sets
 * GAME_TIME before constructing Play, which receives that path.
 */
using UnityEngine;
using Xunit;

public class StoryTests
{
	[Fact]
	public void Job01_OpeningStory()
	{
		using Play play = new Play("InitStoryScene");
		InitStoryMgr story = play.script<InitStoryMgr>();
		// Asserting hidden at 4.4 seconds and shown after 0.1 more brackets when the first button
		// appears.
		play.wait(4.4f);
		Assert.False(play.shown(story.firstBtn));
		play.wait(0.1f);
		Assert.True(play.shown(story.firstBtn));
		Assert.Equal(1f, story.firstMessage.color.a);

		play.tap("InitStoryMgr", "pushBtn", "FIRST");
		Assert.False(story.firstObj.activeSelf);
		Assert.True(story.secondObj.activeSelf);
		play.tap("InitStoryMgr", "pushBtn", "SECOND");
		Assert.True(story.thirdObj.activeSelf);
		// Same bracketing for the third button: hidden at 6.5 seconds, shown by 6.7.
		play.wait(6.5f);
		Assert.False(play.shown(story.thirdBtn));
		play.wait(0.2f);
		Assert.True(play.shown(story.thirdBtn));

		play.tap("InitStoryMgr", "pushBtn", "THIRD");
		Assert.True(story.ruleObj.activeSelf);
		play.tap("InitStoryMgr", "pushBtn", "POOL");
		Assert.Contains("url market://details?id=com.example.apps.escape.schoolpool", play.events);
		play.tap("InitStoryMgr", "pushBtn", "RULE");
		Assert.Contains("scene GameScene", play.events);
		Assert.True(play.shown(play.mgr));
	}

	[Fact]
	public void Job02_Ending()
	{
		Application.persistentDataPath = Play.newFolder();
		// 3725 seconds splits into 1 hour, 2 minutes and 5 seconds, the values the tweet text
		// assertion expects.
		PlayerPrefs.SetInt("GAME_TIME", 3725);
		using Play play = new Play("EndingScene", Application.persistentDataPath);
		Ending3Mgr ending = play.script<Ending3Mgr>();
		Assert.Equal("脱出まで1時間2分5秒", ending.tweetBtnText.text);

		// Eight rounds of waiting 20 seconds and tapping NEXT, with the button checked active each
		// time, lead to the end objects.
		for (int i = 0; i < 8; i++)
		{
			play.wait(20f);
			Assert.True(ending.nextBtn.activeSelf);
			play.tap("Ending3Mgr", "pushBtn", "NEXT");
		}
		Assert.True(ending.endObj.activeSelf);
		Assert.True(ending.aisatuObj.activeSelf);
		Assert.Contains("sound END_BGM", play.events);
		play.tap("Ending3Mgr", "pushBtn", "AISATU");
		Assert.False(ending.aisatuObj.activeSelf);

		play.tap("Ending3Mgr", "pushBtn", "TWEET");
		Assert.Contains(play.events, e => e.StartsWith("share 1時間2分5秒で脱出成功！「学校の図書館からの脱出」"));
		play.tap("Ending3Mgr", "pushBtn", "INT");
		play.tap("Ending3Mgr", "pushBtn", "INT");
		// Each INT tap is expected to log its own interstitial event.
		Assert.Equal(2, play.events.FindAll(e => e.StartsWith("ad interstitial")).Count);

		foreach (string page in new[] { "REVIEW", "OTHER", "APP1", "APP2" })
		{
			play.tap("Ending3Mgr", "pushBtn", page);
		}
		Assert.Equal(4, play.events.FindAll(e => e.StartsWith("url ")).Count);
		play.tap("Ending3Mgr", "pushBtn", "TITLE");
		Assert.Equal(1, PlayerPrefs.GetInt(Const.DATA_GETAD));
		Assert.Contains("scene TitleScene", play.events);
	}
}
