// The jobs every room shares (GameManager*.cs, TalkingFrameManager.cs), played through the host.
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test starts a Game at a named scene and drives it with semicolon-separated script steps
/// through Do. It then checks the GameManager fields, the printed lines, or the screen text from
/// Host.Look. Every test except the sound one also requires game.Errors to stay empty.
/// </summary>
public class RoomJobTests
{
	// Room001 from its stage banner: the first talk, the door cut-scene, talk row 6, the first help.
	const string Room1 = "send gameSceneMove;wait 1;send FrameTap;send FrameTap;send FrameTap;wait 7;send FrameTap;wait 1;send closeHelp";

	/// <summary>
	/// Enters a room from RoomSelectScene. roomSelectActionNomal with the stage number reaches that
	/// room's banner after wait 2, and gameSceneMove with wait 1 loads the room, so Room(3) ends in
	/// Room003, as ScreenTests also shows.
	/// </summary>
	static string Room(int stage)
	{
		return "send roomSelectActionNomal " + stage + ";wait 2;send gameSceneMove;wait 1";
	}

	/// <summary>
	/// Counts exact matches only, so a sound or ad line printed twice gives 2; the tests use this
	/// to prove a one-shot event happened once.
	/// </summary>
	static int Count(Game game, string line)
	{
		return game.Printed.Count(l => l == line);
	}

	[Fact]
	public void ViewsMoveTheArrowsWrapAtTheRoomsEndsAndTheTitleFollows()
	{
		using (Game game = new Game("RoomSelectScene", clearedStages: 2))
		{
			// zoomEndClick on LaundryPole closes that close-up, so the footer view buttons respond
			// afterwards.
			game.Do(Room(3) + ";send FrameTap;send FrameTap;send FrameTap;wait 6;send FrameTap;send zoomEndClick 1 LaundryPole");
			GameManager gm = game.Find<GameManager>();
			// From view 9 the arrows point to 8 and 5, and from view 5 they point to 9 and 6, so 5
			// and 9 are neighbours across the wrap; views 5 and 9 also share header title 2.
			game.Do("send footerViewChangeClick 9");
			Assert.Equal(new[] { 8, 5 }, new[] { gm.gbmFooterBtnLeft.intArgument, gm.gbmFooterBtnRight.intArgument });
			Assert.Equal("common_header_title2", gm.uisPlace.spriteName);
			game.Do("send footerViewChangeClick 5");
			Assert.Equal(new[] { 9, 6 }, new[] { gm.gbmFooterBtnLeft.intArgument, gm.gbmFooterBtnRight.intArgument });
			// View 3 sits mid-range, so its arrows are simply 2 and 4, and it uses header title 1.
			game.Do("send footerViewChangeClick 3");
			Assert.Equal(new[] { 2, 4 }, new[] { gm.gbmFooterBtnLeft.intArgument, gm.gbmFooterBtnRight.intArgument });
			Assert.Equal("common_header_title1", gm.uisPlace.spriteName);
			Assert.Contains("View3(Clone)", Host.Look());
			Assert.Empty(game.Errors);
		}
	}

	[Fact]
	public void ItemsTakeTheLowestFreeSlotAreChosenViewedAndFreeTheSlotWhenUsed()
	{
		using (Game game = new Game("StageStart"))
		{
			game.Do(Room1 + ";send footerViewChangeClick 1;send zoomStartClick 1 Bed");
			GameManager gm = game.Find<GameManager>();
			Assert.True(gm.bZoomFlg);
			// Opening the bed, zooming on Item1 and taking it fills slot 1, the lowest free one;
			// ZoomCancel then clears bZoomFlg.
			game.Do("send bedClick 0 Open;send zoomStartClick 1 Item1;send itemGet 0 Item1;tap ZoomCancel");
			Assert.False(gm.bZoomFlg);
			Assert.Equal(1, gm.item1IconGbm.intArgument);
			Assert.Equal("Iconitem_Bar", gm.uisItem1Icon.spriteName);
			// Selecting the slot-1 item and tapping its spawned icon opens the item's own close-up
			// and prints its text line.
			game.Do("send itemChoiceOn 1 Item1");
			Assert.True(gm.bItem1ChoiceFlg);
			game.Do("tap ItemIcon(Clone)");
			Assert.True(gm.bZoomFlg);
			Assert.Equal("[text] Item line 0", game.Printed.Last(l => l.StartsWith("[text] I")));
			// The butterfly taken at the clock goes to slot 2, the lowest slot still free.
			game.Do("send zoomEndClick 1 Item1;send footerViewChangeClick 4;send zoomStartClick 1 Clock;send butteflyClick;send itemGet 0 Item2;send zoomEndClick 1 Clock");
			Assert.Equal(2, gm.item2IconGbm.intArgument);
			// Using Item2 on LoloPic consumes it, so after the wait its icon is gone and slot 2 is
			// free; Item3, taken next, therefore gets slot 2 rather than 3.
			game.Do("send footerViewChangeClick 1;send zoomStartClick 1 LoloPic;send itemChoiceOn 2 Item2;send loloPicClick;wait 6");
			Assert.DoesNotContain("Iconitem_Butterfly", Host.Look());
			game.Do("send zoomStartClick 1 Desk;send zoomStartClick 1 Item3;send itemGet 0 Item3");
			Assert.Equal(2, gm.item3IconGbm.intArgument);
			Assert.Empty(game.Errors);
		}
	}

