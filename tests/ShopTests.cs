using UnityEngine;
using Xunit;

public class ShopTests : GameTest
{
	[Fact]
	public void AChosenThemeShowsOnTheMenuPiecesAndInARunsBlocks()
	{
		MakeCamera();
		SelectThemeBanner ocean = Wire(Button<SelectThemeBanner>("ocean"));
		ocean.Ocean = true;
		Frames(1);
		Assert.True(ocean.CLASSICarr.activeSelf);
		Frames(1, EngineHost.TouchOn(ocean.gameObject, 0, TouchPhase.Began));
		Assert.Equal(3, PlayerPrefs.GetInt("themeID"));
		Assert.Equal(0.17f, ocean.transform.localScale.y);
		Frames(1);
		Assert.Equal(0.185f, ocean.transform.localScale.y);
		Assert.True(ocean.OCEANarr.activeSelf);
		Assert.False(ocean.CLASSICarr.activeSelf);

		OptionsTheme options = Wire(Make<OptionsTheme>("options theme"));
		MenuButtonsTheme buttons = Wire(Make<MenuButtonsTheme>("buttons theme"));
		MenuObjectsTheme objects = Wire(Make<MenuObjectsTheme>("objects theme", typeof(Renderer)));
		Frames(1);
		Assert.Equal("OCEANmat", options.Options.renderer.material.name);
		Assert.Equal("OCEANmat", options.HowToPlay.renderer.material.name);
		Assert.Equal("OCEANmat", buttons.more3D.renderer.material.name);
		Assert.Equal("opOCEANmat", objects.options3D.renderer.material.name);
		Assert.Equal("gcOCEANmat", objects.renderer.material.name);

		Load("LEVEL4''");
		Wire(Scenes.Main);
		Frames(2);
		Assert.Equal("SBOcean", Scenes.Main.SCOREBTTN.renderer.material.name);
		Assert.Equal("BGOcean", Scenes.Background.renderer.material.name);
		Assert.Contains(EngineHost.scene, o => o.name == "OceanBlock(Clone)");
		Assert.DoesNotContain(EngineHost.scene, o => o.name == "block(Clone)");
	}

	[Fact]
	public void WithNoThemeStoredTheMenuPiecesTakeTheMainMaterialsAndARunItsOwnBlocks()
	{
		OptionsTheme options = Wire(Make<OptionsTheme>("options theme"));
		MenuObjectsTheme objects = Wire(Make<MenuObjectsTheme>("objects theme", typeof(Renderer)));
		Frames(1);
		Assert.Equal("MAINmat", options.MoreGames.renderer.material.name);
		Assert.Equal("opMAINmat", objects.options3D.renderer.material.name);
		Assert.Equal("gcMAINmat", objects.renderer.material.name);
		Load("LEVEL4''");
		Wire(Scenes.Main);
		Frames(2);
		Assert.Equal("background", Scenes.Background.renderer.material.name);
		Assert.Contains(EngineHost.scene, o => o.name == "block(Clone)");
	}

	[Fact]
	public void AThemeLockSellsFor25SlowsAndStaysHiddenWhenTheMenuLoadsAgain()
	{
		MakeCamera();
		UNLOCKthemes oceanLock = Wire(Button<UNLOCKthemes>("ocean lock"));
		oceanLock.OL = true;
		PlayerPrefs.SetInt("slows", 24);
		Frames(1);
		Assert.Equal("25 SloWs to unlock", Text(oceanLock.legend));
		Tap(oceanLock);
		Assert.Equal("Not enough SloWs!", Text(oceanLock.legend));
		Seconds(0.5f);
		Assert.Equal("25 SloWs to unlock", Text(oceanLock.legend));
		Assert.Equal(24, PlayerPrefs.GetInt("slows"));
		Assert.Equal(0, PlayerPrefs.GetInt("OL"));

		PlayerPrefs.SetInt("slows", 30);
		Tap(oceanLock);
		Assert.Equal(5, PlayerPrefs.GetInt("slows"));
		Assert.Equal(2, PlayerPrefs.GetInt("OL"));
		Assert.False(oceanLock.gameObject.activeSelf);

		MenuButtonsTheme theme = null;
		EngineHost.Register("MENU", () => theme = Wire(Make<MenuButtonsTheme>("buttons theme")));
		Load("MENU");
		Frames(1);
		Assert.False(theme.OLB.activeSelf);
		Assert.True(theme.ALB.activeSelf);
	}
}
