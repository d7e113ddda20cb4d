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
		Assert.Equal(1, MAIN.SUPERCOUNTER);
		Assert.InRange(Count<BxBLOCKMOV>() + Count<GxBLOCKMOV>(), 1, 7);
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
		for (int row = 0; row < 600; row++)
		{
			int blocks = Count<BxBLOCKMOV>(), greens = Count<GxBLOCKMOV>();
			Scenes.Main.Spawner();
			blocks = Count<BxBLOCKMOV>() - blocks;
			greens = Count<GxBLOCKMOV>() - greens;
			Assert.InRange(blocks + greens, 0, greens == 1 ? 7 : 6);
			Assert.InRange(greens, 0, 1);
			special |= greens == 1;
		}
		Assert.True(special);
	}
}
