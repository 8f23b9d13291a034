// The scenes as a user plays them: splash, lobby, countdown, a round, giving up, settings.
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class SceneTests
{
	[Fact]
	public void SplashShowsTheBrandThenTheLobby()
	{
		Game.Start();
		// Start has already run 0.1 s, so the brand is checked at 0.5 s, _pre is still loaded at
		// 2.2 s and the lobby is up by 2.6 s.
		Game.Run(0.4f);
		Assert.Equal("Item Quiz ", Game.Label("uiLabelBrand1"));
		Assert.Equal("Season", Game.Label("uiLabelBrand2"));
		Assert.Equal("Indie Quiz Studio", Game.Label("uiLabelCompany"));
		Game.Run(1.7f);
		Assert.Equal("_pre", Application.loadedLevelName);
		Game.Run(0.4f);
		Assert.Equal("lobby", Application.loadedLevelName);
		// Program.Step printed the lobby screen once that scene started; the record, still 0,
		// shows as 0.0 just after the header.
		Assert.Contains("== lobby ==\nuiLabelIQ: 0.0\n", Game.TakeOutput());
	}

	[Fact]
	public void LobbyShowsTheRecordsAndOpensEachScene()
	{
		Game.Start();
		Game.Script<userData>("_var").SetRecordIQ(650);
		Game.Script<userData>("_var").SetRecordTime(123.4f);
		Game.Run(2.5f);
		Assert.Equal("650.0", Game.Label("uiLabelIQ"));
		Assert.Equal("123.4'", Game.Label("uiLabelTime"));
		// 650 is at least 600 and below 1200, the range of tier 3, so the portrait sprite is named
		// 3.
		Assert.Equal("3", Game.Picture("character"));
		Assert.Equal("IQ\nRank", Game.Label("btnLabelIQRank"));
		foreach(string[] button in new[] { new[] { "BtnStart", "ingameReady" }, new[] { "BtnBook", "book" }, new[] { "BtnSetting", "setting" } })
		{
			Game.Press(button[0]);
			Assert.Equal(button[1], Application.loadedLevelName);
			// Escape returns to the lobby before the next button is tried.
			Game.Press("Escape");
		}
	}

	[Fact]
	public void ReadyCountsDownThenPlaysTheTimerAndLoadsTheQuiz()
	{
		Game.ToLobby();
		Game.Press("BtnStart");
		Game.TakeOutput();
		List<string> shown = new List<string>();
		// Steps one frame at a time, for at most 200 frames, about 6.7 s, while the countdown
		// scene stays loaded, keeping a timer text only when it differs from the last one kept.
		for(int frame = 0; frame < 200 && Application.loadedLevelName == "ingameReady"; frame++)
		{
			Program.Step(1 / 30f);
			GameObject timer = GameObject.Find("uiLabelTimer");
			if(timer != null && (shown.Count == 0 || shown[shown.Count - 1] != Game.Label("uiLabelTimer")))	shown.Add(Game.Label("uiLabelTimer"));
		}
		Assert.Equal(new[] { "", "3", "2", "1", "" }, shown);
		Assert.Equal("ingame", Application.loadedLevelName);
		Assert.Contains("(sound: timer)", Game.TakeOutput());
	}

	// Answers by the picture shown: items/N is genuine, items_x/N_1 fake.
	static void Answer(bool right)
	{
		bool genuine = !Game.Picture("spriteItem").Contains("_");
		// btnO is pressed both to accept a genuine item for a right answer and to accept a fake
		// for a wrong one; every other case presses ClickX.
		Game.Press(genuine == right ? "btnO" : "ClickX");
		Assert.Equal(right ? "Correct!" : "Wrong!", Game.Label("uiLabelResult"));
		Game.Run(1.3f);
	}

	[Fact]
	public void RoundRecordsTimeWithPenaltyAndScoreAndPostsThemToTheBoards()
	{
		Game.ToLobby();
		Game.Press("BtnStart");
		Game.Run(4.5f);
		Answer(true);
		Answer(false);
		for(int i = 0; i < 9; i++)	Answer(true);
		Assert.Equal("10", Game.Label("uiLabelCorrectCounter"));
		Game.Run(1.6f);
		Assert.Equal("lobby", Application.loadedLevelName);
		userData user = Game.Script<userData>("_var");
		// After ten right answers and one wrong, the time must lie between 110 and 120 s and the
		// IQ within 0.1 of 500/(11+time), e.g. 115 s gives about 3.97.
		Assert.InRange(user.RecordTime(), 110, 120);
		Assert.InRange(user.RecordIQ(), 500 / (11 + user.RecordTime()) - 0.1f, 500 / (11 + user.RecordTime()) + 0.1f);
		Assert.Equal(user.RecordTime().ToString("N1") + "'", Game.Label("uiLabelTime"));
		Assert.Contains("(interstitial ad shown)", Game.TakeOutput());
		Game.Press("BtnIQRank");
		Game.Press("BtnTimeRank");
		string boards = Game.TakeOutput();
		// Each board holds its record multiplied by ten.
		Assert.Contains("(leaderboard IQ: local player " + user.RecordIQ() * 10 + ")", boards);
		Assert.Contains("(leaderboard Time: local player " + user.RecordTime() * 10 + ")", boards);
	}

	[Fact]
	public void GivingUpLeavesTheRoundWithNothingRecorded()
	{
		Game.ToLobby();
		Game.Press("BtnStart");
		Game.Run(4.5f);
		Answer(true);
		Game.Press("btnBack");
		Game.Run(2f);
		Assert.Equal("lobby", Application.loadedLevelName);
		// Backing out after one answer leaves the time record at 0.0' and the IQ record at 0.
		Assert.Equal("0.0'", Game.Label("uiLabelTime"));
		Assert.Equal(0f, Game.Script<userData>("_var").RecordIQ());
	}

	[Fact]
	public void SettingsSilenceTheSoundKeepTheChoiceAndSignIn()
	{
		Game.ToLobby();
		Game.Press("BtnSetting");
		Game.Press("BtnSoundOff");
		Assert.Equal("special", Game.Picture("btnSoundOff"));
		Game.TakeOutput();
		Game.Press("BtnLanguageEnglish");
		Assert.DoesNotContain("(sound:", Game.TakeOutput());
		// A restart that keeps the saved settings keeps the sound off: neither entering settings
		// nor a button press prints a sound line until BtnSoundOn.
		Game.ToLobby(firstStart: false);
		Game.Press("BtnSetting");
		Assert.DoesNotContain("(sound:", Game.TakeOutput());
		Assert.Equal("special", Game.Picture("btnSoundOff"));
		Game.Press("BtnSoundOn");
		Game.Press("BtnLanguageEnglish");
		Assert.Contains("(sound: click)", Game.TakeOutput());
		Assert.Equal("Google Play", Game.Label("btnLabelGooglePlay"));
		Game.Press("BtnGooglePlay");
		// Signing in adds a second line to the Google Play label.
		Assert.Equal("Google Play\nSigned in", Game.Label("btnLabelGooglePlay"));
	}
}
