using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void ScoreShowsTheBestScoreReportedWhenSignedInAndTheTotalWhenOverall()
	{
		PlayerPrefs.SetInt("score", 57);
		PlayerPrefs.SetInt("totalScore", 300);
		Social.localUser.Authenticate(null);
		SCORE best = Make<SCORE>("best", typeof(TextMesh));
		SCORE total = Make<SCORE>("total", typeof(TextMesh));
		total.Overall = true;
		Frames(1);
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
		Frames(1, new Touch { position = new Vector2(600, 100), phase = TouchPhase.Began });
		Assert.Null(Text(mute));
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
		LOGOFADE logo = null;
		DontDestroyOnLoad music = null;
		EngineHost.Register("LANDING", () =>
		{
			logo = Make<LOGOFADE>("logo", typeof(Renderer));
			logo.renderer.material = new Material();
			music = Make<DontDestroyOnLoad>("music", typeof(AudioSource));
			music.gameObject.tag = "Music";
			Make<SCREENCHECK>("check");
		});
		Application.LoadLevel("LANDING");
		Seconds(0.5f);
		Assert.InRange(logo.renderer.material.color.a, 0.45f, 0.55f);
		Assert.True(Social.localUser.authenticated);
		Assert.Equal("LANDING", Application.loadedLevelName);
		Seconds(0.6f);
		Assert.Equal("MENU4''", Application.loadedLevelName);
		Assert.Same(music.gameObject, GameObject.FindGameObjectWithTag("Music"));
		Assert.False(music.enabled);
	}
}