	[Fact]
	public void LockPanelsTurnADialPerTapAndOpenOnTheCode()
	{
		using (Game game = new Game("StageStart"))
		{
			game.Do(Room1 + ";send footerViewChangeClick 1;send zoomStartClick 1 Desk;send zoomStartClick 1 DeskLock");
			GameManager gm = game.Find<GameManager>();
			// Each down tap turns one dial a step: four taps on dial 1 show NumberBlue4 and two on
			// dial 2 show NumberBlue2.
			game.Do("send inputLockPanel 1 down;send inputLockPanel 1 down;send inputLockPanel 1 down;send inputLockPanel 1 down;send inputLockPanel 2 down;send inputLockPanel 2 down");
			Assert.Equal("NumberBlue4", gm.uisZmLockNum1.spriteName);
			Assert.Equal("NumberBlue2", gm.uisZmLockNum2.spriteName);
			game.Do("send inputLockPanel 3 down;send inputLockPanel 3 down;send inputLockPanel 3 down;send inputLockPanel 4 down");
			Assert.False(gm.bDeskLockReleaseFlg);
			game.Do("send inputLockPanel 4 down;wait 1");
			Assert.True(gm.bDeskLockReleaseFlg);
			Assert.Equal("[text] Common line 4", game.Printed.Last(l => l.StartsWith("[text]")));
			Assert.Empty(game.Errors);
		}
		// The colour lock behind shelf view 12 in room 5 works the same way: four taps on dial 1
		// and three on dial 2 leave dial 2 on Yellow, and six taps on dial 3 then open it.
		using (Game game = new Game("RoomSelectScene", clearedStages: 4))
		{
			game.Do(Room(5) + ";send FrameTap;send footerViewChangeClick 12;send zoomStartClick 1 ShelfBg12;send zoomStartClick 1 ShelfBg12Lock");
			GameManager gm = game.Find<GameManager>();
			game.Do(string.Join(";", Enumerable.Repeat("send inputLockPanelColor 1 x", 4).Concat(Enumerable.Repeat("send inputLockPanelColor 2 x", 3))));
			Assert.Equal("bg11_ZmShelfZmLock_Yellow", gm.uisZmLockColorNum2.spriteName);
			game.Do(string.Join(";", Enumerable.Repeat("send inputLockPanelColor 3 x", 6)) + ";wait 1");
			Assert.True(gm.bShelfLockBg12ReleaseFlg);
			Assert.Equal("[text] Common line 4", game.Printed.Last(l => l.StartsWith("[text]")));
			Assert.Empty(game.Errors);
		}
	}

	[Fact]
	public void HintsStepWithinTheStagesPagesAndStartAgainOnTheFirst()
	{
		using (Game game = new Game("RoomSelectScene", clearedStages: 1))
		{
			// In room 2 callHint opens on page 5, the stage's first hint page, and prints one
			// interstitial ad line.
			game.Do(Room(2) + ";send FrameTap;send callHint");
			Assert.Equal("[text] Hint page 5", game.Printed.Last(l => l.StartsWith("[text]")));
			Assert.Equal(1, Count(game, "[ads] interstitial"));
			// Minus on the first page prints nothing, so Minus followed by Plus lands on page 6.
			game.Do("send moveHintPage 0 Minus;send moveHintPage 0 Plus");
			Assert.Equal("[text] Hint page 6", game.Printed.Last(l => l.StartsWith("[text]")));
			game.Do("send moveHintPage 0 Plus;send moveHintPage 0 Plus;send moveHintPage 0 Plus;send moveHintPage 0 Plus;send moveHintPage 0 Minus");
			// After skipping pages 5 and 6, the list holds just 7, 8, 9 and then 8. So the fourth
			// Plus on page 9, the last page, printed nothing, and the final Minus stepped back.
			Assert.Equal(new[] { "[text] Hint page 7", "[text] Hint page 8", "[text] Hint page 9", "[text] Hint page 8" },
				game.Printed.Where(l => l.StartsWith("[text] Hint")).Skip(2));
			// Closing the hint and calling it again starts back on page 5, not the last page
			// viewed.
			game.Do("send delHintObj;send callHint");
			Assert.Equal("[text] Hint page 5", game.Printed.Last(l => l.StartsWith("[text]")));
			Assert.Empty(game.Errors);
		}
	}

