/*
 * Drives whole matches through Game, which feeds typed commands to Program's reader and returns
 * what was printed, then checks the printed screen lines and sounds, object transforms and the
 * scripts' static fields. A wait turns seconds into frames at 60 a second, rounded, so wait 0.05
 * is three frames and wait 3.1 is 186. Click and move each run one frame, with y counted from the
 * top of the 800-pixel screen. Static fields outlive scene loads, so tests set them directly
 * before or between runs to reach a score or a service turn.
 */
using UnityEngine;
using Xunit;

public class MatchTests {
	/// <summary>
	/// Looked up again on every use, since each scene load makes new objects and a transform kept
	/// from before a reload would belong to the old scene.
	/// </summary>
	static Transform Ball { get { return Game.Find ("ball").transform; } }
	static Transform Racket { get { return Game.Find ("Racket1").transform; } }
	static Vector3 Velocity { get { return Game.Find ("ball").GetComponent<Rigidbody> ().velocity; } }

	[Fact]
	public void IntroHandsOverAtOnceAndTheScoreBarShowsBothSides () {
		// Game.Again does not reset these statics, so they reach the match's score bar;
		// GameTexture[3] and [2] are the placeholders Program.Add names by array index.
		mainMenu.playerName = "Ana";
		mainMenu.playerSelectedCountry = 3;
		mainMenu.opponentSelectedCountry = 2;
		string screen = Game.Match ("show");
		Assert.Contains ("object Main Camera position (0.00, 9.00, -2.78) rotation (18.11, 0.00, 0.00)", screen);
		Assert.DoesNotContain ("object tableDummy", screen);
		Assert.Contains ("object tableOriginal", screen);
		Assert.Contains ("object Racket2", screen);
		Assert.True (Game.Find ("ball").GetComponent<hit> ().enabled);
		Assert.False (Game.Find ("Main Camera").GetComponent<SplineInterpolator> ().enabled);
		Assert.Contains ("texture flickToShoot", screen);
		Assert.Contains ("label \"Ana \" 250,120,250,250\nlabel \"ANDREAS\" 730,120,450,250\nlabel \"0 -\" 520,120,250,250\nlabel \"0\" 630,120,250,250\n"
			+ "texture GameTexture[3] 130,101,104,104\ntexture GameTexture[2] 1040,101,104,104", screen);
		// GUI.screen is cleared every frame, so show lists only the drawing of the last of these
		// 300 frames.
		Assert.DoesNotContain ("flickToShoot", Game.Run ("wait 5\nshow"));
	}

	[Fact]
	public void RacketFollowsThePointerOnlyAfterTheFirstClick () {
		Game.Match ("move 1000 300");
		// Assert.Equal on Vector3 goes through its Equals, which allows a squared distance under
		// 1e-10, so small float errors in the scripts still pass.
		Assert.Equal (new Vector3 (-2.7f, 5.4f, 2.6f), Racket.position);
		Assert.Equal (50, Racket.eulerAngles.z);
		Game.Run (Game.Serve + "\nmove 1000 300");
		Assert.True (Racket.position.x > 2);
		Assert.Equal (2.6f, Racket.position.z);
		// For example x = 2.7 rounds to 3 and expects -30; Mathf.Round sends halves to the even
		// number.
		Assert.Equal (-10 * Mathf.Round (Racket.position.x), Racket.eulerAngles.z);
	}

	[Fact]
	public void UpwardSwipeServes () {
		Game.Match (Game.Serve);
		Assert.False (Game.Find ("ballAbove").activeSelf);
		Assert.Equal (new Vector3 (4, 0.2f, 6), Velocity);
	}

	/// <summary>
	/// Command y grows downward, so 500 and 589 are above 600: 590 is exactly ten pixels up and
	/// does not serve, 589 is eleven and does. The last case waits 186 frames between press and
	/// move.
	/// </summary>
	[Theory]
	[InlineData ("click 640 600\nmove 640 600", false)]
	[InlineData ("click 640 500\nmove 640 600", false)]
	[InlineData ("click 640 600\nmove 640 590", false)]
	[InlineData ("click 640 600\nmove 640 589", true)]
	[InlineData ("click 640 600\nwait 3.1\nmove 640 500", false)]
	public void SwipeServesOnlyUpwardsByMoreThanTenPixelsWithinThreeSeconds (string swipe, bool serves) {
		// As in Game.Serve, three frames follow the swipe before hit.gamePlay is read.
		Game.Match (swipe + "\nwait 0.05");
		Assert.Equal (serves, hit.gamePlay);
	}

