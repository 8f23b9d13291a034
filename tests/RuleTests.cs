// The rules that the scenes rest on: scoring, portraits, stored values and the Escape key.
using UnityEngine;
using Xunit;

public class RuleTests
{
	[Fact]
	public void ScoreAddsToTheRecordAndTimeKeepsTheSmaller()
	{
		Game.ToLobby();
		Game.Press("BtnStart");
		Game.Run(4.5f);
		processPoint point = Game.Script<processPoint>("ingame");
		userData user = Game.Script<userData>("_var");
		// With no IQ recorded, scoring 10 and 40 returns 10; once the record is 1234.5 the same
		// call returns the sum, 1244.5.
		Assert.Equal(10f, point.SetIQ(10, 40));
		// From 1000 up the record must read back whole.
		user.SetRecordIQ(1234.5f);
		Assert.Equal(1244.5f, point.SetIQ(10, 40));
		// SetTime rounds to one decimal, 1150.34 to 1150.3; with 120 recorded, 150.3 leaves 120
		// while 99.94 replaces it as 99.9.
		Assert.Equal(1150.3f, point.SetTime(1150.34f));
		user.SetRecordTime(120);
		Assert.Equal(120f, point.SetTime(150.3f));
		Assert.Equal(99.9f, point.SetTime(99.94f));
	}

	[Fact]
	public void PortraitTiersStartAtTheirThresholds()
	{
		Game.ToLobby();
		processCharacter character = Game.Script<processCharacter>("lobby");
		Assert.Equal(0, character.CharacterId(99.9f));
		float[] thresholds = { 100, 300, 600, 1200, 2400, 5000, 10000, 15000, 20000 };
		for(int tier = 1; tier <= 9; tier++)
		{
			// Each tier starts exactly at its threshold and half a point below gives the tier
			// before, e.g. 300 gives 2 and 299.5 gives 1.
			Assert.Equal(tier, character.CharacterId(thresholds[tier - 1]));
			if(tier > 1)	Assert.Equal(tier - 1, character.CharacterId(thresholds[tier - 1] - 0.5f));
		}
	}

	[Fact]
	public void StoredValuesReadBackThroughTheNoise()
	{
		Game.Start();
		prefs store = Game.Script<prefs>("_var");
		store.SetInt("testInt", 1234);
		store.SetFloat("testFloat", 56.5f);
		// The stored text is 20 characters, not the plain number, yet the getters read both values
		// back and an unset key gives 0.
		Assert.Equal(20, PlayerPrefs.GetString("testInt").Length);
		Assert.Equal(1234, store.GetInt("testInt"));
		Assert.Equal(56.5f, store.GetFloat("testFloat"));
		Assert.Equal(0, store.GetInt("neverSet"));
	}

	[Fact]
	public void EscapeGoesBackToTheLobbyAndQuitsFromIt()
	{
		Game.ToLobby();
		Game.Press("BtnSetting");
		// Escape is read in the first frame of Press and the lobby is built at its end; a second
		// Escape in the lobby quits.
		Game.Press("Escape");
		Assert.Equal("lobby", Application.loadedLevelName);
		Assert.False(World.quit);
		Game.Press("Escape");
		Assert.True(World.quit);
	}
}
