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
}
