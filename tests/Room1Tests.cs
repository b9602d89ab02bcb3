using System.Linq;
using UnityEngine;
using Xunit;

public class Room1Tests
{
	/// <summary>
	/// Every script is a semicolon-separated list of host commands. ToDeskLock ends zoomed on the
	/// desk lock, so the dial turns can follow it directly.
	/// </summary>
	const string Opening = "send gameSceneMove;wait 1;send FrameTap;send FrameTap;send FrameTap;wait 6;send FrameTap;send closeHelp";
	const string ToDeskLock = "send footerViewChangeClick 2;send footerViewChangeClick 1;send zoomStartClick 1 Bed;send bedClick 0 Open;"
		+ "send zoomStartClick 1 Item1;send itemGet 0 Item1;send zoomEndClick 1 Bed;send zoomStartClick 1 Desk;send zoomStartClick 1 DeskLock";
	const string ToDollDrop = "wait 1;send FrameTapSolo 0 Common;send zoomEndClick 1 DeskLock;send deskClick;send zoomStartClick 1 Item5;"
		+ "send itemGet 0 Item5;send zoomEndClick 1 Desk;send footerViewChangeClick 4;send itemChoiceOn 1 Item1;send zoomStartClick 1 Clock;"
		+ "send butteflyClick;send itemGet 0 Item2;send zoomEndClick 1 Clock;send footerViewChangeClick 1;send zoomStartClick 1 LoloPic;"
		+ "send itemChoiceOn 3 Item2;send loloPicClick;wait 5;send zoomStartClick 1 Desk";
	const string ToClear = "send zoomStartClick 1 Item3;send itemGet 0 Item3;send zoomEndClick 1 Desk;send itemChoiceOn 3 Item3;"
		+ "send zoomStartClick 3 Item3;send dollClick;send zoomStartClick 1 Item4;send itemGet 0 Item4;send zoomEndClick 1 Item3;"
		+ "send footerViewChangeClick 4;send zoomStartClick 1 DeskBg4;send itemChoiceOn 4 Item4;send orgoruClick;send FrameTapSolo 0 Common;"
		+ "send itemChoiceOn 2 Item5;send orgoruClick;send FrameTapSolo 0 Common;wait 6;send zoomStartClick 1 Item6;send itemGet 0 Item6;"
		+ "send FrameTap;send FrameTap;send FrameTap;send FrameTap;wait 5;send FrameTap;send FrameTap;send itemChoiceOn 2 Item6;"
		+ "send redRockBg3Click;wait 3.3;send FrameTap;wait 2";

	/// <summary>Taps dial's down button n times.</summary>
	static string Dial(int dial, int taps)
	{
		// Each piece starts with its own semicolon, so the result can be appended straight after a
		// script with no separator. For example, Dial(2, 2) gives ";send inputLockPanel 2
		// down;send inputLockPanel 2 down".
		return string.Concat(Enumerable.Repeat(";send inputLockPanel " + dial + " down", taps));
	}

	/// <summary>
	/// Four down taps on dial 1, two on dial 2, three on dial 3 and two on dial 4 make the entry
	/// that opens the desk in the full run.
	/// </summary>
	static readonly string DeskCode = Dial(1, 4) + Dial(2, 2) + Dial(3, 3) + Dial(4, 2);

	static bool Exists(string name)
	{
		// Matches whole names only, so objects copied in at run time must be looked up with their
		// "(Clone)" suffix.
		return Engine.Objects().Any(go => go.name == name);
	}

	[Fact]
	public void PlaysFromStageStartToTheClear()
	{
		using (Game game = new Game("StageStart"))
		{
			game.Do(Opening + ";" + ToDeskLock + DeskCode + ";" + ToDollDrop);
			// The doll drop is checked halfway, by the ZmDoll copy appearing, before the rest of
			// the run is sent.
			Assert.True(Exists("ZmDoll(Clone)"));
			game.Do(ToClear);
			Assert.Equal("[scene] ClearScene", game.Scene);
			// One cleared stage is saved, and the challenge stage moves from the default 1 to 2.
			Assert.Equal(1, GameinfoScript.getClearStage());
			Assert.Equal(2, GameinfoScript.challengeStageNum);
			Assert.Contains("[text] Room 1, talk 26, line 1", game.Printed);
			Assert.Empty(game.Errors);
		}
	}

