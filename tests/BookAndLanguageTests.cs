// The item book and the language choice, over the data in Resources/.
using System.Globalization;
using UnityEngine;
using Xunit;

public class BookAndLanguageTests
{
	[Fact]
	public void BookPagesThroughItemsAndShowsOneInItsWindow()
	{
		Game.ToLobby();
		Game.Press("BtnBook");
		Assert.Equal("Item Book", Game.Label("uiLabelTitle"));
		Assert.Equal("Wooden Planks", Game.Label("btnItemLabel0"));
		Assert.Equal("Wooden Door", Game.Label("btnItemLabel9"));
		Assert.Null(GameObject.Find("windowItem"));
		// From the first page, twenty BtnFoward presses reach a page that starts at Banner and
		// whose label 4 is already blank.
		for(int page = 0; page < 20; page++)	Game.Press("BtnFoward");
		Assert.Equal("Banner", Game.Label("btnItemLabel0"));
		Assert.Equal("Mossy Cobblestone", Game.Label("btnItemLabel3"));
		Assert.Equal("", Game.Label("btnItemLabel4"));
		Game.Press("BtnItem 2");
		Assert.Equal("Leather", Game.Label("uiLabelItemName"));
		Assert.Equal("Ingredients : Rabbit Hide", Game.Label("uiLabelResource"));
		Assert.Equal("163", Game.Picture("uiSpriteItem"));
		Game.Press("BtnClose");
		// Find returns null for an object that is inactive or under an inactive parent, which is
		// how the closed window is checked.
		Assert.Null(GameObject.Find("uiLabelItemName"));
		Game.Press("BtnPrevious");
		Assert.Equal("Clay", Game.Label("btnItemLabel0"));
	}

	[Fact]
	public void LanguageChangesTheLabelsAndIsKeptAfterARestart()
	{
		Game.ToLobby();
		Game.Press("BtnSetting");
		Game.Press("BtnLanguageKorean");
		Assert.Equal("설정", Game.Label("uiLabelSetting"));
		Assert.Equal("special", Game.Picture("btnKorean"));
		Game.Press("BtnLanguageEnglish");
		Assert.Equal("Settings", Game.Label("uiLabelSetting"));
		Game.Press("BtnLanguageKorean");
		// A start with firstStart false keeps playerprefs.txt, so the Korean choice survives into
		// the lobby.
		Game.ToLobby(firstStart: false);
		Assert.Equal("시작", Game.Label("btnLabelStart"));
		Assert.Equal("아이템 도감", Game.Label("btnLabelBook"));
	}

	[Fact]
	public void FirstStartTakesTheMachinesLanguage()
	{
		// The culture is changed for this test and restored in finally, since systemLanguage reads
		// it; each ToLobby deletes the saved settings, so both starts take the machine's language.
		CultureInfo culture = CultureInfo.CurrentCulture;
		try
		{
			CultureInfo.CurrentCulture = new CultureInfo("ko-KR");
			Game.ToLobby();
			Assert.Equal("시작", Game.Label("btnLabelStart"));
			CultureInfo.CurrentCulture = new CultureInfo("en-GB");
			Game.ToLobby();
			Assert.Equal("Start", Game.Label("btnLabelStart"));
		}
		finally
		{
			CultureInfo.CurrentCulture = culture;
		}
	}
}
