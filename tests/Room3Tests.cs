/*
 * Plays room 3 through the command host with semicolon-separated scripts. One test runs from the
 * room select to the clear scene; the others start in Room003 after Opening and check the blue box
 * code, the dummy post lock, the short umbrella and the washer. Times and Code build repeated dial
 * input, and Code's four counts are the down turns on dials 1 to 4 in order. Each test expects no
 * printed error.
 */
using System.Linq;
using Xunit;

public class Room3Tests
{
	// The opening talk, the walk to the pole (moveBg5), talk 6, and the pole zoom closed: view 5.
	const string Opening = "send FrameTap;send FrameTap;send FrameTap;wait 6;send FrameTap;send zoomEndClick 1 LaundryPole;";

	static string Times(string command, int n)
	{
		// Every copy ends with a semicolon, so Times("a", 2) gives "a;a;" and the next command can
		// follow directly. The argument order is the reverse of Room2Tests' Times.
		return string.Concat(Enumerable.Repeat(command + ";", n));
	}

	static string Code(int d1, int d2, int d3, int d4)
	{
		// Code(8, 4, 6, 3) sends eight downs on dial 1, four on dial 2, six on dial 3 and three on
		// dial 4. This is the entry the full run uses on the blue box.
		return Times("send inputLockPanel 1 down", d1) + Times("send inputLockPanel 2 down", d2) +
			Times("send inputLockPanel 3 down", d3) + Times("send inputLockPanel 4 down", d4);
	}

	static Game Room3()
	{
		// Two cleared stages and challenge stage 3, with Opening already sent, so each test begins
		// at view 5.
		return new Game("Room003", clearedStages: 2, stage: 3).Do(Opening);
	}

	[Fact]
	public void TheWholeRoomPlaysFromStageStartToTheClearScene()
	{
		using (Game game = new Game("RoomSelectScene", clearedStages: 2))
		{
			// Starts at the room select, so the route itself picks room 3 and enters the game
			// scene before Opening is sent.
			game.Do("send roomSelectActionNomal 3;wait 2;send gameSceneMove;wait 1;" + Opening +
				// view 9: handles 3 and 1 start the washer; the T-shirt comes out
				"send footerViewChangeClick 9;send zoomStartClick 1 Washer;" + Times("send washerHandleClick 1", 3) +
				"send washerHandleClick 2;wait 9;send zoomStartClick 1 Item1;send itemGet 0 Item1;send zoomEndClick 1 Washer;" +
				// view 8: the ribbon, and the onepiece under the planter; view 7: the skirt; view 6: the umbrella
				"send footerViewChangeClick 8;send zoomStartClick 1 Item6;send itemGet 0 Item6;send zoomStartClick 1 Planter;send planterClick;" +
				"send zoomStartClick 1 Item4;send itemGet 0 Item4;send zoomEndClick 1 Planter;" +
				"send footerViewChangeClick 7;send zoomStartClick 1 Item2;send itemGet 0 Item2;" +
				"send footerViewChangeClick 6;send zoomStartClick 1 Item5;send itemGet 0 Item5;" +
				// umbrella zoomed, ribbon chosen: the long umbrella
				"send itemChoiceOn 5 Item5;send zoomStartClick 5 Item5;send itemChoiceOn 2 Item6;send createLongUmbrella;send zoomEndClick 5 Item5;" +
				// view 5: the long umbrella reaches the Y-shirt; the four clothes hung, then dried
				"send footerViewChangeClick 5;send itemChoiceOn 5 Item5;send shirtsClick;send itemGet 0 Item3;send zoomStartClick 1 LaundryPole;" +
				"send itemChoiceOn 1 Item1;send poleClick;send itemChoiceOn 4 Item2;send poleClick;send itemChoiceOn 2 Item3;send poleClick;" +
				"send itemChoiceOn 3 Item4;send poleClick;wait 7;send zoomEndClick 1 LaundryPole;" +
				// view 6: the blue box 8463 and the seed pack in it
				"send footerViewChangeClick 6;send zoomStartClick 1 BlueBox;" + Code(8, 4, 6, 3) + "wait 1;send FrameTapSolo 0 Common;" +
				"send buleBoxClick 0 Open;send zoomStartClick 1 Item7;send itemGet 0 Item7;send itemChoiceOn 1 Item7;send zoomStartClick 1 Item7;" +
				"send seedPackClick;wait 3;send FrameTap;wait 3");
			Assert.Empty(game.Errors);
			Assert.Contains("[text] Item line 18", game.Printed);	// the long umbrella
			Assert.Contains("[se] asShineSE", game.Printed);		// the laundry dried
			Assert.Equal("[scene] ClearScene", game.Scene);
			// Clearing room 3 saves three cleared stages.
			Assert.Equal(3, GameinfoScript.getClearStage());
		}
	}

