// Room004 (Stage4): the whole room through the host, then the rules of its post lock, its
// flowerbed order and its items.
using System.Linq;
using Xunit;

/// <summary>
/// Each test builds its own Game from the room select with three stages cleared, drives it with
/// semicolon-separated host commands, and reads back the printed lines, the scene, the errors or
/// fields of components found in the scene.
/// </summary>
public class Room4Tests
{
	/// <summary>
	/// Enters room 4 from the room select: picks the room, waits, moves to the game scene and taps
	/// past the first frame. Tests append more commands after a semicolon.
	/// </summary>
	const string Enter = "send roomSelectActionNomal 4;wait 2;send gameSceneMove;wait 1;send FrameTap";

	/// <summary>
	/// Turns press counts into inputLockPanel presses, one argument per wheel, numbered from 1.
	/// Dial(0, 0, 0, 0, 1) gives the single command "send inputLockPanel 5 down". A zero count adds
	/// nothing for its wheel.
	/// </summary>
	static string Dial(params int[] downs)
	{
		return string.Join(";", downs.SelectMany((n, i) => Enumerable.Repeat("send inputLockPanel " + (i + 1) + " down", n)));
	}

	/// <summary>Whether the screen (the host's look) shows a copy of the prefab name.</summary>
	static bool Shown(Game game, string name)
	{
		// Only lines printed after this count come from the look below, so earlier output cannot
		// make a match.
		int from = game.Printed.Count;
		game.Do("look");
		// A printed entry may hold several lines. Each line is trimmed and compared whole with the
		// clone name, so Ground does not match GroundSeed(Clone).
		return game.Printed.Skip(from).SelectMany(l => l.Split('\n')).Any(l => l.Trim() == name + "(Clone)");
	}

	[Fact]
	public void RoomPlaysFromStartToClearScene()
	{
		using (Game game = new Game("RoomSelectScene", clearedStages: 3))
		{
			game.Do(Enter);
			Assert.Equal("[scene] Room004", game.Scene);
			// The route collects items 2 to 6, works the flowerbed and the wash stand, and dials
			// the post with Dial(5, 6, 7, 4, 6). It then uses Item6 on the room door. Each wait
			// lets timed scenes finish before the next tap.
			game.Do("send footerViewChangeClick 7;send footerViewChangeClick 6;send kumadeClick;send itemGet 0 Item2;"
				+ "send footerViewChangeClick 7;send footerViewChangeClick 8;send jyoroClick;send itemGet 0 Item5;"
				+ "send footerViewChangeClick 9;send doorMove 3;send footerViewChangeClick 4;send zoomStartClick 1 DeskBg4;"
				+ "send scoopClick;send itemGet 0 Item3;send zoomEndClick 1 DeskBg4;send footerViewChangeClick 3;send doorMove 9;"
				+ "send zoomStartClick 1 GroundBg9;send itemChoiceOn 4 Item3;send groundBg9Click;send itemGet 0 Item4;"
				+ "send zoomEndClick 1 GroundBg9;send footerViewChangeClick 5;send zoomStartClick 1 Flowerbed;"
				+ "send itemChoiceOn 2 Item2;send flowerbedClick;send itemChoiceOn 4 Item3;send flowerbedClick;"
				+ "send itemChoiceOn 1 Item1;send flowerbedClick;wait 5;send FrameTap;send FrameTap;wait 1;"
				+ "send zoomEndClick 1 Flowerbed;send footerViewChangeClick 6;send footerViewChangeClick 7;"
				+ "send zoomStartClick 1 WashStand;send itemChoiceOn 5 Item4;send washStandClick;send FrameTapSolo 0 Common;"
				+ "send washStandClick;send itemChoiceOn 3 Item5;send washStandClick;send zoomEndClick 1 Item5;"
				+ "send footerViewChangeClick 6;send footerViewChangeClick 5;send zoomStartClick 1 Flowerbed;"
				+ "send itemChoiceOn 3 Item5;send holeClick;wait 9.3;send FrameTap;send FrameTap;wait 2;"
				+ "send FrameTap;send FrameTap;wait 4;send FrameTap;send zoomEndClick 1 Flowerbed;"
				+ "send footerViewChangeClick 9;send footerViewChangeClick 8;send zoomStartClick 1 Post;"
				+ Dial(5, 6, 7, 4, 6) + ";wait 1;send FrameTapSolo 0 Common;send postClick 0 Open;"
				+ "send zoomStartClick 1 Item6;send itemGet 0 Item6;send FrameTap;send itemChoiceOn 5 Item6;"
				+ "send roomDoorClick;wait 2;send FrameTap;send FrameTap;send FrameTap;send FrameTap;send FrameTap;wait 3");
			Assert.Empty(game.Errors);
			Assert.Equal("[scene] ClearScene", game.Scene);
			// Clearing room 4 raises the saved clear stage from 3 to 4.
			Assert.Equal(4, GameinfoScript.getClearStage());
		}
	}