	[Fact]
	public void TableBouncesAreCountedAndAllowDirectionOnlyNearTheNet () {
		// Each collide runs one frame sending OnCollisionEnter and OnTriggerEnter to the live
		// scripts on the named object; Game.Again set balltipsCount to 777, so the expected 1 must
		// come from the match itself.
		Assert.Contains ("sound ground", Game.Match (Game.Serve + "\ncollide tableOriginal"));
		Assert.True (RacketMomentController.move_Racket_After_service);
		Assert.Equal (1, collisionDetectionGround.balltipsCount);
		// Two more bounces 36 frames apart, then a return from Racket2 and a bounce six frames
		// later, make the count 1 + 2 + 1 = 4.
		Game.Run ("collide tableOriginal\nwait 0.6\ncollide tableOriginal");
		Assert.True (Ball.position.z > 6.8f);
		Assert.False (hit.takeDirection);
		Game.Run ("collide Racket2\nwait 0.1\ncollide tableOriginal");
		Assert.True (hit.takeDirection);
		Assert.Equal (4, collisionDetectionGround.balltipsCount);
	}

	[Fact]
	public void RacketsReturnTheBallInTurnAndTheSwipeSteersAndSpinsIt () {
		string printed = Game.Match (Game.Serve + "\ncollide tableOriginal\ncollide tableOriginal\ncollide Racket2");
		Assert.Contains ("sound Bat2", printed);
		Assert.Equal (new Vector3 (0, 2, -12), Velocity);
		Assert.Contains ("sound Bat1", Game.Run ("collide tableOriginal\nmove 1100 300\ncollide Racket1"));
		Assert.Equal (new Vector3 (9.2f, 2, 12), Velocity);
		float batX = Game.Find ("ball").GetComponent<hit> ().batPosition.x;
		Assert.True (batX >= 2);
		// Each wait 0.05 is three frames: the x velocity holds through the first three and has
		// changed by -0.8 times the bat's x after six, checked to three decimals.
		Game.Run ("wait 0.05");
		Assert.Equal (9.2f, Velocity.x);
		Game.Run ("wait 0.05");
		Assert.Equal (9.2f - 0.8f * batX, Velocity.x, 3);
		Assert.DoesNotContain ("sound Bat1", Game.Run ("collide Racket1"));
	}

	[Fact]
	public void NetFoulStopsTheBallTurnsTheServiceAndScoresForTheOtherSide () {
		Assert.Contains ("sound BooSound", Game.Match (Game.Serve + "\ncollide net"));
		Assert.Equal (Vector3.zero, Velocity);
		Assert.Equal (2, hit.service);
		Assert.Contains ("texture illegalTexture", Game.Run ("show"));
		// After 174 frames the score is still 0 and 12 frames later it is 1, so the point lands
		// about three seconds after the net; 60 more frames clear Justonce and put ball and racket
		// back.
		Game.Run ("wait 2.9");
		Assert.Equal (0, cameraScript.batSecondScore);
		Game.Run ("wait 0.2");
		Assert.Equal (1, cameraScript.batSecondScore);
		Assert.True (hit.Justonce);
		Game.Run ("wait 1");
		Assert.False (hit.Justonce);
		// Same y and z as the ball's starting place in Program.TableTenis, with a different x.
		Assert.Equal (new Vector3 (2.605378f, 5.58442f, 3.433305f), Ball.position);
		Assert.Equal (new Vector3 (2.7f, 5.4f, 2.6f), Racket.position);
	}

	[Fact]
	public void NetFoulAfterTheFarRacketScoresForThePlayerWithACheer () {
		Assert.Contains ("sound CheekSound", Game.Match (Game.Serve + "\ncollide Racket2\ncollide net\nwait 3.1"));
		Assert.Equal (1, cameraScript.batOneScore);
		Assert.Equal (0, cameraScript.batSecondScore);
	}

	[Fact]
	public void FloorFoulScoresForTheSecondBatTwoSecondsLater () {
		// 114 frames and then 12 more: the floor foul scores between about 1.9 and 2.1 seconds
		// after it.
		Assert.Contains ("sound foulSound", Game.Match (Game.Serve + "\ncollide floor\nwait 1.9"));
		Assert.Equal (0, cameraScript.batSecondScore);
		Game.Run ("wait 0.2");
		Assert.Equal (1, cameraScript.batSecondScore);
		Assert.Equal (2, hit.service);
		Assert.False (hit.Justonce);
		Assert.Equal (2.605378f, Ball.position.x);
		// A fresh run on a new prefs file; hit.service is then set directly to try the far end's
		// floor foul.
		Game.Match (Game.Serve);
		hit.service = 2;
		Game.Run ("collide floor\nwait 3.1");
		Assert.True (Ball.position.z < 8);
	}

	[Fact]
	public void ServicesThreeAndFourComeFromTheFarEndWithoutASwipe () {
		Game.Match (Game.Serve);
		hit.service = 2;
		// 246 frames after each net foul the service turn has moved on by one.
		Game.Run ("collide net\nwait 4.1");
		Assert.Equal (3, hit.service);
		Assert.True (hit.gamePlay);
		Assert.Equal (new Vector3 (4, -0.6f, -6), Velocity);
		Game.Run ("collide net\nwait 4.1");
		Assert.Equal (4, hit.service);
		Assert.Equal (new Vector3 (-4, -0.6f, -6), Velocity);
		Assert.True (Ball.position.z < 13);
	}

