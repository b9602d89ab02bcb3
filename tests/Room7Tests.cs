/*
 * Checks room 7 through the host. One test runs Route from the room select through the ending to
 * the all-clear screen. The others use Room() to build the game in Room007 at stage 7 and test the
 * fireplace colour lock, the picture order, the lamp at the chest, the box under the bed, the blue
 * star and the car. Route pieces are string constants without trailing semicolons, so they are
 * joined with ";". Shows reads the host's look output, and assertions mostly use the last text
 * line, manager flags and what is shown.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class Room7Tests
{
	// The room's first talk: two lines, the sofa moved, one line in view 18.
	const string Talk = "tap FooterBtn;tap FooterBtn;wait 4;tap FooterBtn";
	/// <summary>
	/// Lifts the sofa cushion for the lamp (Item5) and ends in view 17.
	/// </summary>
	const string Lamp = "send zoomStartClick 1 Sofa;send cusionClick 0 Up;send itemGet 0 Item5;send zoomEndClick 1 Sofa;send footerViewChangeClick 17";
	/// <summary>
	/// Four lamp clicks free Item3, whose flag the blue star test reads.
	/// </summary>
	const string BlueStar = "send lumpClick;send lumpClick;send lumpClick;send lumpClick;send itemGet 0 Item3";
	/// <summary>
	/// Presses wheel 1 once, wheels 2 and 3 twice and wheel 4 once, giving 1221, then waits and
	/// taps the line away.
	/// </summary>
	const string ColourLock = "send zoomStartClick 1 FireplaceBox;send inputLockPanelColor 1 down;send inputLockPanelColor 2 down;send inputLockPanelColor 2 down;"
		+ "send inputLockPanelColor 3 down;send inputLockPanelColor 3 down;send inputLockPanelColor 4 down;wait 1;tap FooterBtn";
	// View 17 to view 1 through the garden door (its first tap only unlocks it) and the bedroom.
	const string ToTheBed = "send gardenDoorBg17Click;tap FooterBtn;send gardenDoorBg17Click;send footerViewChangeClick 5;send footerViewChangeClick 9;"
		+ "send doorMove 3;send footerViewChangeClick 2;send footerViewChangeClick 1";
	/// <summary>
	/// Taps pictures 4, 3, 2, 1, 4 in that order and waits for the result.
	/// </summary>
	const string Pictures = "send wallPicClick 4;send wallPicClick 3;send wallPicClick 2;send wallPicClick 1;send wallPicClick 4;wait 1.5";

	/// <summary>
	/// Joins the pieces above with the steps for items 1 to 9. It ends by using Item9 on the chest
	/// keyhole and tapping through the lines.
	/// </summary>
	const string Route = "send roomSelectActionNomal 7;wait 2;send gameSceneMove;wait 1;tap FooterBtn;tap FooterBtn;wait 4;tap FooterBtn;"
		+ Lamp + ";send zoomStartClick 1 Hook;send itemGet 0 Item1;send zoomEndClick 1 Hook;"
		+ "send itemChoiceOn 2 Item1;send zoomStartClick 2 Item1;send bagClick 0 Open;send itemGet 0 Item4;send zoomEndClick 2 Item1;"
		+ BlueStar + ";" + ColourLock + ";send firePlaceBoxClick 0 Open;send itemGet 0 Item8;send zoomEndClick 1 FireplaceBox;"
		+ "send itemChoiceOn 1 Item5;send zoomStartClick 1 Item5;send flashlightTailClick 0 On;send flashlightTailClick 0 On;send itemGet 0 Item6;send zoomEndClick 1 Item5;"
		+ "send itemChoiceOn 4 Item8;send zoomStartClick 4 Item8;send carClick 0 Ura;send carClick 0 Open;send itemChoiceOn 5 Item6;send carClick 0 Close;send zoomEndClick 4 Item8;"
		+ ToTheBed + ";send zoomStartClick 1 BedUnder;send itemChoiceOn 4 Item8;send underBedClick;wait 8;send itemGet 0 Item7;send zoomEndClick 1 BedUnder;"
		+ "send itemChoiceOn 4 Item7;send zoomStartClick 4 Item7;send boxBg1Click;send boxBg1Click;send itemGet 0 Item9;"
		+ "send footerViewChangeClick 2;send footerViewChangeClick 3;send doorMove 9;send footerViewChangeClick 5;send footerViewChangeClick 6;send livingDoorClick;"
		+ "send footerViewChangeClick 19;send zoomStartClick 1 WallBg19;" + Pictures + ";send itemGet 0 Item2;send zoomEndClick 1 WallBg19;"
		+ "send footerViewChangeClick 18;send tresureBoxClick;send itemChoiceOn 5 Item2;send zmTresureBoxClick;send itemChoiceOn 3 Item3;send zmTresureBoxClick;"
		+ "send itemChoiceOn 2 Item4;send zmTresureBoxClick;wait 3;tap FooterBtn;"
		+ "send tresureBoxClick;send itemChoiceOn 4 Item9;send keyHoleClick;wait 1;tap FooterBtn;tap FooterBtn;tap FooterBtn;tap FooterBtn;tap FooterBtn;tap FooterBtn;wait 2";

	static Game Room()
	{
		// Starts in Room007 itself with six stages cleared and stage 7, skipping the room select.
		return new Game("Room007", clearedStages: 6, stage: 7);
	}

	/// <summary>Whether the screen shows an object of exactly this name.</summary>
	static bool Shows(string name)
	{
		// Only the text before the first space of each trimmed look line is compared, so a longer
		// name with the same start does not match.
		return Host.Look().Split('\n').Any(l => l.Trim().Split(' ')[0] == name);
	}

	[Fact]
	public void PlayedFromTheRoomSelectThroughTheEndingToTheAllClearScreen()
	{
		using (Game game = new Game("RoomSelectScene", clearedStages: 6))
		{
			game.Do(Route);
			// The route ends in the opening scene, which now shows the first ending page.
			Assert.Equal("[scene] OpenningScene", game.Scene);
			Assert.Equal("[text] Ending, page 1", game.Printed.Last(l => l.StartsWith("[text]")));
			// Eight page turns, each after 2.5 seconds, step through the ending pages.
			game.Do(string.Concat(Enumerable.Repeat("wait 2.5;send nextTap;", 8)) + "wait 1");
			// The scenes must come in exactly this order, with no other scene between them.
			Assert.Equal(new[] { "[scene] RoomSelectScene", "[scene] StageStart", "[scene] Room007", "[scene] OpenningScene", "[scene] AllClearScene" },
				game.Printed.Where(l => l.StartsWith("[scene]")));
			Assert.Contains("[text] Ending, page 8", game.Printed);
			Assert.Empty(game.Errors);
			// The ending saves no clear progress of its own, and the all-clear screen drops the
			// ending flag again.
			Assert.Equal(6, GameinfoScript.getClearStage());
			Assert.Equal(7, GameinfoScript.challengeStageNum);
			Assert.False(GameinfoScript.bTrueEndFlg);
		}
	}

	[Fact]
	public void AWrongColourCodeLeavesTheFireplaceBoxShut()
	{
		using (Game game = Room())
		{
			// 1211, one press short of 1221 on the third wheel.
			game.Do(Talk + ";send footerViewChangeClick 17;send zoomStartClick 1 FireplaceBox;send inputLockPanelColor 1 down;send inputLockPanelColor 2 down;"
				+ "send inputLockPanelColor 2 down;send inputLockPanelColor 3 down;send inputLockPanelColor 4 down;wait 1;send firePlaceBoxClick 0 Open");
			// The third wheel is one press short, so the box stays locked and shows no car.
			Assert.False(game.Find<GameManager>().bFireplaceBoxReleaseFlg);
			Assert.Equal("[text] Common line 101", game.Printed.Last(l => l.StartsWith("[text]")));
			Assert.False(Shows("Car(Clone)"));
			// The wheels keep their colours: one more press on the third makes 1221.
			game.Do("tap FooterBtn;send inputLockPanelColor 3 down;wait 1;tap FooterBtn;send firePlaceBoxClick 0 Open");
			Assert.True(game.Find<GameManager>().bFireplaceBoxReleaseFlg);
			Assert.True(Shows("Car(Clone)"));
			Assert.Empty(game.Errors);
		}
	}

	[Fact]
	public void AWrongPictureOrderGivesNoStar()
	{
		using (Game game = Room())
		{
			game.Do(Talk + ";send footerViewChangeClick 19;send zoomStartClick 1 WallBg19;"
				+ "send wallPicClick 1;send wallPicClick 2;send wallPicClick 3;send wallPicClick 4;send wallPicClick 4;wait 1.5");
			Assert.False(Shows("StarYellow(Clone)"));
			// Closing the zoom forgets the taps, so the right order works afterwards.
			game.Do("send zoomEndClick 1 WallBg19;send zoomStartClick 1 WallBg19;" + Pictures);
			Assert.True(Shows("StarYellow(Clone)"));
			Assert.Empty(game.Errors);
		}
	}

	[Fact]
	public void TheLampDoesNothingAtTheChestNorAtItsKeyhole()
	{
		using (Game game = Room())
		{
			// The lamp is used on the open chest and then on its keyhole.
			game.Do(Talk + ";" + Lamp + ";send footerViewChangeClick 18;send tresureBoxClick;send itemChoiceOn 1 Item5;send zmTresureBoxClick;send keyHoleClick;wait 1");
			Assert.Equal("[text] Common line 103", game.Printed.Last(l => l.StartsWith("[text]")));
			Assert.DoesNotContain(game.Printed, l => l.StartsWith("[text] Room 7, talk 23"));
			// The lamp stays in hand, and no star appears on the chest.
			Assert.True(game.Find<GameManager>().item5GetFlg);
			Assert.False(Shows("YellowStarOnBox(Clone)") || Shows("BlueStarOnBox(Clone)") || Shows("RedStarOnBox(Clone)"));
			Assert.Empty(game.Errors);
		}
	}

	[Fact]
	public void TheBoxUnderTheBedCannotBeTakenBeforeTheCarPushesItOut()
	{
		using (Game game = Room())
		{
			// The lit lamp shows the box under the bed, but it is out of reach.
			game.Do(Talk + ";" + Lamp + ";" + ToTheBed + ";send itemChoiceOn 1 Item5;send zoomStartClick 1 Item5;send flashlightClick 0 On;send zoomEndClick 1 Item5;"
				+ "send zoomStartClick 1 BedUnder;send itemChoiceOn 1 Item5;send underBedClick;tap FooterBtn");
			Assert.True(Shows("ItemBoxUnderBed(Clone)"));
			// Zooming on Item7 and taking it gives neither its item line nor its flag.
			game.Do("send zoomStartClick 1 Item7;send itemGet 0 Item7");
			Assert.DoesNotContain("[text] Item line 54", game.Printed);
			Assert.False(game.Find<GameManager>().item7GetFlg);
			Assert.Empty(game.Errors);
		}
	}

	[Fact]
	public void TakingTheBlueStarLeavesTheWashStandItsHandle()
	{
		using (Game game = Room())
		{
			// After taking the blue star, the route goes through the garden door to view 7 and
			// zooms on the wash stand.
			game.Do(Talk + ";send footerViewChangeClick 17;" + BlueStar + ";send gardenDoorBg17Click;tap FooterBtn;send gardenDoorBg17Click;send footerViewChangeClick 7;send zoomStartClick 1 WashStand");
			Assert.True(game.Find<GameManager>().item3GetFlg);
			Assert.True(Shows("ZmWashStandHandle(Clone)"));
			game.Do("send washStandClick");
			// Clicking the wash stand makes the water music the last printed line.
			Assert.Equal("[bgm] Water", game.Printed.Last());
			Assert.Empty(game.Errors);
		}
	}

	[Fact]
	public void TheCarRunWithNoBatteryBeforeTheBoxIsOutDoesNothing()
	{
		using (Game game = Room())
		{
			// The car is taken and clicked with Ura but gets no Item6, then is used under the bed.
			game.Do(Talk + ";send footerViewChangeClick 17;" + ColourLock + ";send firePlaceBoxClick 0 Open;send itemGet 0 Item8;send zoomEndClick 1 FireplaceBox;"
				+ "send itemChoiceOn 1 Item8;send zoomStartClick 1 Item8;send carClick 0 Ura;send zoomEndClick 1 Item8;" + ToTheBed
				+ ";send zoomStartClick 1 BedUnder;send itemChoiceOn 1 Item8;send underBedClick;wait 8");
			Assert.True(game.Find<GameManager>().item8GetFlg);
			// After the 8 second wait, no gallery clone is shown.
			Assert.False(Shows("Gallery9(Clone)"));
			Assert.Empty(game.Errors);
		}
	}
}
