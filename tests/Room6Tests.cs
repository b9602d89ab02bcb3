/*
 * Checks room 6 through the host, using tap for the footer and zoom-cancel buttons and send for
 * everything else. Route pieces are string constants and helpers that each end in a semicolon, so
 * they join by plain concatenation. The full run enters from the room select with five stages
 * cleared. The rule tests build the game straight in Room006 at stage 6 and read the last text
 * line, the look output and manager flags.
 */
using System.Linq;
using Xunit;

public class Room6Tests
{
	// Presets a prefab would carry are sent; the serif footer and the zoom cancel button are tapped.
	const string Brush = "send footerViewChangeClick 16;send itemGet 0 Item1;send footerViewChangeClick 15;";
	/// <summary>
	/// Uses the brush on the floor dirt, waits for it to finish and cancels the zoom.
	/// </summary>
	const string Floor = "send itemChoiceOn 1 Item1;send zoomStartClick 1 FloorBg15;send floorYogoreClick;wait 1.2;tap ZoomCancel;";
	/// <summary>
	/// Zooms from the window onto the box lock, so Turn presses reach its wheels.
	/// </summary>
	const string Lock = "send zoomStartClick 1 WindowBg15;send zoomStartClick 1 BoxBg15Lock;";
	/// <summary>
	/// The first garden door click only shows a line, so the footer is tapped and the door clicked
	/// again. The wash stand then gives Item3, and the bath door leads back to view 15.
	/// </summary>
	const string Handle = "send footerViewChangeClick 14;send footerViewChangeClick 13;send gardenDoorClick;tap FooterBtn;send gardenDoorClick;"
		+ "send zoomStartClick 1 WashStand;send itemGet 0 Item3;tap ZoomCancel;send bathDoorClick;send footerViewChangeClick 15;";

	static string Turn(int dial, int times)
	{
		// Repeats one wheel press the given number of times. Turn(3, 6) is six presses on wheel 3.
		return string.Concat(Enumerable.Repeat("send inputLockPanel " + dial + " down;", times));
	}

	static string Taps(int times)
	{
		return string.Concat(Enumerable.Repeat("tap FooterBtn;", times));
	}

	[Fact]
	public void Room6FromItsStartToTheClearScene()
	{
		using (Game game = new Game("RoomSelectScene", clearedStages: 5))
		{
			// The box code is one, one, six and one presses on wheels 1 to 4. Taps(n) clears n
			// footer lines during the faucet, bubble and door scenes.
			game.Do("send roomSelectActionNomal 6;wait 2;send gameSceneMove;wait 1;tap FooterBtn;" + Brush + Floor + Lock
				+ Turn(1, 1) + Turn(2, 1) + Turn(3, 6) + Turn(4, 1) + "wait 1;tap FooterBtn;tap ZoomCancel;send boxBg15CoverClick 0 Open;send itemGet 0 Item2;tap ZoomCancel;"
				+ "send zoomStartClick 1 Bathtub;send itemChoiceOn 2 Item2;send bathWaterClick;wait 3.2;tap FooterBtn;"
				+ "send zoomStartClick 2 Item2;send bottleClick;send bottleClick;send itemGet 0 Item4;tap FooterBtn;" + Handle
				+ "send zoomStartClick 1 Bathtub;send itemChoiceOn 4 Item3;send faucetClick;send faucetClick;wait 4.5;" + Taps(3) + "wait 11;tap FooterBtn;"
				+ "send footerViewChangeClick 14;send footerViewChangeClick 13;send footerViewChangeClick 12;send zoomStartClick 1 ShelfBg12;"
				+ "send itemChoiceOn 3 Item4;send shelfBg12UnderClick 0 Open;tap FooterBtn;send shelfBg12UnderClick 0 Open;send itemGet 0 Item5;tap ZoomCancel;"
				+ "send footerViewChangeClick 13;send bathRoomDoorClick;send itemChoiceOn 4 Item5;send bubbleClick;" + Taps(5) + "wait 3.6;tap FooterBtn;"
				+ "send zoomStartClick 1 Bathtub;send itemGet 0 Item6;tap ZoomCancel;send footerViewChangeClick 14;"
				+ "send itemChoiceOn 5 Item6;send livingDoorBg14Click;wait 1;" + Taps(6) + "wait 2");
			Assert.Empty(game.Errors);
			Assert.Equal("[scene] ClearScene", game.Scene);
			Assert.Equal(6, GameinfoScript.getClearStage());
		}
	}

