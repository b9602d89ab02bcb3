/*
 * Plays room 2 through the command host, with commands split on newlines here. Route takes a save
 * with one cleared stage from the room select to the clear scene. The other tests start in Room002
 * itself and check the shelf code, refused items, steps out of order, and leaving a close-up
 * before its item is taken. Some tests set GameManager flags directly to skip the steps that would
 * set them. Each test expects no printed error.
 */
using System.Linq;
using Xunit;

public class Room2Tests
{
	static string Times(int n, string command)
	{
		// Every copy ends with a newline, so pieces concatenate directly: Times(2, "send x") gives
		// "send x\nsend x\n".
		return string.Concat(Enumerable.Repeat(command + "\n", n));
	}

	static string Dial(int digit, int turns)
	{
		// Turns one digit of the panel lock. The tests expect each down turn to raise the digit by
		// one, so that nine more turns after 4 bring back 3.
		return Times(turns, "send inputLockPanel " + digit + " down");
	}

	/// <summary>Room002 as a player plays it, from the room select to the clear screen.</summary>
	static readonly string Route =
		"send roomSelectActionNomal 2\nwait 2\nsend gameSceneMove\nwait 1\nsend FrameTap\n" +
		// the bear key changes; the shelf's four screws give the triangle
		"send itemChoiceOn 1 Item1\nsend zoomStartClick 1 Item1\nsend keyClick\nwait 2\nsend FrameTap\n" +
		"send footerViewChangeClick 4\nsend itemChoiceOn 1 Item1\nsend zoomStartClick 1 Shelf\n" +
		"send screwClick 1\nsend screwClick 2\nsend screwClick 3\nsend screwClick 4\nwait 1.2\n" +
		"send shelfUnderCoverClick 0 Open\nsend zoomStartClick 1 Item2\nsend itemGet 0 Item2\nsend zoomEndClick 1 Shelf\n" +
		// the picture's four wall screws give the circle
		"send footerViewChangeClick 1\nsend zoomStartClick 1 LuluPic\n" +
		"send luluWallScrewClick 1\nsend luluWallScrewClick 2\nsend luluWallScrewClick 3\nsend luluWallScrewClick 4\nwait 1.2\n" +
		"send luluPicClick 0 Open\nsend zoomStartClick 1 Item3\nsend itemGet 0 Item3\nsend zoomEndClick 1 LuluPic\n" +
		// the floor hole gives the square; the three blocks open the box, which holds the mirror
		"send footerViewChangeClick 2\nsend zoomStartClick 1 FloorBg2\nsend floorgHoleClick\nsend FrameTapSolo 0 Common\n" +
		"send zoomStartClick 1 Item4\nsend itemGet 0 Item4\nsend zoomEndClick 1 FloorBg2\nsend zoomStartClick 1 BoxBg2\n" +
		"send itemChoiceOn 2 Item2\nsend boxClick 0 Open\nsend FrameTapSolo 0 Common\n" +
		"send itemChoiceOn 3 Item3\nsend boxClick 0 Open\nsend FrameTapSolo 0 Common\n" +
		"send itemChoiceOn 4 Item4\nsend boxClick 0 Open\nwait 1\nsend FrameTapSolo 0 Common\n" +
		"send boxClick 0 Open\nsend zoomStartClick 1 Item5\nsend itemGet 0 Item5\nsend zoomEndClick 1 BoxBg2\n" +
		// the mirror shines on the green object; then the shelf code 843 gives the blue key
		"send zoomStartClick 1 WindowBg2\nsend itemChoiceOn 2 Item5\nsend greenObjClick\nwait 1.5\nsend zoomEndClick 1 WindowBg2\n" +
		"send footerViewChangeClick 1\nsend footerViewChangeClick 4\nsend zoomStartClick 1 Shelf\nsend zoomStartClick 1 shelfUpperCover\n" +
		Dial(1, 8) + Dial(2, 4) + Dial(3, 3) + "wait 1\nsend FrameTapSolo 0 Common\nsend zoomEndClick 1 shelfUpperCover\n" +
		"send shelfUpperCoverClick 0 Open\nsend zoomStartClick 1 Item6\nsend itemGet 0 Item6\n" +
		// the blue key opens the door's blue lock
		"send FrameTap\nsend FrameTap\nsend FrameTap\nwait 4\nsend itemChoiceOn 2 Item6\nsend blueRockBg3Click\nwait 3.3\n" +
		"send FrameTap\nsend FrameTap\nsend FrameTap\nsend FrameTap\nwait 3";

