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
		Load("LANDING");
		Seconds(0.5f);
		Assert.InRange(Scenes.Logo.renderer.material.color.a, 0.45f, 0.55f);
		Assert.True(Social.localUser.authenticated);
		Assert.Equal("LANDING", Application.loadedLevelName);
		Seconds(0.6f);
		Assert.Equal("MENU4''", Application.loadedLevelName);
		Assert.Same(Scenes.Music, GameObject.FindGameObjectWithTag("Music"));
		Frames(1);
		Assert.False(Scenes.Music.GetComponent<DontDestroyOnLoad>().enabled);
	}
}