	[Fact]
	public void WrongCodesLeaveTheLocksShut()
	{
		using (Game game = new Game("StageStart"))
		{
			// This is the desk code with one tap too few on dial 4. The desk is then tried
			// directly.
			game.Do(Opening + ";" + ToDeskLock + Dial(1, 4) + Dial(2, 2) + Dial(3, 3) + Dial(4, 1) + ";wait 1;send zoomEndClick 1 DeskLock;send deskClick");
			GameManager manager = game.Find<GameManager>();
			Assert.False(manager.bDeskLockReleaseFlg);
			Assert.False(manager.bDeskOpenFlg);
			// The desk's item must never appear while the desk stays shut.
			Assert.False(Exists("Item5(Clone)"));
			// The shelf's lock is a dummy: even the shelf's own secret word does not open it.
			game.Do("send zoomEndClick 1 Desk;send footerViewChangeClick 4;send zoomStartClick 1 Shelf;send zoomStartClick 1 shelfUpperCover;"
				+ "send inputLockPanelDummy 1 down;send inputLockPanelDummy 2 down;send inputLockPanelDummy 3 down");
			Assert.False(manager.bShelfLockReleaseFlg);
			Assert.Empty(game.Errors);
		}
	}

	[Fact]
	public void ItemsThatDoNotFitDoNothing()
	{
		using (Game game = new Game("StageStart"))
		{
			// Opens the desk properly, then offers Item1 at the DeskBg4 close-up. The full run
			// uses Item4 and Item5 there.
			game.Do(Opening + ";" + ToDeskLock + DeskCode + ";wait 1;send FrameTapSolo 0 Common;send zoomEndClick 1 DeskLock;send zoomEndClick 1 Desk;"
				+ "send footerViewChangeClick 4;send zoomStartClick 1 DeskBg4;send itemChoiceOn 1 Item1;send orgoruClick");
			Stage1 stage = game.Find<Stage1>();
			Assert.False(stage.bHandleSetFlg);
			Assert.False(stage.bDollSetFlg);
			// Offers Item1 at the picture, where the full run uses Item2. The butterfly must stay
			// unset and no doll may drop.
			game.Do("send FrameTapSolo 0 Common;send zoomEndClick 1 DeskBg4;send footerViewChangeClick 1;send zoomStartClick 1 LoloPic;send itemChoiceOn 1 Item1;send loloPicClick;wait 5");
			Assert.False(game.Find<GameManager>().bButteflySetFlg);
			Assert.False(Exists("ZmDoll(Clone)"));
			Assert.Empty(game.Errors);
		}
	}

	[Fact]
	public void StepsTakenTooEarlyAreRefused()
	{
		using (Game game = new Game("StageStart"))
		{
			// During the door cut-scene the room takes no taps.
			game.Do("send gameSceneMove;wait 1;send FrameTap;send FrameTap;send FrameTap;send footerViewChangeClick 2");
			GameManager manager = game.Find<GameManager>();
			// The footer tap sent during the cut-scene must not switch the view to 2.
			Assert.NotEqual(2, manager.panelViewNumber);
			// The bear can't be looked at before the music box has played, and the red lock stays shut without it.
			game.Do("wait 6;send FrameTap;send closeHelp;send zoomStartClick 1 Item6");
			Assert.False(manager.bZoomFlg);
			// The wait of 4 is longer than the 3.3 the full run waits after the same click, so a
			// missing clear cannot be put down to too short a wait.
			game.Do("send footerViewChangeClick 3;send redRockBg3Click;wait 4");
			Assert.NotEqual("[scene] ClearScene", game.Scene);
			Assert.False(manager.bStageClearFlg);
			Assert.Empty(game.Errors);
		}
	}

	[Fact]
	public void TheKeyCutSceneClosesTheDoorLockCloseUpBeforeItsTalk()
	{
		using (Game game = new Game("StageStart"))
		{
			// ToClear is cut just after its first "wait 5": IndexOf finds that text and adding its
			// six characters keeps it whole. The run therefore stops before the next two FrameTaps
			// and the final lock.
			game.Do(Opening + ";" + ToDeskLock + DeskCode + ";" + ToDollDrop + ";" + ToClear.Substring(0, ToClear.IndexOf("wait 5") + 6));
			Assert.Contains("[text] Room 1, talk 21, line 1", game.Printed);
			Assert.False(game.Find<GameManager>().bZoomFlg);
			// The door lock close-up must be gone from Host.Look's listing.
			Assert.DoesNotContain("ZmDoorLockBg3", Host.Look());
			Assert.Empty(game.Errors);
		}
	}
}