	/// <summary>Room002 at its start, the opening talk closed.</summary>
	static Game Room2()
	{
		// One cleared stage and challenge stage 2. The single FrameTap is the same one the full
		// route sends right after entering the room.
		return new Game("Room002", clearedStages: 1, stage: 2).Do("send FrameTap");
	}

	[Fact]
	public void TheRoomIsPlayedFromItsStartToTheClearScreen()
	{
		// Starts one scene earlier than Room2(), because the route itself selects room 2 and moves
		// into the game scene.
		using (Game game = new Game("RoomSelectScene", clearedStages: 1))
		{
			game.Do(Route);
			Assert.Empty(game.Errors);
			Assert.Contains("[scene] Room002", game.Printed);
			Assert.Equal("[scene] ClearScene", game.Scene);
			// Clearing room 2 saves two cleared stages.
			Assert.Equal(2, GameinfoScript.getClearStage());
		}
	}

	[Fact]
	public void TheShelfCodeOpensTheLockOnlyWhenRightAndAfterTheMirrorShines()
	{
		using (Game game = Room2())
		{
			GameManager manager = game.Find<GameManager>();
			// Enters the right code, 843, before the mirror has shone; the lock must stay shut.
			game.Do("send footerViewChangeClick 4\nsend zoomStartClick 1 Shelf\nsend zoomStartClick 1 shelfUpperCover\n" + Dial(1, 8) + Dial(2, 4) + Dial(3, 3));
			Assert.False(manager.bShelfLockReleaseFlg);
			// The flag is set directly to skip the mirror step. One more turn on dial 3 makes 844,
			// which must stay shut; nine further turns bring the digit back round to 843, which
			// opens the lock.
			manager.bMirrorShineFlg = true;
			game.Do(Dial(3, 1));
			Assert.Equal("844", manager.strLockText);
			Assert.False(manager.bShelfLockReleaseFlg);
			game.Do(Dial(3, 9));
			Assert.True(manager.bShelfLockReleaseFlg);
			Assert.Empty(game.Errors);
		}
	}

	[Fact]
	public void AnItemUsedWhereItDoesNotFitDoesNothing()
	{
		using (Game game = Room2())
		{
			GameManager manager = game.Find<GameManager>();
			game.Do("send itemChoiceOn 1 Item1\nsend footerViewChangeClick 2\nsend zoomStartClick 1 BoxBg2\nsend boxClick 0 Open\nsend FrameTapSolo 0 Common");
			// With the key (Item1) chosen, the box click must set none of the three shape flags
			// and leave the box shut.
			Assert.False(manager.bTriangleSetFlg || manager.bCircleSetFlg || manager.bSquareSetFlg || manager.bBoxOpenFlg);
			game.Do("send zoomEndClick 1 BoxBg2\nsend zoomStartClick 1 WindowBg2\nsend greenObjClick\nwait 2\nsend FrameTapSolo 0 Common");
			Assert.False(manager.bMirrorShineFlg);
			game.Do("send zoomEndClick 1 WindowBg2\nsend footerViewChangeClick 3\nsend blueRockBg3Click\nwait 4");
			Assert.False(manager.bStageClearFlg);
			// The three refused uses must print exactly these three Common lines, in this order,
			// and no other Common line.
			Assert.Equal(new[] { "[text] Common line 8", "[text] Common line 13", "[text] Common line 20" },
				game.Printed.Where(l => l.StartsWith("[text] Common")));
			// A refused use leaves the item chosen and its icon in place.
			Assert.True(manager.bItem1ChoiceFlg);
			Assert.NotNull(manager.item1IconObj);
			Assert.Empty(game.Errors);
		}
	}