	[Fact]
	public void PostOpensOnlyForItsCodeAndOnlyAfterTheFlower()
	{
		using (Game game = new Game("RoomSelectScene", clearedStages: 3))
		{
			// The manager is found once, and its flags are read again after later commands.
			GameManager gm = game.Do(Enter + ";send footerViewChangeClick 7;send footerViewChangeClick 8;send zoomStartClick 1 Post").Find<GameManager>();
			game.Do(Dial(5, 6, 7, 4, 6) + ";wait 1");
			Assert.False(gm.bPostLockReleaseFlg);		// the right code, but no flower yet
			// With the lock still shut, opening the post only prints a line and shows no key.
			game.Do("send postClick 0 Open");
			Assert.Contains("[text] Common line 61", game.Printed);
			Assert.False(Shown(game, "KeyInPost"));

			game.Do("send FrameTapSolo 0 Common");
			// Sets the flowerbed flag directly instead of playing the flowerbed steps, so only the
			// lock rule is tested next.
			gm.bFlowerbedCompFlg = true;
			game.Do(Dial(0, 0, 0, 0, 1) + ";wait 1");		// 56747
			Assert.False(gm.bPostLockReleaseFlg);
			// Nine more presses on the fifth wheel bring 56747 back to 56746. The test expects
			// that code to release the lock now that the flower flag is set.
			game.Do(Dial(0, 0, 0, 0, 9) + ";wait 1;send FrameTapSolo 0 Common;send postClick 0 Open");	// 56746
			Assert.True(gm.bPostLockReleaseFlg);
			Assert.True(Shown(game, "KeyInPost"));
			Assert.Empty(game.Errors);
		}
	}

	[Fact]
	public void FlowerbedRefusesStepsTakenTooEarly()
	{
		using (Game game = new Game("RoomSelectScene", clearedStages: 3))
		{
			// Item2 is handed over directly with itemGet, and Stage4 is found so its soil flag can
			// be read at the end.
			Stage4 stage = game.Do(Enter + ";send itemGet 0 Item2;send footerViewChangeClick 5;send zoomStartClick 1 Flowerbed").Find<Stage4>();
			game.Do("send itemChoiceOn 1 Item1;send flowerbedClick;wait 5");		// seeds before the rake
			Assert.Contains("[text] Common line 44", game.Printed);
			Assert.False(Shown(game, "Ground"));
			Assert.False(Shown(game, "GroundSeed"));

			// The rake is used first, so the ground appears. The seeds are still refused because
			// the hole is not dug yet.
			game.Do("send FrameTapSolo 0 Common;send itemChoiceOn 2 Item2;send flowerbedClick");
			Assert.True(Shown(game, "Ground"));
			game.Do("send itemChoiceOn 1 Item1;send flowerbedClick;wait 5");		// seeds before the hole
			Assert.Contains("[text] Common line 45", game.Printed);
			Assert.False(Shown(game, "GroundSeed"));
			Assert.False(stage.bSoilFlg);
			Assert.Empty(game.Errors);
		}
	}

	[Fact]
	public void ItemsUsedWhereTheyDoNotFitDoNothing()
	{
		using (Game game = new Game("RoomSelectScene", clearedStages: 3))
		{
			GameManager gm = game.Do(Enter + ";send itemGet 0 Item2;send footerViewChangeClick 7;send zoomStartClick 1 WashStand").Find<GameManager>();
			game.Do("send itemChoiceOn 2 Item2;send washStandClick");		// the rake on the wash stand
			Assert.Contains("[text] Common line 57", game.Printed);
			Assert.False(gm.bFaucetSetFlg);
			// The wrong target does not use up the rake: its icon object still exists.
			Assert.True(gm.item2IconObj != null);

			game.Do("send FrameTapSolo 0 Common;send itemChoiceOn 1 Item1;send groundBg9Click");	// seeds on the ground of view 9
			Assert.Contains("[text] Common line 40", game.Printed);
			Assert.False(gm.bHoleBg9Flg);

			game.Do("send FrameTapSolo 0 Common;send itemChoiceOn 2 Item2;send roomDoorClick;wait 3");	// the rake in the door
			Assert.Contains("[text] Common line 59", game.Printed);
			Assert.False(gm.bStageClearFlg);
			Assert.Equal("[scene] Room004", game.Scene);
			Assert.Empty(game.Errors);
		}
	}

	[Fact]
	public void TheRakeLiesOnView6NotInTheZoomPanel()
	{
		using (Game game = new Game("RoomSelectScene", clearedStages: 3))
		{
			GameManager gm = game.Do(Enter).Find<GameManager>();
			// Right after entering, the rake's parent is the UI panel itself.
			Assert.Same(gm.goUIPanel.transform, gm.goKumade.transform.parent);
			Assert.Empty(game.Errors);
		}
	}
}