	[Theory]
	[InlineData ("net")]
	[InlineData ("floor")]
	public void ServiceTurnsFromFourBackToOne (string foul) {
		Game.Match (Game.Serve);
		hit.service = 4;
		Game.Run ("collide " + foul + "\nwait 4.1");
		Assert.Equal (1, hit.service);
		Assert.False (hit.gamePlay);
		Assert.Equal (new Vector3 (-2.7f, 5.4f, 2.6f), Racket.position);
	}

	[Fact]
	public void CameraEasesTowardTheTargetThatTheBounceCountPicks () {
		Game.Match (Game.Serve + "\ncollide tableOriginal\ncollide tableOriginal");
		Transform camera = Game.Find ("Main Camera").transform;
		// One frame after the bounces the camera has moved 4/60 in z from -2.78, that is 4 units a
		// second; 120 frames later it sits at -1.78, and a third bounce sends it back.
		Assert.Equal (-2.78f + 4f / 60, camera.position.z, 3);
		Game.Run ("wait 2");
		Assert.Equal (-1.78f, camera.position.z, 2);
		Game.Run ("collide tableOriginal\nwait 2");
		Assert.Equal (-2.78f, camera.position.z, 2);
	}

	[Fact]
	public void PauseShowsAnAdStopsTimeAndOffersResumeRestartAndMenu () {
		// The pointer's y is flipped twice, by Program.Point and by GUI.Button, so button
		// rectangles are hit in top-left pixels as typed.
		Assert.Contains ("ad HZInterstitialAd.show", Game.Match (Game.Serve + "\nclick 120 690"));
		Vector3 at = Ball.position;
		Game.Run ("wait 1");
		// A rigidbody moves by velocity times deltaTime, and deltaTime is timeScale / 60, so an
		// unchanged position over 60 frames shows the pause held the ball.
		Assert.Equal (at, Ball.position);
		Game.Run ("click 960 380\nwait 0.1");
		Assert.NotEqual (at, Ball.position);
		Assert.Contains ("scene Table tenis", Game.Run ("click 120 690\nclick 620 380"));
		// The six frames before the next pause let the reloaded scene's scripts get Start, which
		// the player loop sends only on the frame after a load.
		Assert.Contains ("scene mainGui", Game.Run ("wait 0.1\nclick 120 690\nclick 290 380"));
		Assert.Equal (0, mainMenu.ScreenNo);
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void WinAtElevenAndItsNextReplayAndMenuButtons () {
		mainMenu.opponentSelectedCountry = 2;
		Game.Match ("");
		// The score is set directly; wait 0.02 is 1.2 frames, rounded to one, which is enough for
		// the win screen, its sound and the interstitial.
		cameraScript.batOneScore = 11;
		string printed = Game.Run ("wait 0.02\nshow");
		Assert.Contains ("sound WinSound\nad InterstitialAd.Show", printed);
		Assert.Contains ("texture gameWinTexture", printed);
		Assert.Contains ("scene Table tenis", Game.Run ("click 930 680"));
		// PlayerPrefs reads its in-memory values here, which SetString also writes to the run's
		// temporary prefs file.
		Assert.Equal (1, PlayerPrefs.GetInt ("3"));
		Assert.Equal (3, mainMenu.opponentSelectedCountry);
		mainMenu.opponentSelectedCountry = 9;
		Game.Run ("wait 0.1");
		cameraScript.batOneScore = 11;
		Game.Run ("wait 0.02\nclick 930 680\nwait 0.1");
		Assert.Equal (9, mainMenu.opponentSelectedCountry);
		Game.Run ("wait 0.1");
		cameraScript.batOneScore = 11;
		Assert.Contains ("scene Table tenis", Game.Run ("wait 0.02\nclick 620 680"));
		Game.Run ("wait 0.1");
		cameraScript.batOneScore = 11;
		Assert.Contains ("scene mainGui", Game.Run ("wait 0.02\nclick 290 680"));
		// 132 frames with no scene line show that nothing loads after the menu.
		Assert.DoesNotContain ("scene", Game.Run ("wait 2.2"));
		Assert.Equal (0, mainMenu.ScreenNo);
	}

	[Fact]
	public void LoseAtElevenAndItsReplayAndMenuButtons () {
		Game.Match ("");
		cameraScript.batSecondScore = 11;
		string printed = Game.Run ("wait 0.02\nshow");
		Assert.Contains ("sound lose\nad InterstitialAd.Show", printed);
		Assert.Contains ("texture gameloseTexture", printed);
		Assert.Contains ("scene Table tenis", Game.Run ("click 800 480"));
		Game.Run ("wait 0.1");
		cameraScript.batSecondScore = 11;
		Assert.Contains ("scene mainGui", Game.Run ("wait 0.02\nclick 450 480"));
		Assert.Equal (3, mainMenu.ScreenNo);
	}

	[Fact]
	public void EscapeReloadsTheMatch () {
		Game.Match (Game.Serve);
		// The key holds for one frame only; the player loop clears it after OnGUI and loads a
		// requested scene at the end of that frame.
		Assert.Contains ("scene Table tenis", Game.Run ("key Escape"));
		// Six frames let the new match's scripts start before gamePlay is read.
		Game.Run ("wait 0.1");
		Assert.False (hit.gamePlay);
	}
}
