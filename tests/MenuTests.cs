using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void ScoreShowsTheBestScoreReportedWhenSignedInOrTheTotalAndTheIndicatorTheSlows()
	{
		// The best and total are saved before the objects exist, and the slows count only after;
		// one frame still shows the count as 4.
		PlayerPrefs.SetInt("score", 57);
		PlayerPrefs.SetInt("totalScore", 300);
		Social.localUser.Authenticate(null);
		SCORE best = Make<SCORE>("best", typeof(TextMesh));
		SCORE total = Make<SCORE>("total", typeof(TextMesh));
		// Overall switches this SCORE to the total, shown with a "total: " prefix.
		total.Overall = true;
		SlowsIndicator slows = Make<SlowsIndicator>("slows", typeof(TextMesh));
		PlayerPrefs.SetInt("slows", 4);
		Frames(1);
		Assert.Equal("4", Text(slows));
		Assert.Equal("57", Text(best));
		Assert.Equal("total: 300", Text(total));
		Assert.Equal(57, EngineHost.scores.Single(s => s.Key == "Score").Value);
	}

	[Fact]
	public void MuteSwitchesTheSoundOffAndOnWhenTappedAndATapBesideItDoesNothing()
	{
		MakeCamera();
		Mute mute = Button<Mute>("mute");
		mute.gameObject.AddComponent<TextMesh>();
		// Screen point (600, 100) casts a ray at about x 2.5, y -4.1 in the camera's view, far
		// from the mute button at (-2, 4), so the text stays unset.
		Frames(1, new Touch { position = new Vector2(600, 100), phase = TouchPhase.Began });
		Assert.Null(Text(mute));
		// Each tap toggles both the text and the listener volume between 0 and 1.
		Tap(mute);
		Assert.Equal("sound:off", Text(mute));
		Assert.Equal(0, AudioListener.volume);
		Tap(mute);
		Assert.Equal("sound:on", Text(mute));
		Assert.Equal(1, AudioListener.volume);
	}

	[Fact]
	public void TheLandingFadesTheLogoSignsInAndMovesOnToTheMenuKeepingTheMusic()
	{
		Load("LANDING");
		// Half a second in, the logo's alpha is about halfway, the player is signed in and the
		// landing is still loaded; 0.6 s later the menu is loaded.
		Seconds(0.5f);
		Assert.InRange(Scenes.Logo.renderer.material.color.a, 0.45f, 0.55f);
		Assert.True(Social.localUser.authenticated);
		Assert.Equal("LANDING", Application.loadedLevelName);
		Seconds(0.6f);
		Assert.Equal("MENU4''", Application.loadedLevelName);
		// The music object survives the load, and one frame later its DontDestroyOnLoad component
		// is disabled.
		Assert.Same(Scenes.Music, GameObject.FindGameObjectWithTag("Music"));
		Frames(1);
		Assert.False(Scenes.Music.GetComponent<DontDestroyOnLoad>().enabled);
	}

	[Fact]
	public void AFirstStartWithNoMusicSwitchesMusic2OnAndShowsOnlyTheWelcomeScreen()
	{
		Load("MENU4''");
		Frames(1);
		aspect4 menu = Scenes.Menu;
		// 0.5625 is 9/16, the aspect set for this screen size.
		Assert.Equal(0.5625f, menu.camera.aspect);
		Assert.True(menu.Music2.activeSelf);
		Assert.True(menu.WelcomeSreen.activeSelf);
		// With no tutorial flag saved, only the welcome screen shows; the menu items and their
		// renderers are hidden.
		foreach (GameObject item in new[] { menu.title, menu.play, menu.score, menu.moreGames, menu.LEAD, menu.Info }) Assert.False(item.activeSelf);
		Assert.False(menu.LEAD.renderer.enabled || menu.Info.renderer.enabled || menu.moreGames.renderer.enabled);
	}

	[Fact]
	public void APlayingMusicObjectStaysAStoppedOneIsReplacedAndALaterStartShowsTheMenu()
	{
		// A TutorialDone of 2 skips the welcome screen.
		PlayerPrefs.SetInt("TutorialDone", 2);
		GameObject music = new GameObject("music") { tag = "Music" };
		music.AddComponent<AudioSource>().Play();
		// A playing music object carried into the menu is kept, and Music2 stays off.
		Object.DontDestroyOnLoad(music);
		Load("MENU4''");
		Frames(1);
		Assert.Same(music, GameObject.FindGameObjectWithTag("Music"));
		Assert.False(Scenes.Menu.Music2.activeSelf);
		Assert.False(Scenes.Menu.WelcomeSreen.activeSelf);
		Assert.True(Scenes.Menu.play.activeSelf && Scenes.Menu.LEAD.renderer.enabled);

		GameObject stopped = new GameObject("stopped music") { tag = "Music" };
		stopped.AddComponent<AudioSource>();
		Object.DontDestroyOnLoad(stopped);
		// Destroying the playing object leaves only a stopped one, which the menu removes and
		// replaces by switching Music2 on.
		Object.Destroy(music);
		Load("MENU4''");
		Frames(1);
		Assert.True(Scenes.Menu.Music2.activeSelf);
		Assert.DoesNotContain(stopped, EngineHost.scene);
	}

	[Fact]
	public void TheOtherScreenSizesSetTheirAspectAndHideTheAchievementsButtonUntilTheWelcomeCloses()
	{
		aspect35 small = Wire(Make<aspect35>("camera 3.5", typeof(Camera)));
		aspectiPad large = Wire(Make<aspectiPad>("camera iPad", typeof(Camera)));
		Frames(1);
		// 2/3 and 3/4 are the aspects of the 3.5-inch and iPad screens.
		Assert.Equal(2f / 3f, small.camera.aspect);
		Assert.Equal(0.75f, large.camera.aspect);
		Assert.False(small.ACH.activeSelf || large.ACH.activeSelf || small.play.activeSelf || large.play.activeSelf);
		Assert.True(small.WelcomeSreen.activeSelf && large.WelcomeSreen.activeSelf);

		MakeCamera();
		WelcomeScreenClose close = Button<WelcomeScreenClose>("welcome close");
		// The close button shares the 3.5-inch menu's ACH object, which it shows 0.28 s after the
		// tap.
		close.ACH = small.ACH;
		Tap(Wire(close));
		Seconds(0.28f);
		Assert.True(small.ACH.activeSelf);
	}

	[Fact]
	public void TheWelcomeScreenMovesByItsStepAndItsCloseBringsTheMenuBackAfterTheClip()
	{
		Load("MENU4''");
		Frames(1);
		WelcomeScreenMove next = Wire(Button<WelcomeScreenMove>("next"));
		// From the placeholder's local x of 0, a step of -8 lands at -8.
		next.incremento = -8;
		Tap(next);
		Assert.Equal(-8, next.Objeto.transform.localPosition.x);

		Tap(Scenes.Close);
		Assert.True(Scenes.Close.MiddleLineObj.animation.IsPlaying("MiddleOut"));
		Assert.False(Scenes.Menu.play.activeSelf);
		// After the MiddleOut clip, the menu items are back and TutorialDone is saved as 2.
		Seconds(0.28f);
		aspect4 menu = Scenes.Menu;
		foreach (GameObject item in new[] { menu.title, menu.play, menu.score, menu.moreGames, menu.LEAD, menu.Info }) Assert.True(item.activeSelf);
		Assert.True(menu.LEAD.renderer.enabled && menu.Info.renderer.enabled && menu.moreGames.renderer.enabled);
		Assert.Equal(2, PlayerPrefs.GetInt("TutorialDone"));
		Assert.False(menu.WelcomeSreen.activeSelf);
	}

	[Fact]
	public void PlayPlaysItsSoundAndLoadsTheLevel()
	{
		PlayerPrefs.SetInt("TutorialDone", 2);
		Load("MENU4''");
		Frames(1);
		Tap(Scenes.Play);
		Assert.True(Scenes.Play.audio.isPlaying);
		Assert.Equal("LEVEL4''", Application.loadedLevelName);
	}

	[Fact]
	public void HowToPlayOpensAfterTheMiddleLineAndClosesBackToTheMenu()
	{
		MakeCamera();
		INFO info = Wire(Button<INFO>("info"));
		HowToPlayScript howTo = Wire(Button<HowToPlayScript>("how to play"));
		// Info and how-to-play share title and play, so closing how-to-play must bring back what
		// Info hid.
		info.HowToPlay = howTo.gameObject;
		howTo.gameObject.SetActive(false);
		howTo.title = info.title;
		howTo.play = info.play;
		howTo.Info = info.gameObject;
		Tap(info);
		Assert.False(info.title.activeSelf || info.play.activeSelf || info.LEAD.activeSelf || info.renderer.enabled);
		Assert.True(info.MiddleLineObj.animation.IsPlaying("MiddleIn"));
		// 0.3 s after the tap, the two panels have swapped.
		Seconds(0.3f);
		Assert.True(howTo.gameObject.activeSelf);
		Assert.False(info.gameObject.activeSelf);

		Tap(howTo);
		Assert.True(howTo.MiddleLineObj.animation.IsPlaying("MiddleOut"));
		Seconds(0.28f);
		Assert.True(info.title.activeSelf && info.play.activeSelf && howTo.LEAD.activeSelf && info.gameObject.activeSelf && info.renderer.enabled);
		Assert.False(howTo.gameObject.activeSelf);
	}

	[Fact]
	public void MoreGamesOpensItsPanelItsCloseRestoresTheMenuAndLinksOpenTheirAddresses()
	{
		MakeCamera();
		MoreGames more = Wire(Button<MoreGames>("more games"));
		MoreGamesScript close = Wire(Button<MoreGamesScript>("more games close"));
		// The panel's close shares title and info with the button, so closing it restores what
		// opening hid.
		more.bd = close.gameObject;
		close.gameObject.SetActive(false);
		close.title = more.title;
		close.info = more.info;
		close.MoreGamesGUI = more.gameObject;
		Link link = Button<Link>("link");
		link.link = "https://example.org/games";
		DashingDotsGAME store = Button<DashingDotsGAME>("store page");
		Tap(more);
		Assert.False(more.title.activeSelf || more.info.activeSelf || more.renderer.enabled);
		Seconds(0.3f);
		Assert.True(close.gameObject.activeSelf);
		Assert.False(more.gameObject.activeSelf);

		Tap(close);
		Seconds(0.28f);
		Assert.True(more.title.activeSelf && more.info.activeSelf && more.gameObject.activeSelf && more.renderer.enabled);
		Assert.False(close.gameObject.activeSelf);
		// Link opens its own address; the store button opens a Play Store page.
		Tap(link);
		Assert.Equal("https://example.org/games", EngineHost.openedURL);
		Tap(store);
		Assert.StartsWith("https://play.google.com/store/apps/details?id=", EngineHost.openedURL);
	}

	[Fact]
	public void OptionsOpensItsWindowAndTheThemeBannerSwapsItForTheThemesWindow()
	{
		MakeCamera();
		Options options = Wire(Button<Options>("options"));
		options.OptionsWindow.SetActive(false);
		MainThemeBanner themes = Button<MainThemeBanner>("themes");
		// The theme banner shares the options window and hides it when it shows the themes window.
		themes.OptionsWindow = options.OptionsWindow;
		themes.ThemesWindow = new GameObject("themes window");
		themes.ThemesWindow.SetActive(false);
		Tap(options);
		Assert.False(options.title.activeSelf || options.HowTo.activeSelf || options.renderer.enabled);
		Seconds(0.3f);
		Assert.True(options.OptionsWindow.activeSelf);
		Assert.False(options.gameObject.activeSelf);
		Tap(themes);
		Assert.True(themes.ThemesWindow.activeSelf);
		Assert.False(options.OptionsWindow.activeSelf);
	}

	[Fact]
	public void TheAchievementsButtonPlaysItsSoundAndShowsTheAchievementsOnlyWhenSignedIn()
	{
		MakeCamera();
		Achievements achievements = Button<Achievements>("achievements");
		// The sound plays even when signed out, but the achievements screen is counted as shown
		// only once signed in.
		Tap(achievements);
		Assert.True(achievements.audio.isPlaying);
		Assert.Equal(0, EngineHost.achievementsShown);
		Social.localUser.Authenticate(null);
		Tap(achievements);
		Assert.Equal(1, EngineHost.achievementsShown);
	}
}