	[Fact]
	public void RedBoxWantsItsCodeAfterTheFloorAndTheBottleHidesTheKeyUntilPoured()
	{
		using (Game game = new Game("Room006", clearedStages: 5, stage: 6))
		{
			GameManager manager = game.Find<GameManager>();
			// The right code, entered before the floor is cleaned, does not release the box.
			game.Do("tap FooterBtn;" + Lock + Turn(1, 1) + Turn(2, 1) + Turn(3, 6) + Turn(4, 1) + "wait 1");
			Assert.False(manager.bBoxBg15LockReleaseFlg);
			// After the floor, one more press on wheel 4 makes two presses there, which is wrong.
			game.Do("tap ZoomCancel;send boxBg15CoverClick 0 Open;tap ZoomCancel;" + Brush + Floor + Lock + Turn(4, 1) + "wait 1");
			Assert.False(manager.bBoxBg15LockReleaseFlg);
			Assert.DoesNotContain("[text] Common line 4", game.Printed);
			Assert.DoesNotContain("ZmBottle", Host.Look());
			// Nine more presses make ten on wheel 4 since the code was first entered. The test
			// expects this to be the code again, now released.
			game.Do(Turn(4, 9) + "wait 1");
			Assert.True(manager.bBoxBg15LockReleaseFlg);
			Assert.Equal("[text] Common line 4", game.Printed.Last(l => l.StartsWith("[text]")));
			game.Do("tap FooterBtn;tap ZoomCancel;send boxBg15CoverClick 0 Open");
			Assert.Contains("ZmBottle(Clone)", Host.Look());
			game.Do("send itemGet 0 Item2;send itemChoiceOn 2 Item2;send zoomStartClick 2 Item2;send bottleClick;send bottleClick");
			// Two bottle clicks show the liquid, but the key stays hidden.
			Assert.Contains("ZmBottleLiquid", Host.Look());
			Assert.DoesNotContain("KeyInBottle", Host.Look());
			// Only a third click prints the item line.
			game.Do("send bottleClick");
			Assert.Equal("[text] Item line 40", game.Printed.Last(l => l.StartsWith("[text]")));
			Assert.Empty(game.Errors);
		}
	}

	[Fact]
	public void TheBrushUsedWhereItDoesNotFitDoesNothing()
	{
		using (Game game = new Game("Room006", clearedStages: 5, stage: 6))
		{
			GameManager manager = game.Find<GameManager>();
			// The brush at the bath water only prints a line.
			game.Do("tap FooterBtn;" + Brush + "send itemChoiceOn 1 Item1;send zoomStartClick 1 Bathtub;send bathWaterClick");
			Assert.Equal("[text] Common line 88", game.Printed.Last(l => l.StartsWith("[text]")));
			game.Do("tap FooterBtn;send faucetClick;wait 3");
			Assert.Equal("[text] Common line 87", game.Printed.Last(l => l.StartsWith("[text]")));
			// Trying the faucet shows neither the changed water nor the handle.
			Assert.DoesNotContain("ZmBathChangeWater", Host.Look());
			Assert.DoesNotContain("BathHandle", Host.Look());
			game.Do("tap FooterBtn;tap ZoomCancel;send footerViewChangeClick 14;send livingDoorBg14Click;wait 1");
			Assert.Equal("[text] Common line 79", game.Printed.Last(l => l.StartsWith("[text]")));
			Assert.False(manager.bLivingDoorReleaseFlg);
			game.Do("tap FooterBtn;send footerViewChangeClick 13;send footerViewChangeClick 12;send zoomStartClick 1 ShelfBg12;send shelfBg12UnderClick 0 Open");
			Assert.Equal("[text] Common line 76", game.Printed.Last(l => l.StartsWith("[text]")));
			Assert.False(manager.bShelfLockBg12UnderReleaseFlg);
			Assert.DoesNotContain("Fan", Host.Look());
			Assert.Empty(game.Errors);
		}
	}

	[Fact]
	public void StepsTakenTooEarlyAreRefused()
	{
		using (Game game = new Game("Room006", clearedStages: 5, stage: 6))
		{
			GameManager manager = game.Find<GameManager>();
			game.Do("tap FooterBtn;send zoomStartClick 1 FloorBg15;send floorYogoreClick;wait 1.2");
			// Without the brush, the floor click only prints a line and the dirt stays.
			Assert.Equal("[text] Common line 90", game.Printed.Last(l => l.StartsWith("[text]")));
			Assert.Contains("ZmFloorYogore", Host.Look());
			game.Do("tap FooterBtn;tap ZoomCancel;send footerViewChangeClick 14;send footerViewChangeClick 13;send gardenDoorClick");
			// The first garden door click keeps view 13. After the line is tapped away, the second
			// click moves to view 7.
			Assert.Equal(13, manager.panelViewNumber);
			game.Do("tap FooterBtn;send gardenDoorClick");
			Assert.Equal(7, manager.panelViewNumber);
			game.Do("send zoomStartClick 1 WashStand;send itemGet 0 Item3;tap ZoomCancel;send bathDoorClick;send footerViewChangeClick 15;"
				+ "send zoomStartClick 1 Bathtub;send itemChoiceOn 1 Item3;send faucetClick;send faucetClick;wait 5");
			// The faucet with the handle starts the water music. With the bubble step not done, no
			// bubble or talk appears and moving is allowed again.
			Assert.Contains("[bgm] Water", game.Printed);
			Assert.DoesNotContain("Bubble", Host.Look());
			Assert.DoesNotContain(game.Printed, l => l.StartsWith("[text] Room 6, talk 8"));
			Assert.True(manager.bMoveOKFlg);
			Assert.Empty(game.Errors);
		}
	}
}