	[Fact]
	public void AStageLineShownAloneStepsOnAndItsEventFiresOnlyWhenItEnds()
	{
		using (Game game = new Game("RoomSelectScene", clearedStages: 1))
		{
			game.Do(Room(2) + ";send FrameTap;send zoomText 24 Stg02;tap FooterBtn");
			Assert.Equal("[text] Room 2, talk 22, line 4", game.Printed.Last(l => l.StartsWith("[text]")));
			game.Do("tap FooterBtn;send itemChoiceOn 1 Item1;send zoomStartClick 1 Item1;tap FooterBtn");
			// The door sound plays once in all, after the line ends, and not while the line is
			// still showing.
			Assert.Equal(1, Count(game, "[se] asDoorOpentSE"));
			Assert.Empty(game.Errors);
		}
	}

	[Fact]
	public void HelpAndHomeAreRefusedDuringACloseUpATalkOrACutScene()
	{
		using (Game game = new Game("StageStart"))
		{
			// All three steps continue the same game. The first leaves the opening talk showing,
			// the second taps into the cut-scene, and the third closes the help and opens the Desk
			// close-up; in each state showHelp and homeMove change nothing.
			foreach (string refused in new[] { "send gameSceneMove;wait 1", "send FrameTap;send FrameTap;send FrameTap;wait 1",
				"wait 6;send FrameTap;wait 1;send closeHelp;send footerViewChangeClick 1;send zoomStartClick 1 Desk" })
			{
				game.Do(refused + ";send showHelp 2;send homeMove");
				Assert.DoesNotContain("HelpPanelTop", Host.Look());
				Assert.Equal("[scene] Room001", game.Scene);
			}
			// Once the close-up is left, two showHelp 2 calls show the panel on Top_Help2.
			game.Do("send zoomEndClick 1 Desk;send showHelp 2;send showHelp 2");
			Assert.Contains("HelpPanelTop(Clone) [Top_Help2]", Host.Look());
			game.Do("send closeHelp");
			Assert.DoesNotContain("HelpPanelTop", Host.Look());
			Assert.Equal("[scene] Room001", game.Scene);
			game.Do("send homeMove");
			Assert.Equal("[scene] TopScene", game.Scene);
			Assert.Empty(game.Errors);
		}
	}

	[Fact]
	public void GalleryCardsAreSavedOnlyWhenTakenAndThenLeaveTheRoom()
	{
		using (Game game = new Game("RoomSelectScene", clearedStages: 1))
		{
			// galleryZm only shows the card. delGalleryGetObj dismisses it without galleryGet, so
			// iGalleryNo02 stays 0 and the card is back when view 4 is shown again.
			game.Do(Room(2) + ";send FrameTap;send footerViewChangeClick 4;send galleryZm 2 Nomal");
			Assert.Contains("Img [CardGallery_2]", Host.Look());
			game.Do("send delGalleryGetObj;send footerViewChangeClick 1;send footerViewChangeClick 4");
			Assert.Equal(0, PlayerPrefs.GetInt("iGalleryNo02"));
			Assert.Contains("Gallery2(Clone)", Host.Look());
			// galleryGet saves 1 under iGalleryNo02, and after that the card no longer appears in
			// view 4.
			game.Do("send galleryZm 2 Nomal;send galleryGet 2 Nomal;send footerViewChangeClick 1;send footerViewChangeClick 4");
			Assert.Equal(1, PlayerPrefs.GetInt("iGalleryNo02"));
			Assert.DoesNotContain("Gallery2(Clone)", Host.Look());
			// Card 4 lies inside the opened bed; once it is taken, closing and reopening the bed
			// does not bring it back.
			game.Do("send footerViewChangeClick 1;send zoomStartClick 1 Bed;send bedClick 0 Open;send galleryZm 4 Zoom;send galleryGet 4 Zoom;send bedClick 0 Close;send bedClick 0 Open");
			Assert.Equal(1, PlayerPrefs.GetInt("iGalleryNo04"));
			Assert.DoesNotContain("Gallery4(Clone)", Host.Look());
			// The gallery lists cards 2 and 4, which were taken, and not card 1.
			Application.LoadLevel("GalleryScene");
			game.Do("wait 1");
			string screen = Host.Look();
			Assert.Contains("Gallery2(Clone)", screen);
			Assert.Contains("Gallery4(Clone)", screen);
			Assert.DoesNotContain("Gallery1(Clone)", screen);
			Assert.Empty(game.Errors);
		}
	}

	[Fact]
	public void SoundPlaysWhatTheScriptsNameAndNothingForAnUnknownName()
	{
		using (Game game = new Game("StageStart"))
		{
			game.Do("send gameSceneMove;wait 1;send FrameTap");
			// On entering Room001 the Game music prints first, then the first talk line, then the
			// button sound for the tap.
			Assert.Equal(new[] { "[bgm] Game", "[text] Room 1, talk 0, line 1", "[se] asButtonSE" },
				game.Printed.SkipWhile(l => l != "[scene] Room001").Where(l => l.StartsWith("[bgm]") || l.StartsWith("[se]") || l.StartsWith("[text]")).Take(3));
			int printed = game.Printed.Count;
			// An unknown clip name prints nothing, so the count of printed lines is unchanged.
			AudioMng.instance.playSE("asNoSuchSE");
			Assert.Equal(printed, game.Printed.Count);
		}
	}
}
