/*
 * Exercises the shop and theme screens through the engine host. Each test builds menu objects and
 * drives them with frames, taps and elapsed seconds. It then checks PlayerPrefs keys, active
 * objects and material names. Keys such as themeID, slows, PlayerColor and the lock keys carry a
 * choice to components created later, so the order of taps, stored values and later Make or Load
 * calls matters. Purchases are tried one slow short of the price, which changes nothing, and then
 * with enough, which deducts the price and sets the lock key to 2.
 */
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
		// The tap frame stores themeID 3 and shrinks the banner to 0.17 in y. The next frame
		// brings it to 0.185 and swaps the marker from the classic arrow to the ocean arrow.
		Frames(1, EngineHost.TouchOn(ocean.gameObject, 0, TouchPhase.Began));
		Assert.Equal(3, PlayerPrefs.GetInt("themeID"));
		Assert.Equal(0.17f, ocean.transform.localScale.y);
		Frames(1);
		Assert.Equal(0.185f, ocean.transform.localScale.y);
		Assert.True(ocean.OCEANarr.activeSelf);
		Assert.False(ocean.CLASSICarr.activeSelf);

		// These theme components are made after the choice, so they read the stored theme, and
		// each material name, plain or prefixed with op or gc, follows the ocean choice.
		OptionsTheme options = Wire(Make<OptionsTheme>("options theme"));
		MenuButtonsTheme buttons = Wire(Make<MenuButtonsTheme>("buttons theme"));
		MenuObjectsTheme objects = Wire(Make<MenuObjectsTheme>("objects theme", typeof(Renderer)));
		Frames(1);
		Assert.Equal("OCEANmat", options.Options.renderer.material.name);
		Assert.Equal("OCEANmat", options.HowToPlay.renderer.material.name);
		Assert.Equal("OCEANmat", buttons.more3D.renderer.material.name);
		Assert.Equal("opOCEANmat", objects.options3D.renderer.material.name);
		Assert.Equal("gcOCEANmat", objects.renderer.material.name);

		// Two frames let the level set its scoreboard and background materials and spawn blocks;
		// under the ocean theme only OceanBlock clones appear.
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
		// With no themeID stored, the menu pieces take MAIN materials, and the level keeps its
		// default background and spawns plain blocks.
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
		// 24 slows is one short of 25, so the legend shows the failure text for 0.5 seconds and
		// then reverts, leaving slows and OL unchanged.
		Assert.Equal("25 SloWs to unlock", Text(oceanLock.legend));
		Tap(oceanLock);
		Assert.Equal("Not enough SloWs!", Text(oceanLock.legend));
		Seconds(0.5f);
		Assert.Equal("25 SloWs to unlock", Text(oceanLock.legend));
		Assert.Equal(24, PlayerPrefs.GetInt("slows"));
		Assert.Equal(0, PlayerPrefs.GetInt("OL"));

		// 30 - 25 leaves 5 slows; OL becomes 2 and the lock hides itself.
		PlayerPrefs.SetInt("slows", 30);
		Tap(oceanLock);
		Assert.Equal(5, PlayerPrefs.GetInt("slows"));
		Assert.Equal(2, PlayerPrefs.GetInt("OL"));
		Assert.False(oceanLock.gameObject.activeSelf);

		MenuButtonsTheme theme = null;
		// The buttons theme is created when MENU loads, so it reads the stored OL of 2 and hides
		// OLB, while ALB, whose key is unset, stays shown.
		EngineHost.Register("MENU", () => theme = Wire(Make<MenuButtonsTheme>("buttons theme")));
		Load("MENU");
		Frames(1);
		Assert.False(theme.OLB.activeSelf);
		Assert.True(theme.ALB.activeSelf);
	}

	[Fact]
	public void APickedSkinIsStoredAndEveryPickerMarksItWithUnsetOrUnknownMarkingSkin1()
	{
		MakeCamera();
		SkinPicker red = Wire(Button<SkinPicker>("red"));
		red.ColorNumber = 3;
		SkinPicker other = Wire(Button<SkinPicker>("other"));
		Frames(1);
		// Before any pick PlayerColor is unset, and the other picker marks skin 1.
		Assert.True(other.Selected1.activeSelf);
		Tap(red);
		Assert.Equal(3, PlayerPrefs.GetInt("PlayerColor"));
		Assert.True(other.Selected3.activeSelf);
		Assert.False(other.Selected1.activeSelf || red.Selected1.activeSelf);
		// 9 matches no marker, so after a frame the red picker falls back to Selected1.
		PlayerPrefs.SetInt("PlayerColor", 9);
		Frames(1);
		Assert.True(red.Selected1.activeSelf);
		Assert.False(red.Selected3.activeSelf);
	}

	[Fact]
	public void TheSkinArrowsMoveTheStripTwoUnitsATapAndWrapAtItsEnds()
	{
		MakeCamera();
		SkinArrows left = Wire(Button<SkinArrows>("left arrow"));
		left.leftArrow = true;
		left.rightLimit = -4;
		SkinArrows right = Button<SkinArrows>("right arrow");
		right.Obj = left.Obj;
		right.rightLimit = -4;
		// Two right taps bring the strip to -4, which is rightLimit, and a third wraps it to 0. A
		// left tap from 0 wraps to -4, and the next adds 2 to reach -2.
		Tap(right);
		Tap(right);
		Assert.Equal(-4, left.Obj.transform.localPosition.x);
		Tap(right);
		Assert.Equal(0, left.Obj.transform.localPosition.x);
		Tap(left);
		Assert.Equal(-4, left.Obj.transform.localPosition.x);
		Tap(left);
		Assert.Equal(-2, left.Obj.transform.localPosition.x);
	}

	[Fact]
	public void ASkinLockSellsFor5SlowsAndMakesItTheSkinElseShowsItsLegendFor1_5Seconds()
	{
		MakeCamera();
		UNLOCKskins blueLock = Wire(Button<UNLOCKskins>("blue lock"));
		blueLock.BlueLock = true;
		blueLock.ColorNumber = 2;
		blueLock.legend.SetActive(false);
		PlayerPrefs.SetInt("slows", 4);
		// 4 slows is under the price of 5, so only the legend shows, for 1.5 seconds.
		Tap(blueLock);
		Assert.True(blueLock.legend.activeSelf);
		Seconds(1.5f);
		Assert.False(blueLock.legend.activeSelf);
		Assert.Equal(4, PlayerPrefs.GetInt("slows"));

		PlayerPrefs.SetInt("slows", 7);
		// 7 - 5 leaves 2 slows. BlueLock becomes 2, PlayerColor takes the lock's ColorNumber 2 and
		// RedLock stays 0, so a new buttons theme hides only the blue lock.
		Tap(blueLock);
		Assert.Equal(2, PlayerPrefs.GetInt("slows"));
		Assert.Equal(2, PlayerPrefs.GetInt("BlueLock"));
		Assert.Equal(0, PlayerPrefs.GetInt("RedLock"));
		Assert.Equal(2, PlayerPrefs.GetInt("PlayerColor"));
		Assert.False(blueLock.gameObject.activeSelf);
		MenuButtonsTheme theme = Wire(Make<MenuButtonsTheme>("buttons theme"));
		Frames(1);
		Assert.False(theme.BlueLock.activeSelf);
		Assert.True(theme.RedLock.activeSelf);
	}

	[Fact]
	public void AtLevelStartTheStoredSkinGivesThePlayerItsMaterialTrailAndEyesOrangeWhenUnset()
	{
		// Skin 6 gives MatBlack to the player and RushLoad, turns on only the black trail and
		// makes the eyes white.
		PlayerPrefs.SetInt("PlayerColor", 6);
		PlayerColor black = Wire(Make<PlayerColor>("player color"));
		Frames(1);
		Assert.Equal("MatBlack", black.Player.renderer.material.name);
		Assert.Equal("MatBlack", black.RushLoad.renderer.material.name);
		Assert.True(black.TrailBlack.activeSelf);
		Assert.False(black.TrailOrange.activeSelf || black.TrailAzul.activeSelf || black.TrailGreen.activeSelf);
		Assert.Equal(Color.white, black.eyes.GetComponent<TextMesh>().color);

		// Skin 0 gives MatNaranja, the orange trail and black eyes.
		PlayerPrefs.SetInt("PlayerColor", 0);
		PlayerColor orange = Wire(Make<PlayerColor>("player color"));
		Frames(1);
		Assert.Equal("MatNaranja", orange.Player.renderer.material.name);
		Assert.True(orange.TrailOrange.activeSelf);
		Assert.False(orange.TrailBlack.activeSelf);
		Assert.Equal(Color.black, orange.eyes.GetComponent<TextMesh>().color);
	}
}
