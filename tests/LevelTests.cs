using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
	[Fact]
	public void ARunSpawnsRowsAsThePlayerClimbsAndASecondRunSpawnsThemAgain()
	{
		Load("LEVEL4''");
		Frames(3);
		// Three frames after the load, the level has placed its first row of one to seven blocks
		// and the counter reads 1.
		Assert.Equal(1, MAIN.SUPERCOUNTER);
		Assert.InRange(Count<BxBLOCKMOV>() + Count<GxBLOCKMOV>(), 1, 7);
		// Lifting the player to 25 and the camera to 31, six apart, makes the level place two more
		// rows within three frames. The reload must bring the static counter back to 1.
		Scenes.Player.transform.position = new Vector3(0, 25, 0);
		Scenes.Main.transform.position = new Vector3(0, 31, -10);
		Frames(3);
		Assert.Equal(3, MAIN.SUPERCOUNTER);
		Load("LEVEL4''");
		Frames(3);
		Assert.Equal(1, MAIN.SUPERCOUNTER);
	}

	[Fact]
	public void EveryPlacedRowLeavesASlotFreeAndASpecialRowHoldsOneGreenBlock()
	{
		Load("LEVEL4''");
		Frames(1);
		bool special = false;
		// Each row is measured as the change in block counts across one Spawner call. 600 rows
		// give a special row with a green block many chances to come up.
		for (int row = 0; row < 600; row++)
		{
			int blocks = Count<BxBLOCKMOV>(), greens = Count<GxBLOCKMOV>();
			Scenes.Main.Spawner();
			blocks = Count<BxBLOCKMOV>() - blocks;
			greens = Count<GxBLOCKMOV>() - greens;
			// Seven lanes (x from -6 to 6, two apart) allow at most six plain blocks, leaving one
			// lane free. A row with its single green block may fill all seven.
			Assert.InRange(blocks + greens, 0, greens == 1 ? 7 : 6);
			Assert.InRange(greens, 0, 1);
			special |= greens == 1;
		}
		Assert.True(special);
	}

	[Fact]
	public void ARunSpeedsUpScoresThePlayersHeightAndScrollsTheBackgroundAndTheSpawner()
	{
		Load("LEVEL4''");
		Seconds(0.5f);
		// Half a second in, the hint's alpha is about halfway, between 0.45 and 0.55.
		Assert.InRange(Scenes.Hint.renderer.material.color.a, 0.45f, 0.55f);
		Seconds(0.5f);
		float speed = MAIN.SPEED;
		Assert.True(speed > 0);
		// The background's texture offset tracks elapsed time exactly at 0.125 per second, so it
		// is near 0.125 after about a second.
		Assert.Equal(Time.time * 0.125f, Scenes.Background.renderer.material.GetTextureOffset("_MainTex").y);
		Assert.InRange(Scenes.Main.SUPERSPAWNER.transform.position.y, 20, 22);
		Seconds(1);
		// One more second must more than double the speed read at one second.
		Assert.True(MAIN.SPEED > 2 * speed);
		// A player at height 7.6 must show a score of "8".
		Scenes.Player.transform.position = new Vector3(0, 7.6f, 0);
		Frames(1);
		Assert.Equal("8", Text(Scenes.Main.score));
		GameObject[] blocks = EngineHost.scene.Where(o => o.GetComponent<BxBLOCKMOV>() != null).ToArray();
		Assert.NotEmpty(blocks);
		// Every plain block carries one of the materials C1 to C11.
		Assert.All(blocks, b => Assert.Matches("^C([1-9]|1[01])$", b.renderer.material.name));
	}

	[Fact]
	public void LeftAndRightMoveThePlayerOneLaneWithItsSoundAndLeftIsHeldUntilItsFingerLifts()
	{
		Load("LEVEL4''");
		Touch hold = EngineHost.TouchOn(Scenes.Left.gameObject, 0, TouchPhase.Began);
		// A second finger that touches nothing shows that only finger 0 lifting releases the held
		// left move.
		Touch other = new Touch { fingerId = 1, phase = TouchPhase.Stationary };
		Frames(1, hold, other);
		// One lane is two units: the player goes from 0 to -2 here, and two right taps then bring
		// it to 2.
		Assert.Equal(-2, Scenes.Player.transform.position.x);
		Assert.True(Scenes.Player.audio.isPlaying);
		Assert.True(PLAYERLEFT.RUSHL);
		hold.phase = TouchPhase.Ended;
		Frames(1, hold, other);
		Assert.False(PLAYERLEFT.RUSHL);
		Tap(Scenes.Right);
		Tap(Scenes.Right);
		Assert.Equal(2, Scenes.Player.transform.position.x);
	}

	[Fact]
	public void AMoveStopsAtTheOuterLanesAndAtABoxBesideTheUpperOrLowerProbe()
	{
		Load("LEVEL4''");
		// At x = 6 and x = -6 the outer lanes stop any further move that way.
		Scenes.Player.transform.position = new Vector3(6, 0, 0);
		Tap(Scenes.Right);
		Assert.Equal(6, Scenes.Player.transform.position.x);
		Scenes.Player.transform.position = new Vector3(-6, 0, 0);
		Tap(Scenes.Left);
		Assert.Equal(-6, Scenes.Player.transform.position.x);
		// A box at (-4, 0.8) or (-4, -0.8) sits in the next lane beside the player's upper or
		// lower probe and blocks the move. Moved to -8, it lies on the other side and the move
		// goes through to -4.
		GameObject box = Box(-4, 0.8f);
		Tap(Scenes.Right);
		Assert.Equal(-6, Scenes.Player.transform.position.x);
		box.transform.position = new Vector3(-4, -0.8f, 0);
		Tap(Scenes.Right);
		Assert.Equal(-6, Scenes.Player.transform.position.x);
		box.transform.position = new Vector3(-8, 0, 0);
		Tap(Scenes.Right);
		Assert.Equal(-4, Scenes.Player.transform.position.x);
	}

	[Fact]
	public void UpLiftsThePlayerToJustUnderTheBoxAbove()
	{
		Load("LEVEL4''");
		// With a box centred at 5, the player rises to 4, checked to two decimals.
		Box(0, 5);
		Tap(Scenes.Up);
		Assert.Equal(4, Scenes.Player.transform.position.y, 2);
		Assert.True(Scenes.Player.audio.isPlaying);
	}

	[Fact]
	public void WithOneUnitOrLessFreeUpMovesByDistAndAtTheLimitNotAtAll()
	{
		Load("LEVEL4''");
		// A box at 1.95 leaves one unit or less free, so the player at 0 moves by exactly one
		// unit.
		Box(0, 1.95f);
		Tap(Scenes.Up);
		Assert.Equal(1, Scenes.Player.transform.position.y, 2);
		// At the LIMIT object's height, in lane 2, Up leaves the player where it is.
		Scenes.Player.transform.position = new Vector3(2, Scenes.Up.LIMIT.transform.position.y, 0);
		Tap(Scenes.Up);
		Assert.Equal(Scenes.Up.LIMIT.transform.position.y, Scenes.Player.transform.position.y, 2);
	}

	[Fact]
	public void HoldingLeftAndRightRushesThroughABlockThenReloadsForTwoSeconds()
	{
		Load("LEVEL4''");
		// The block is 1.6 above the player in its lane, so the rush reaches it within a few
		// frames.
		GameObject block = (GameObject)Object.Instantiate(Scenes.Main.BB1, new Vector3(0, 1.6f, 0), Quaternion.identity);
		// Fingers 0 and 1 press Left and Right in the same frame and then stay down; this double
		// hold is what starts a rush.
		Touch[] both = { EngineHost.TouchOn(Scenes.Left.gameObject, 0, TouchPhase.Began), EngineHost.TouchOn(Scenes.Right.gameObject, 1, TouchPhase.Began) };
		Frames(1, both);
		both[0].phase = both[1].phase = TouchPhase.Stationary;
		Frames(1, both);
		// The rush sets the speed to at least 50 and sets RUSHIN.
		Assert.True(MAIN.SPEED >= 50 && PLAYERLEFT.RUSHIN);
		Frames(3, both);
		// The rushed block is destroyed and a particles clone is spawned.
		Assert.DoesNotContain(block, EngineHost.scene);
		Assert.Contains(EngineHost.scene, o => o.name == "particles(Clone)");
		Seconds(0.15f);
		// 0.15 s later, the speed has dropped under 1 and the reload indicator is shown.
		Assert.True(MAIN.SPEED < 1);
		Assert.True(Scenes.RushLoad.activeSelf);

		// A second double press during the reload must not start another rush.
		both[0].phase = both[1].phase = TouchPhase.Began;
		Frames(1, both);
		both[0].phase = both[1].phase = TouchPhase.Stationary;
		Frames(1, both);
		Assert.True(MAIN.SPEED < 1);
		// Two seconds on, the reload is over: the indicator is hidden and RELOADED is set.
		Seconds(2);
		Assert.False(Scenes.RushLoad.activeSelf);
		Assert.True(Scenes.Left.RELOADED);
	}

	[Fact]
	public void ThePlayerHittingAGreenBlockCollectsASlowAndHidesIt()
	{
		Load("LEVEL4''");
		// The green block is 1.5 above the player; at speed 6 the two meet within ten frames.
		GameObject green = (GameObject)Object.Instantiate(Scenes.Main.GB1, new Vector3(0, 1.5f, 0), Quaternion.identity);
		MAIN.SPEED = 6;
		Frames(10);
		// Collecting the green block raises the saved slows count to 1.
		Assert.Equal(1, PlayerPrefs.GetInt("slows"));
		Assert.False(green.activeSelf);
		Assert.Contains(EngineHost.scene, o => o.name == "particles(Clone)");
	}

	[Fact]
	public void SlowsPlaysItsIntroAndAtSpeed4TakesASlowToLowerTheSpeedByOne()
	{
		MakeCamera();
		SLOWS slows = SlowsButton();
		PlayerPrefs.SetInt("slows", 2);
		MAIN.SPEED = 5;
		// After one frame the text shows the two saved slows, but the intro clip has not started
		// yet; it starts within 0.1 s.
		Frames(1);
		Assert.Equal("2", Text(slows));
		Assert.False(slows.animation.IsPlaying("intro"));
		Seconds(0.1f);
		Assert.True(slows.animation.IsPlaying("intro"));
		Tap(slows);
		// At speed 5 a tap takes one slow and lowers the speed by one.
		Assert.Equal(4, MAIN.SPEED);
		Assert.Equal("1", Text(slows));
		Assert.True(slows.audio.isPlaying);
	}

	[Fact]
	public void SlowsBelowSpeed4OrWithNoneLeftChangesNothing()
	{
		MakeCamera();
		SLOWS slows = SlowsButton();
		PlayerPrefs.SetInt("slows", 2);
		// 3.9 is just below the threshold of 4, so the tap changes nothing. With no slows left,
		// even speed 6 stays.
		MAIN.SPEED = 3.9f;
		Tap(slows);
		Assert.Equal(3.9f, MAIN.SPEED);
		Assert.Equal(2, PlayerPrefs.GetInt("slows"));
		PlayerPrefs.SetInt("slows", 0);
		MAIN.SPEED = 6;
		Tap(slows);
		Assert.Equal(6, MAIN.SPEED);
		Assert.Equal(0, PlayerPrefs.GetInt("slows"));
	}

	/// <summary>
	/// Builds a SLOWS button with a text and an animation whose default clip is named intro, as the
	/// slows facts read them.
	/// </summary>
	SLOWS SlowsButton()
	{
		SLOWS slows = Button<SLOWS>("slows");
		slows.gameObject.AddComponent<TextMesh>();
		slows.gameObject.AddComponent<Animation>().clip = new AnimationClip { name = "intro" };
		return slows;
	}

	[Fact]
	public void PauseStopsTimeUntilTappedAgainAndTheMenuButtonRestoresItOnTheWayOut()
	{
		MakeCamera();
		PAUSE pause = Wire(Button<PAUSE>("pause"));
		pause.pausedgui.SetActive(false);
		MENUBTTN menu = Wire(Button<MENUBTTN>("menu"));
		// The banner is kept across loads, so only the menu button's own handling can remove it by
		// the time MENU is loaded.
		Object.DontDestroyOnLoad(menu.BANNER);
		Tap(pause);
		float time = Time.time;
		// With the time scale at 0, five frames leave Time.time unchanged.
		Frames(5);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(time, Time.time);
		Assert.True(pause.pausedgui.activeSelf);
		Tap(pause);
		Assert.Equal(1, Time.timeScale);
		Assert.False(pause.pausedgui.activeSelf);

		// Pausing again before the menu tap checks that leaving for the menu sets the time scale
		// back to 1 and clears the death flag.
		Tap(pause);
		PLAYERMOVE.dead = true;
		Tap(menu);
		Assert.Equal("MENU", Application.loadedLevelName);
		Assert.Equal(1, Time.timeScale);
		Assert.False(PLAYERMOVE.dead);
		Assert.DoesNotContain(menu.BANNER, EngineHost.scene);
	}

	[Fact]
	public void APlayerStoppedUnderABlockIsLeftBehindDiesAndABeatenBestAndTheTotalAreSavedAndReported()
	{
		// Signing in lets both reports be recorded; the total starts at 100.
		Social.localUser.Authenticate(null);
		PlayerPrefs.SetInt("totalScore", 100);
		Load("LEVEL4''");
		SCOREOUT score = Make<SCOREOUT>("score out");
		SLOWS slows = SlowsButton();
		SPEEDOUT speed = Wire(Make<SPEEDOUT>("speed", typeof(Animation)));
		// Die leaves the player stopped between 40.1 and 40.5, just under the block at 41.6. That
		// gives a score of 40, which beats the unsaved best and makes a total of 100 + 40 = 140.
		GameObject block = Die();
		Assert.False(Scenes.Player.activeSelf);
		Assert.InRange(Scenes.Player.transform.position.y, 40.1f, 40.5f);
		Assert.Equal(0, MAIN.SPEED);
		Assert.Equal(40, PlayerPrefs.GetInt("score"));
		Assert.Equal(140, PlayerPrefs.GetInt("totalScore"));
		Assert.Equal(new[] { "Score 40", "OverallScore 140" }, EngineHost.scores.Select(r => r.Key + " " + (int)r.Value));
		// One frame after death, the block slides 0.8 right, the score panel 0.3 right and the
		// slows button 0.3 left, and the speed panel plays its out clip.
		float x = block.transform.position.x, right = score.transform.position.x, left = slows.transform.position.x;
		Frames(1);
		Assert.Equal(x + 0.8f, block.transform.position.x, 3);
		Assert.Equal(right + 0.3f, score.transform.position.x, 3);
		Assert.Equal(left - 0.3f, slows.transform.position.x, 3);
		Assert.True(speed.animation.IsPlaying("SPEEDGUIOUT"));
		// Within 15 more frames the block is hidden, and a second later the game is back at the
		// menu.
		Frames(15);
		Assert.False(block.activeSelf);
		Seconds(1);
		Assert.Equal("MENU", Application.loadedLevelName);
	}

	[Fact]
	public void ARunThatDoesNotBeatTheBestOnlyAddsToTheTotal()
	{
		Social.localUser.Authenticate(null);
		// A saved best of 100 beats the run's 40, so only the total is saved (0 + 40) and
		// reported.
		PlayerPrefs.SetInt("score", 100);
		Load("LEVEL4''");
		Die();
		Assert.Equal(100, PlayerPrefs.GetInt("score"));
		Assert.Equal(40, PlayerPrefs.GetInt("totalScore"));
		Assert.Equal("OverallScore", EngineHost.scores.Single().Key);
	}

	[Fact]
	public void OnDeathASignedInPlayerGetsEachScoreAndTotalAchievementReachedOnce()
	{
		Social.localUser.Authenticate(null);
		Make<GameAchievements>("achievements");
		// A score of 1500 and a total of 12000 reach every listed threshold. Nothing is reported
		// before death; three frames after it, each threshold is reported once, score ones first.
		MAIN.scorecounter = 1500;
		PlayerPrefs.SetInt("totalScore", 12000);
		Frames(1);
		Assert.Empty(EngineHost.progress);
		PLAYERMOVE.dead = true;
		Frames(3);
		Assert.Equal(new[] { "S100", "S500", "S1000", "S1500", "O1000", "O5000", "O10000" }, EngineHost.progress.Select(p => p.Key));
	}

	[Fact]
	public void ReplayHidesTheEndTextsPlaysTheOutClipsAndReloadsTheLevelAfterTheReplayClip()
	{
		Load("LEVEL4''");
		MAIN first = Scenes.Main;
		// The replay button's fields are Wire placeholders, each with a 0.5 s clip.
		REPLAY replay = Wire(Button<REPLAY>("replay"));
		PLAYERMOVE.dead = true;
		Tap(replay);
		Assert.False(replay.TXTAGAIN.activeSelf || replay.TXTHOME.activeSelf || replay.TXTBESTSCORE.activeSelf || replay.TXTHIGHSCORE.activeSelf || replay.TXTSCORE.activeSelf);
		Assert.True(replay.BTTNSCORE.animation.IsPlaying("BTTSCOREOUT") && replay.BTTNREPLAY.animation.IsPlaying("BTTNREPLAYOUT"));
		// After the replay clip the level is reloaded, shown by a new MAIN instance, and death is
		// cleared.
		Seconds(0.5f);
		Assert.False(PLAYERMOVE.dead);
		Assert.Equal("LEVEL4''", Application.loadedLevelName);
		Assert.NotSame(first, Scenes.Main);
	}

	[Fact]
	public void HomeClearsDeathAndLoadsTheMenuOfItsScreenSize()
	{
		MakeCamera();
		HOME small = Button<HOME>("home 3.5");
		// threeinch leads to MENU3.5'' and ipad to MENUiPad.
		small.threeinch = true;
		PLAYERMOVE.dead = true;
		Tap(small);
		Assert.False(PLAYERMOVE.dead);
		Assert.Equal("MENU3.5''", Application.loadedLevelName);
		MakeCamera();
		HOME large = Button<HOME>("home iPad");
		large.ipad = true;
		Tap(large);
		Assert.Equal("MENUiPad", Application.loadedLevelName);
	}

	/// <summary>Puts a block just above the player at height 40 and runs until the camera has left
	/// the stopped player behind.</summary>
	static GameObject Die()
	{
		// The camera stays six units above the player, as in the spawning fact. The block 1.6
		// above stops the player, and at speed 20 the camera leaves it behind within at most 120
		// frames.
		Scenes.Player.transform.position = new Vector3(0, 40, 0);
		Scenes.Main.transform.position = new Vector3(0, 46, -10);
		GameObject block = (GameObject)Object.Instantiate(Scenes.Main.BB1, new Vector3(0, 41.6f, 0), Quaternion.identity);
		MAIN.SPEED = 20;
		for (int frame = 0; frame < 120 && !PLAYERMOVE.dead; frame++) Frames(1);
		Assert.True(PLAYERMOVE.dead);
		// One more frame lets the death's effects run before the caller checks them.
		Frames(1);
		return block;
	}
}
