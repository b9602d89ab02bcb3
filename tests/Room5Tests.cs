/*
 * Checks room 5 through the host, always starting from the room select with four stages cleared.
 * One test plays the whole room to the clear scene. The others test the shelf colour lock, the
 * fridge code that waits for the toast, items used where they do not fit, steps taken out of order
 * and the baked pie left in the oven. Press builds lock-wheel presses, and Run returns only what
 * one batch of commands printed, so each assertion reads the output of its own step. The manager
 * is found after entering, and its flags are read between batches.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

public class Room5Tests
{
	// From the room select to Room005, past its opening line.
	const string Enter = "send roomSelectActionNomal 5;wait 2;send gameSceneMove;wait 1;send FrameTap";
	// Entered, with items 2 to 5 taken straight from the shelf, fridge, oven and desk close-ups.
	const string ItemsInHand = Enter + ";send itemGet 0 Item2;send zoomEndClick 1 ShelfBg12;send itemGet 0 Item3;send FrameTapSolo 0 Common;send zoomEndClick 1 Refrigerator;"
		+ "send itemGet 0 Item4;send zoomEndClick 1 Oven;send itemGet 0 Item5;send zoomEndClick 1 DeskBg11";

	/// <summary>
	/// Gives times[d] presses on wheel d + 1 of the named lock function. inputLockPanel presses end
	/// in "down", any other function's in "x". Press("inputLockPanelColor", 4, 3, 6) gives four
	/// presses on wheel 1, three on wheel 2 and six on wheel 3, in that order.
	/// </summary>
	static string Press(string function, params int[] times)
	{
		List<string> lines = new List<string>();
		for (int dial = 0; dial < times.Length; dial++)
			lines.AddRange(Enumerable.Repeat("send " + function + " " + (dial + 1) + (function == "inputLockPanel" ? " down" : " x"), times[dial]));
		return string.Join(";", lines);
	}

	// The lines the commands printed.
	static List<string> Run(Game game, string commands)
	{
		// Counting first keeps lines from earlier commands out of the returned list.
		int before = game.Printed.Count;
		game.Do(commands);
		return game.Printed.Skip(before).ToList();
	}

	[Fact]
	public void TheRoomPlaysFromItsStartToTheClearScreen()
	{
		using (Game game = new Game("RoomSelectScene", clearedStages: 4))
		{
			game.Do(Enter + ";send footerViewChangeClick 11;send zoomStartClick 1 DeskBg11;send itemGet 0 Item1;send zoomEndClick 1 DeskBg11");
			// The shelf's colour lock gets four, three and six presses. A wrong count on the third
			// wheel is tested below.
			game.Do("send footerViewChangeClick 12;send zoomStartClick 1 ShelfBg12;send zoomStartClick 1 ShelfBg12Lock;" + Press("inputLockPanelColor", 4, 3, 6));
			game.Do("wait 1;send FrameTapSolo 0 Common;send zoomEndClick 1 ShelfBg12Lock;send shelfBg12UpperClick 0 Open;send itemGet 0 Item2;send zoomEndClick 1 ShelfBg12");
			game.Do("send zoomStartClick 1 Oven;send ovenClick 0 Open;send itemGet 0 Item4;send zoomEndClick 1 Oven");
			// Item1 goes into the toaster with two clicks and is taken back after the 3 second
			// wait. The fridge code is only accepted after this step.
			game.Do("send itemChoiceOn 1 Item1;send toasterClick;send toasterClick;wait 3;send itemGet 0 Item1");
			game.Do("send footerViewChangeClick 11;send zoomStartClick 1 Refrigerator;send zoomStartClick 1 RefrigeratorLock;" + Press("inputLockPanel", 2, 6, 5));
			game.Do("wait 1;send FrameTapSolo 0 Common;send zoomEndClick 1 RefrigeratorLock;send refrigeratorClick 0 Open;send itemGet 0 Item3;send zoomEndClick 1 Refrigerator");
			game.Do("send itemChoiceOn 2 Item2;send zoomStartClick 1 DeskBg11;send flatPieClick;send itemGet 0 Item5;send zoomEndClick 1 DeskBg11");
			game.Do("send itemChoiceOn 4 Item3;send zoomStartClick 4 Item3;send itemChoiceOn 2 Item2;send appleClick;send zoomEndClick 1 Item3");
			game.Do("send itemChoiceOn 3 Item4;send zoomStartClick 3 Item4;send itemChoiceOn 4 Item3;send pieClick;send itemChoiceOn 5 Item5;send pieClick;send zoomEndClick 1 Item4");
			// With Item4 chosen, the oven is opened and closed. The taps and waits that follow
			// step through the baking before the baked pie is taken as Item6.
			game.Do("send footerViewChangeClick 12;send itemChoiceOn 3 Item4;send zoomStartClick 1 Oven;send ovenClick 0 Open;send ovenClick 0 Close;wait 5");
			game.Do("send FrameTap;send FrameTap;send FrameTap;send FrameTap;wait 2;send FrameTap;send FrameTap;wait 5;send FrameTap;send FrameTap");
			game.Do("send itemGet 0 Item6;send itemChoiceOn 3 Item6;send zoomStartClick 3 Item6;send bakedPieClick;" + string.Join(";", Enumerable.Repeat("send FrameTap", 9)));
			// Item7 used on the bath room door in view 13 ends the room. The clear scene is
			// checked after five taps and a wait.
			game.Do("send itemGet 0 Item7;send FrameTap;send footerViewChangeClick 13;send itemChoiceOn 3 Item7;send bathRoomDoorClick");
			game.Do(string.Join(";", Enumerable.Repeat("send FrameTap", 5)) + ";wait 5");

			Assert.Empty(game.Errors);
			Assert.Equal("[scene] ClearScene", game.Scene);
			Assert.Equal(5, GameinfoScript.getClearStage());
		}
	}

	[Fact]
	public void AWrongColourCodeLeavesTheShelfShut()
	{
		using (Game game = new Game("RoomSelectScene", clearedStages: 4))
		{
			// The third wheel gets five presses instead of six, so the code is wrong and the lock
			// stays shut.
			game.Do(Enter + ";send footerViewChangeClick 12;send zoomStartClick 1 ShelfBg12;send zoomStartClick 1 ShelfBg12Lock;" + Press("inputLockPanelColor", 4, 3, 5) + ";wait 1");
			GameManager manager = game.Find<GameManager>();
			Assert.False(manager.bShelfLockBg12ReleaseFlg);
			List<string> printed = Run(game, "send zoomEndClick 1 ShelfBg12Lock;send shelfBg12UpperClick 0 Open");
			// The shelf plays only the wood sound, not its opening sound.
			Assert.Contains("[se] asWoodSE", printed);
			Assert.DoesNotContain("[se] asShelfOpenSE", printed);

			// The wheels keep their counts across zooms, so a single further press on the third
			// wheel completes the code.
			game.Do("send zoomStartClick 1 ShelfBg12Lock;send inputLockPanelColor 3 x");
			Assert.True(manager.bShelfLockBg12ReleaseFlg);
		}
	}

	[Fact]
	public void TheFridgeTakes265OnlyAfterTheToast()
	{
		using (Game game = new Game("RoomSelectScene", clearedStages: 4))
		{
			game.Do(Enter + ";send footerViewChangeClick 11;send zoomStartClick 1 DeskBg11;send itemGet 0 Item1;send zoomEndClick 1 DeskBg11");
			// The right code, entered before the toast, does not release the fridge.
			game.Do("send zoomStartClick 1 Refrigerator;send zoomStartClick 1 RefrigeratorLock;" + Press("inputLockPanel", 2, 6, 5) + ";wait 1");
			GameManager manager = game.Find<GameManager>();
			Assert.False(manager.bRefrigeratorLockReleaseFlg);

			game.Do("send zoomEndClick 1 RefrigeratorLock;send zoomEndClick 1 Refrigerator;send footerViewChangeClick 12");
			game.Do("send itemChoiceOn 1 Item1;send toasterClick;send toasterClick;wait 3");
			// One press moves the third wheel off the code it held, so the lock stays shut even
			// after the toast.
			game.Do("send footerViewChangeClick 11;send zoomStartClick 1 Refrigerator;send zoomStartClick 1 RefrigeratorLock;send inputLockPanel 3 down;wait 1");
			Assert.False(manager.bRefrigeratorLockReleaseFlg);

			// Nine more presses make ten on that wheel since the toast. The test expects this to
			// land back on 265, which now releases the lock.
			game.Do(Press("inputLockPanel", 0, 0, 9) + ";wait 1");
			Assert.True(manager.bRefrigeratorLockReleaseFlg);
		}
	}

	[Fact]
	public void AnItemWhereItDoesNotFitDoesNothing()
	{
		using (Game game = new Game("RoomSelectScene", clearedStages: 4))
		{
			game.Do(Enter + ";send itemGet 0 Item2;send zoomEndClick 1 ShelfBg12");
			game.Do("send footerViewChangeClick 11;send zoomStartClick 1 DeskBg11;send itemGet 0 Item1;send itemChoiceOn 2 Item1");
			GameManager manager = game.Find<GameManager>();

			// The bread does not cut the pie on the desk: the knife still can, once.
			Assert.Contains("[text] Common line 69", Run(game, "send flatPieClick"));
			// The bread stays chosen and its icon stays visible, so nothing was used up.
			Assert.True(manager.bItem1ChoiceFlg && manager.item1IconObj.activeInHierarchy);
			// After the line is tapped away, the knife (Item2) on the same pie plays the item-get
			// sound.
			Assert.Contains("[se] asItemGetSE", Run(game, "send FrameTapSolo 0 Common;send itemChoiceOn 1 Item2;send flatPieClick"));

			// The knife in the toaster and at the bath door: a line, and the knife stays in hand.
			game.Do("send zoomEndClick 1 DeskBg11;send footerViewChangeClick 12");
			Assert.Contains("[text] Common line 74", Run(game, "send toasterClick"));
			Assert.True(manager.bItem2ChoiceFlg && manager.item2IconObj.activeInHierarchy);
			Assert.Contains("[text] Common line 78", Run(game, "send FrameTapSolo 0 Common;send footerViewChangeClick 13;send bathRoomDoorClick"));
			Assert.False(manager.bStageClearFlg);
		}
	}

	[Fact]
	public void StepsTakenTooEarlyAreRefused()
	{
		using (Game game = new Game("RoomSelectScene", clearedStages: 4))
		{
			game.Do(ItemsInHand);
			GameManager manager = game.Find<GameManager>();

			// The strip before the apple filling, and the apple before it is cut.
			game.Do("send itemChoiceOn 3 Item4;send zoomStartClick 3 Item4;send itemChoiceOn 4 Item5;send pieClick;send itemChoiceOn 2 Item3;send pieClick");
			// The pie icon keeps its first sprite, so neither refused step changed the pie.
			Assert.Equal("Iconitem_Pie1", manager.uisItem4Icon.spriteName);
			Assert.True(manager.item5IconObj.activeInHierarchy && manager.item3IconObj.activeInHierarchy);

			// The pie into the oven before it is filled: a line, no baking.
			game.Do("send zoomEndClick 1 Item4;send footerViewChangeClick 12;send itemChoiceOn 3 Item4;send zoomStartClick 1 Oven;send ovenClick 0 Open");
			// Closing the oven on the unfilled pie prints a line instead of starting the oven
			// music, and the pie stays in hand.
			List<string> printed = Run(game, "send ovenClick 0 Close;wait 5");
			Assert.Contains("[text] Common line 75", printed);
			Assert.DoesNotContain("[bgm] Oven", printed);
			Assert.True(manager.item4IconObj.activeInHierarchy);
		}
	}

	[Fact]
	public void TheBakedPieIsStillInTheOvenWhenItIsReopened()
	{
		using (Game game = new Game("RoomSelectScene", clearedStages: 4))
		{
			game.Do(ItemsInHand);
			game.Do("send itemChoiceOn 2 Item3;send zoomStartClick 2 Item3;send itemChoiceOn 1 Item2;send appleClick;send zoomEndClick 1 Item3");
			game.Do("send itemChoiceOn 3 Item4;send zoomStartClick 3 Item4;send itemChoiceOn 2 Item3;send pieClick;send itemChoiceOn 4 Item5;send pieClick;send zoomEndClick 1 Item4");
			game.Do("send footerViewChangeClick 12;send itemChoiceOn 3 Item4;send zoomStartClick 1 Oven;send ovenClick 0 Open;send ovenClick 0 Close;wait 5");
			game.Do("send FrameTap;send FrameTap;send FrameTap;send FrameTap;wait 2;send FrameTap;send FrameTap;wait 5");
			// After the baking and its taps, the baked pie is shown as a clone.
			Assert.Contains("PieBaked(Clone)", Host.Look());

			// Leaving and reopening the oven close-up must keep the pie that was not taken.
			game.Do("send zoomEndClick 1 Oven;send zoomStartClick 1 Oven");
			Assert.Contains("PieBaked(Clone)", Host.Look());
			Assert.Empty(game.Errors);
		}
	}
}
