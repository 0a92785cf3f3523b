/*
 * Drives the menu through Game, which starts it on a screen number with optional tab-separated
 * preference pairs, runs newline-separated script commands (wait, click x y, type, key, show) and
 * returns the text they logged. Tests check that log, the static state of mainMenu and
 * PlayerPrefs, and use Game.Again where a rerun must see what the earlier run stored.
 */
using UnityEngine;
using Xunit;

public class MenuTests {

	[Fact]
	public void SplashLastsAboutTwelveSeconds () {
		Game.Start (8);
		// The switch falls between 11.9 and 12.1 seconds: at 11.9 the splash still shows, and 0.2
		// seconds more shows the logo.
		Assert.Contains ("texture splashTexture", Game.Run ("wait 11.9\nshow"));
		Assert.Contains ("texture gamelogo", Game.Run ("wait 0.2\nshow"));
	}

	[Fact]
	public void MusicPlaysOnFirstRunAndItsButtonChoiceLastsToTheNextRun () {
		Game.Start (0);
		Assert.Contains ("music bgMusic", Game.Run ("wait 0.1"));
		// The click at 80,300 toggles music; the stopped choice must hold after Again, so the
		// rerun starts silent and the same click turns music on and stores ON.
		Assert.Contains ("music stopped", Game.Run ("click 80 300"));
		Game.Again (0);
		Assert.DoesNotContain ("music", Game.Run ("wait 0.1"));
		Assert.Contains ("music bgMusic", Game.Run ("click 80 300"));
		Assert.Equal ("ON", PlayerPrefs.GetString ("MUSIC"));
	}

	[Fact]
	public void SoundBecomesOnAndItsButtonSilencesClicks () {
		Game.Start (0, "SOUND\tLOUD");
		Assert.Contains ("sound clickSound", Game.Run ("click 600 580\nclick 800 570"));
		// Clicking 600,580 opens the name screen and 800,570 returns to screen 0, so screen 1 is
		// reached only after the sound button is pressed.
		Assert.Equal (0, mainMenu.ScreenNo);
		Assert.DoesNotContain ("sound", Game.Run ("click 80 450\nclick 600 580"));
		Assert.Equal ("OFF", PlayerPrefs.GetString ("SOUND"));
		Assert.Equal (1, mainMenu.ScreenNo);
	}

	[Fact]
	public void NameScreenSetsTheNameAndGoesOnOrBack () {
		Game.Start (0);
		Game.Run ("click 600 580\ntype Ana\nclick 480 570");
		Assert.Equal ("Ana", mainMenu.playerName);
		Assert.Equal (2, mainMenu.ScreenNo);
		Game.Run ("click 630 700\nclick 800 570");
		Assert.Equal (0, mainMenu.ScreenNo);
	}

	[Fact]
	public void CountryFlagSetsTheCountryAndTheHighlightFollowsIt () {
		Game.Start (2);
		Game.Run ("click 600 520");
		Assert.Equal (7, mainMenu.playerSelectedCountry);
		Assert.Equal (7, PlayerPrefs.GetInt ("SELECTED"));
		Assert.Equal (3, mainMenu.ScreenNo);
		// After going back from screen 3 to 2, the highlight one frame later sits on the chosen
		// flag 7 at 523,445.
		Assert.Contains ("texture selectTexture 523,445,226,164", Game.Run ("click 630 700\nwait 0.02\nshow"));
		Assert.Equal (2, mainMenu.ScreenNo);
	}

	[Fact]
	public void OpponentsStayLockedUntilTheirPrefIsSet () {
		// Key 2 set to 1 unlocks only that opponent, so its flag at 523,255 has no lock, while a
		// click on the locked flag at 278,255 leaves the screen at 3.
		Game.Start (3, "2\t1");
		string screen = Game.Run ("click 380 300\nshow");
		Assert.Equal (3, mainMenu.ScreenNo);
		Assert.Contains ("texture lockTexture 278,255,226,164", screen);
		Assert.DoesNotContain ("texture lockTexture 523,255,226,164", screen);
		Game.Run ("click 600 300");
		Assert.Equal (2, mainMenu.opponentSelectedCountry);
		Assert.Equal (4, mainMenu.ScreenNo);
		Game.Again (3);
		Game.Run ("click 630 700");
		Assert.Equal (2, mainMenu.ScreenNo);
	}

	[Fact]
	public void VersusShowsBothFlagsThenLoadsTheMatch () {
		mainMenu.playerSelectedCountry = 3;
		mainMenu.opponentSelectedCountry = 5;
		Game.Start (4);
		// At 1.9 seconds both flags show and no scene is loaded; 0.2 seconds more loads it.
		string screen = Game.Run ("wait 1.9\nshow");
		Assert.Contains ("texture testTextue[3] 250,210,310,276", screen);
		Assert.Contains ("texture testTextue[5] 725,210,310,276", screen);
		Assert.DoesNotContain ("scene", screen);
		Assert.Contains ("scene Table tenis", Game.Run ("wait 0.2"));
	}

	[Fact]
	public void QuitPromptFromButtonOrEscapeQuitsOrGoesBack () {
		Game.Start (0);
		Game.Run ("key Escape");
		Assert.Equal (6, mainMenu.ScreenNo);
		// This pair ends back on the quit prompt; only the next pair logs quit, and nothing else.
		Game.Run ("click 770 480\nclick 1190 450");
		Assert.Equal (6, mainMenu.ScreenNo);
		Assert.Equal ("quit\n", Game.Run ("click 540 480\nclick 770 480"));
	}

	[Fact]
	public void OverlayClosesOnAClickAnywhere () {
		Game.Start (0);
		Game.Run ("click 1190 300");
		Assert.Equal (5, mainMenu.ScreenNo);
		Game.Run ("click 1270 790");
		Assert.Equal (0, mainMenu.ScreenNo);
	}

	[Fact]
	public void MoreGamesOpensTheStorePage () {
		Game.Start (0);
		Assert.Contains ("open https://play.google.com/store/apps/developer?id=", Game.Run ("click 600 700"));
	}

	[Fact]
	public void BannerIsRequestedInAwakeAndShownWhileChartboostCachesAndShows () {
		Assert.Contains ("ad CBBinding.init", Game.Start (0));
		Assert.NotNull (GoogleMobileAdsDemoScript.bannerView);
		// The music line is removed so the exact order of ad calls can be compared: init at start,
		// then cache, show, and the banner last.
		Assert.Equal ("ad CBBinding.init\nad CBBinding.cacheInterstitial\nad CBBinding.showInterstitial\nad BannerView.Show\n", Game.Run ("wait 0.1").Replace ("music bgMusic\n", ""));
	}

	[Fact]
	public void AndroidPluginIsFetchedWhenTheMenuStarts () {
		Game.Start (0);
		Game.Run ("wait 0.1");
		Assert.NotNull (Game.Find ("mainGui").GetComponent<mainMenu> ().jObject);
	}
}
