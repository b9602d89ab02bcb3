/*
 * These tests check how play moves between screens. Each starts a Game at a scene, sends the
 * commands a button would send, and checks the scene reached, the object names on screen, and
 * PlayerPrefs or GameinfoScript values. Shown splits Host.Look into trimmed lines so whole lines
 * can be matched, and Named finds live objects by exact name. Loops create a new Game for each
 * case, so one exit never starts from the screen another left.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ScreenTests
{
	static string[] Shown() { return Host.Look().Split('\n').Select(l => l.Trim()).ToArray(); }

	static GameObject[] Named(string name) { return Engine.Objects().Where(go => go.name == name).ToArray(); }

	[Fact]
	public void TitlePagesItsHelpShowsAboutAndLeadsToRoomSelect()
	{
		using (Game game = new Game("TopScene"))
		{
			// Each showHelp 1 pages the title help forward: three calls reach Top_Help3 and a
			// fourth closes the panel.
			game.Do("send showHelp 1;send showHelp 1;send showHelp 1");
			Assert.Contains("HelpPanelTop(Clone) [Top_Help3]", Shown());
			game.Do("send showHelp 1");
			Assert.Empty(Named("HelpPanelTop(Clone)"));
			// closeHelp also closes it part-way through, and a later showHelp 1 opens it again.
			game.Do("send showHelp 1;send showHelp 1;send closeHelp");
			Assert.Empty(Named("HelpPanelTop(Clone)"));
			game.Do("send showHelp 1");
			Assert.Contains("HelpPanelTop(Clone)", Shown());
			game.Do("send closeHelp;send showAbout");
			Assert.Contains("AboutPanel(Clone)", Shown());
			game.Do("send closeAbout");
			Assert.Empty(Named("AboutPanel(Clone)"));
			game.Do("send roomSelectMove;wait 1");
			Assert.Equal("[scene] RoomSelectScene", game.Scene);
			Assert.Empty(game.Errors);
		}
	}

	[Fact]
	public void RoomSelectOpensTheClearedRoomsAndTheNextOneAndItsBannerLeadsIn()
	{
		using (Game game = new Game("RoomSelectScene", clearedStages: 2))
		{
			// With two stages cleared, rooms 1 to 3 get open buttons in that order and four locked
			// buttons remain, so there are seven rooms in all.
			Assert.Equal(new[] { 1, 2, 3 }, Named("OpenButton(Clone)").Select(go => go.GetComponent<GameButtonManager>().intArgument));
			Assert.Equal(4, Named("ButtounLock(Clone)").Length);
			// Choosing room 3 sets challengeStageNum and shows its banner title before
			// gameSceneMove loads Room003.
			game.Do("send roomSelectActionNomal 3;wait 2");
			Assert.Equal("[scene] StageStart", game.Scene);
			Assert.Equal(3, GameinfoScript.challengeStageNum);
			Assert.Contains("Title [StageStart_Title3]", Shown());
			game.Do("send gameSceneMove;wait 1");
			Assert.Equal("[scene] Room003", game.Scene);
			Assert.Empty(game.Errors);
		}
	}

	[Fact]
	public void ALockedRoomAndHomeLeadBackToTheTitle()
	{
		// Choosing a locked room, here room 4 with two cleared, and homeMove both end on TopScene.
		foreach (string exit in new[] { "send roomSelectActionNomal 4;wait 2", "send homeMove;wait 1" })
			using (Game game = new Game("RoomSelectScene", clearedStages: 2))
			{
				game.Do(exit);
				Assert.Equal("[scene] TopScene", game.Scene);
			}
	}

	[Fact]
	public void StageStartEntersARoomByNumberOnlyUpToTheNextUncleared()
	{
		// Opened directly, StageStart shows no banner title. With three stages cleared,
		// gameSceneMove 4 enters Room004, but 5 is past the next uncleared room and falls back to
		// TopScene.
		using (Game game = new Game("StageStart", clearedStages: 3))
		{
			Assert.DoesNotContain(Shown(), l => l.Contains("StageStart_Title"));
			game.Do("send gameSceneMove 4;wait 1");
			Assert.Equal("[scene] Room004", game.Scene);
			Assert.Equal(4, GameinfoScript.challengeStageNum);
		}
		using (Game game = new Game("StageStart", clearedStages: 3))
		{
			game.Do("send gameSceneMove 5;wait 1");
			Assert.Equal("[scene] TopScene", game.Scene);
		}
	}

	[Fact]
	public void TheEndingShowsItsEightPagesThenAllClear()
	{
		using (Game game = new Game("Room007", clearedStages: 6, stage: 7))
		{
			// goEnding reaches OpenningScene, and each nextTap with wait 3 turns one of eight
			// pages. After the eighth the game is on AllClearScene with bTrueEndFlg still false.
			game.Do("send goEnding;wait 2" + string.Concat(Enumerable.Repeat(";send nextTap;wait 3", 8)));
			Assert.Equal(Enumerable.Range(1, 8).Select(i => "[text] Ending, page " + i),
				game.Printed.SkipWhile(l => l != "[scene] OpenningScene").Where(l => l.StartsWith("[text]")));
			Assert.Equal("[scene] AllClearScene", game.Scene);
			Assert.False(GameinfoScript.bTrueEndFlg);
			Assert.Empty(game.Errors);
		}
	}

	[Fact]
	public void AClearedRoomLeadsToTheNextRoomsBanner()
	{
		using (Game game = new Game("Room002", clearedStages: 1, stage: 2))
		{
			// stageClear 1 in room 2 reaches ClearScene after the wait, and nextStageMove leads to
			// room 3's banner.
			game.Do("send stageClear 1;wait 4");
			Assert.Equal("[scene] ClearScene", game.Scene);
			game.Do("send nextStageMove;wait 2");
			Assert.Equal("[scene] StageStart", game.Scene);
			Assert.Contains("Title [StageStart_Title3]", Shown());
			Assert.Empty(game.Errors);
		}
	}

	[Fact]
	public void ClearAndAllClearLeadOnToEachScreen()
	{
		// This runs eight cases, each of the four exits from both clear screens, all with stage 3
		// current.
		foreach (string scene in new[] { "ClearScene", "AllClearScene" })
			foreach (string[] exit in new[] { new[] { "nextStageMove", "StageStart" }, new[] { "roomSelectMove", "RoomSelectScene" },
				new[] { "gallerySceneMove", "GalleryScene" }, new[] { "homeMove", "TopScene" } })
				using (Game game = new Game(scene, clearedStages: 2, stage: 3))
				{
					game.Do("send " + exit[0] + ";wait 2.5");
					Assert.Equal("[scene] " + exit[1], game.Scene);
					Assert.Empty(game.Errors);
				}
	}

	[Fact]
	public void AnEndingsClearScreenMovesNicsAndClearsTheEndFlags()
	{
		using (Game game = new Game())
		{
			// The flag is set before ClearScene loads, and the first frame moves Nics to x -208
			// and clears the flag.
			GameinfoScript.bNomalEnd1Flg = true;
			Host.Load("ClearScene");
			Engine.Frame();
			Assert.Equal(-208f, Named("Nics").Single().transform.localPosition.x);
			Assert.False(GameinfoScript.bNomalEnd1Flg);
			Assert.Empty(game.Errors);
		}
	}

	[Fact]
	public void TheGalleryShowsOwnedCardsOnly()
	{
		using (Game game = new Game("AllClearScene"))
		{
			// Cards saved as 1 show. Card 5 saved as 2 does not, and card 7 is not granted while
			// other cards are missing.
			PlayerPrefs.SetInt("iGalleryNo01", 1);
			PlayerPrefs.SetInt("iGalleryNo20", 1);
			PlayerPrefs.SetInt("iGalleryNo05", 2);
			game.Do("send gallerySceneMove;wait 1");
			Assert.Equal(new[] { "Gallery1(Clone)", "Gallery20(Clone)" }, Shown().Where(l => l.StartsWith("Gallery") && l.EndsWith("(Clone)")));
			Assert.Equal(0, PlayerPrefs.GetInt("iGalleryNo07"));
		}
	}

	[Fact]
	public void TheEighteenRoomCardsEarnCards7And10AndTheGalleryReloads()
	{
		using (Game game = new Game("AllClearScene"))
		{
			// Every card but 7 and 10 is owned, so opening the gallery saves both and shows their
			// completion pop-ups, card 7 first. Card 7's gallery object appears only after its
			// pop-up is dismissed.
			foreach (int card in Enumerable.Range(1, 20).Except(new[] { 7, 10 })) PlayerPrefs.SetInt("iGalleryNo" + card.ToString("00"), 1);
			game.Do("send gallerySceneMove;wait 1");
			Assert.Equal(1, PlayerPrefs.GetInt("iGalleryNo07"));
			Assert.Equal(1, PlayerPrefs.GetInt("iGalleryNo10"));
			Assert.Contains("Img [CardGallery_7]", Shown());
			Assert.Empty(Named("Gallery7(Clone)"));
			game.Do("send galleryComplete 7");
			Assert.Contains("Img [CardGallery_10]", Shown());
			game.Do("send galleryComplete 10");
			Assert.Empty(Named("GalleryGetComp(Clone)"));
			Assert.Single(Named("Gallery7(Clone)"));
			Assert.Single(Named("Gallery10(Clone)"));
			// Without an argument, showHelp in the gallery opens HelpPanel rather than
			// HelpPanelTop.
			game.Do("send showHelp");
			Assert.Single(Named("HelpPanel(Clone)"));
			game.Do("send closeHelp");
			Assert.Empty(Named("HelpPanel(Clone)"));
			// On reopening, all twenty cards show and no pop-up appears, since both cards are
			// already saved.
			game.Do("send gallerySceneMove;wait 1");
			Assert.Equal(20, Shown().Count(l => l.StartsWith("Gallery") && l.EndsWith("(Clone)")));
			Assert.Empty(Named("GalleryGetComp(Clone)"));
			// reset reloads GalleryScene, which makes its third load in this test.
			game.Do("send reset;wait 2");
			Assert.Equal(3, game.Printed.Count(l => l == "[scene] GalleryScene"));
			game.Do("send homeMove;wait 2");
			Assert.Equal("[scene] TopScene", game.Scene);
		}
	}
}