	[Fact]
	public void StepsTakenTooEarlyAreRefused()
	{
		using (Game game = Room2())
		{
			GameManager manager = game.Find<GameManager>();
			// before the bear key changes, no screw turns and the floor stays shut
			game.Do("send itemChoiceOn 1 Item1\nsend footerViewChangeClick 4\nsend zoomStartClick 1 Shelf\n" +
				"send screwClick 1\nsend screwClick 2\nsend screwClick 3\nsend screwClick 4\nwait 1.2\nsend zoomEndClick 1 Shelf\n" +
				"send footerViewChangeClick 1\nsend zoomStartClick 1 LuluPic\n" +
				"send luluWallScrewClick 1\nsend luluWallScrewClick 2\nsend luluWallScrewClick 3\nsend luluWallScrewClick 4\nwait 1.2\nsend zoomEndClick 1 LuluPic\n" +
				"send footerViewChangeClick 2\nsend zoomStartClick 1 FloorBg2\nsend floorgHoleClick\nsend FrameTapSolo 0 Common\nsend zoomEndClick 1 FloorBg2");
			// With the key not yet changed, neither set of screws opens its cover, and the floor
			// hole stays shut.
			Assert.False(manager.bShelfUnderCoverOpenFlg);
			Assert.False(manager.bLuluWallOpenFlg);
			Assert.False(manager.bFloorOpenFlg);
			// The refusal's line must have been printed.
			Assert.Contains("[text] Common line 16", game.Printed);
			// with the changed key, the shelf cover stays shut until the fourth screw is out
			game.Do("send zoomStartClick 1 Item1\nsend keyClick\nwait 2\nsend FrameTap\nsend footerViewChangeClick 1\nsend footerViewChangeClick 4\n" +
				"send itemChoiceOn 1 Item1\nsend zoomStartClick 1 Shelf\nsend screwClick 1\nsend screwClick 2\nsend screwClick 3\nwait 1.2");
			// Three screws out of four is not enough to open the cover.
			Assert.False(manager.bShelfUnderCoverOpenFlg);
			game.Do("send screwClick 4\nwait 1.2");
			Assert.True(manager.bShelfUnderCoverOpenFlg);
			Assert.Empty(game.Errors);
		}
	}

	[Fact]
	public void ClosingTheMirrorCloseUpBeforeTakingItBringsBackTheOpenBox()
	{
		using (Game game = Room2())
		{
			GameManager manager = game.Find<GameManager>();
			// Set directly so the box shows open without using the three blocks.
			manager.bBoxOpenFlg = true;
			// Zooms on the mirror and leaves its close-up with zoomEndClick on Item5, without
			// sending itemGet.
			game.Do("send footerViewChangeClick 2\nsend zoomStartClick 1 BoxBg2\nsend boxClick 0 Open\nsend zoomStartClick 1 Item5\nsend zoomEndClick 1 Item5");
			Assert.Empty(game.Errors);
			// The box close-up must come back with its open sprite, not a closed one.
			Assert.Equal("bg2_ZmBox_Open", manager.uisZmBoxBg2.spriteName);
			// Host.Look prints child objects indented, and trailing spaces are trimmed before the
			// mirror copy's line is matched.
			Assert.Contains("    Mirror(Clone)", Host.Look().Split('\n').Select(l => l.TrimEnd()));
			game.Do("send zoomStartClick 1 Item5\nsend itemGet 0 Item5");
			// The mirror can still be taken afterwards.
			Assert.True(manager.item5GetFlg);
			Assert.Empty(game.Errors);
		}
	}

	[Fact]
	public void ClosingTheTriangleCloseUpBeforeTakingItBringsBackTheOpenCover()
	{
		using (Game game = Room2())
		{
			// Changes the key, removes all four screws, opens the lower cover, then leaves the
			// triangle close-up without taking the item.
			game.Do("send zoomStartClick 1 Item1\nsend keyClick\nwait 2\nsend FrameTap\nsend footerViewChangeClick 4\nsend itemChoiceOn 1 Item1\nsend zoomStartClick 1 Shelf\n" +
				"send screwClick 1\nsend screwClick 2\nsend screwClick 3\nsend screwClick 4\nwait 1.2\n" +
				"send shelfUnderCoverClick 0 Open\nsend zoomStartClick 1 Item2\nsend zoomEndClick 1 Item2");
			// The lower cover's open sprite must be restored.
			Assert.Equal("bg4_ZmShelf_SitaOpen", game.Find<GameManager>().uisZmShelfUnderBg4.spriteName);
			Assert.Contains("    Triangle(Clone)", Host.Look().Split('\n').Select(l => l.TrimEnd()));
			Assert.Empty(game.Errors);
		}
	}
}