	[Fact]
	public void TheBlueBoxOpensOnlyOn8463AndThePostNever()
	{
		using (Game game = Room3())
		{
			GameManager manager = game.Find<GameManager>();
			game.Do("send footerViewChangeClick 6;send zoomStartClick 1 BlueBox;send buleBoxClick 0 Open");
			Assert.Equal("[text] Common line 53", game.Printed.Last(l => l.StartsWith("[text]")));
			// Enters 8462, then turns dial 4 up once; the lock must stay shut.
			game.Do("send FrameTapSolo 0 Common;" + Code(8, 4, 6, 2) + "send inputLockPanel 4 up");
			Assert.False(manager.bBlueBoxLockReleaseFlg);
			// One more down turn on dial 4 must then open the lock, and the box click must show
			// the open sprite.
			game.Do("send inputLockPanel 4 down;wait 1;send FrameTapSolo 0 Common;send buleBoxClick 0 Open");
			Assert.True(manager.bBlueBoxLockReleaseFlg);
			Assert.Equal("bg6_ZmBoxOpen", manager.uisZmBlueBoxCover.spriteName);

			game.Do("send zoomEndClick 1 BlueBox;send footerViewChangeClick 7;send footerViewChangeClick 8;send zoomStartClick 1 Post;" +
				"send inputLockPanelDummy 1 down;send inputLockPanelDummy 5 down;send postClick 0 Open");
			Assert.False(manager.bPostLockReleaseFlg);
			Assert.Equal("[text] Common line 61", game.Printed.Last(l => l.StartsWith("[text]")));
			Assert.Empty(game.Errors);
		}
	}

	[Fact]
	public void TheUmbrellaFitsNeitherThePoleNorTheShirtUntilItIsLong()
	{
		using (Game game = Room3())
		{
			GameManager manager = game.Find<GameManager>();
			// Takes the plain umbrella and offers it at the pole.
			game.Do("send footerViewChangeClick 6;send zoomStartClick 1 Item5;send itemGet 0 Item5;send footerViewChangeClick 5;" +
				"send zoomStartClick 1 LaundryPole;send itemChoiceOn 1 Item5;send poleClick");
			Assert.Equal("[text] Common line 49", game.Printed.Last(l => l.StartsWith("[text]")));
			// No cloth sound may play, so nothing was hung.
			Assert.DoesNotContain("[se] asClothSE", game.Printed);
			game.Do("send FrameTapSolo 0 Common;send zoomEndClick 1 LaundryPole;send shirtsClick");
			Assert.Equal("[text] Common line 43", game.Printed.Last(l => l.StartsWith("[text]")));
			Assert.False(manager.item3GetFlg);
			// zoomed without the ribbon chosen, the umbrella stays short
			game.Do("send FrameTapSolo 0 Common;send zoomStartClick 1 Item5;send createLongUmbrella");
			// The icon must keep its plain umbrella sprite.
			Assert.Equal("Iconitem_Umbrella", manager.uisItem5Icon.spriteName);
			Assert.Empty(game.Errors);
		}
	}

	[Fact]
	public void TheWasherRefusesToOpenOrBeLeftBeforeItHasRun()
	{
		using (Game game = Room3())
		{
			GameManager manager = game.Find<GameManager>();
			game.Do("send footerViewChangeClick 9;send zoomStartClick 1 Washer;send washerClick 0 Open");
			Assert.Equal("[text] Common line 41", game.Printed.Last(l => l.StartsWith("[text]")));
			Assert.NotEqual("bg19_ZmWashOpen", manager.uisZmWahserCover.spriteName);
			// handles 2 and 1 are not the setting; 3 and 1 start it
			game.Do("send FrameTapSolo 0 Common;send washerHandleClick 1;send washerHandleClick 1;send washerHandleClick 2");
			Assert.False(manager.bwasherHandleCompFlg);
			// This click is the third on handle 1, which with handle 2's one click starts the
			// washer. Ending the zoom, changing view and clicking handle 1 again while it runs
			// must change nothing.
			game.Do("send washerHandleClick 1;send zoomEndClick 1 Washer;send footerViewChangeClick 8;send washerHandleClick 1");
			Assert.True(manager.bZoomFlg);
			Assert.Equal(9, manager.panelViewNumber);
			// The count is three, not four: the click sent after the washer started is not
			// counted.
			Assert.Equal(3, manager.iWaherHandle1RotaionNum);
			// After a wait of 9 the cover must show open and moving must be allowed again.
			game.Do("wait 9");
			Assert.Equal("bg19_ZmWashOpen", manager.uisZmWahserCover.spriteName);
			Assert.True(manager.bMoveOKFlg);
			Assert.Empty(game.Errors);
		}
	}
}
