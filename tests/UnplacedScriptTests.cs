/*
 * These tests build small scenes by hand so that single scripts can be run on their own. Scene
 * loads ManagerObj and Panel, calls build to add the script under test, then runs one frame before
 * returning the manager. Every AudioClip field of AudioMng gets a clip named after that field,
 * which is the name the sound lines show. Tests then pass time with wait, send commands, and check
 * sprites, flags, saves and printed lines.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Scripts no loaded scene holds, placed the way their scene or prefab would place them.</summary>
public class UnplacedScriptTests
{
	/// <summary>A scene of ManagerObj (tagged "GameManager", with AudioMng) and Panel, plus what build adds.</summary>
	static GameObject Scene(Action<GameObject, GameObject> build)
	{
		// This is set inside the load callback and read after Engine.Load has run it.
		GameObject manager = null;
		Engine.Load(() =>
		{
			manager = new GameObject("ManagerObj");
			manager.tag = "GameManager";
			AudioMng audio = manager.AddComponent<AudioMng>();
			foreach (var f in typeof(AudioMng).GetFields().Where(f => f.FieldType == typeof(AudioClip)))
				f.SetValue(audio, new AudioClip { name = f.Name });
			build(manager, Engine.Blank("Panel", manager.transform));
		});
		Engine.Frame();
		return manager;
	}

	static GameObject Find(string name)
	{
		return Engine.Objects().FirstOrDefault(go => go.name == name);
	}

	[Fact]
	public void CountDownRunsOutIntoTheBadEnd()
	{
		using (Game game = new Game())
		{
			UISprite number = null;
			// The CountDown sprite is placed under Panel first; after one frame with CountDown
			// added it shows 30.
			Scene((manager, panel) => number = Engine.Blank("CountDown", panel.transform).AddComponent<UISprite>());
			number.gameObject.AddComponent<CountDown>();
			Engine.Frame();
			Assert.Equal("numberCD30", number.spriteName);
			// The number falls by one per second, so it reads 20 after 10.5 s and 00 after 20
			// more. The tick sound prints 31 times, once for each number from 30 down to 0.
			game.Do("wait 10.5");
			Assert.Equal("numberCD20", number.spriteName);
			game.Do("wait 20");
			Assert.Equal("numberCD00", number.spriteName);
			Assert.Equal(0, GameinfoScript.CountNo);
			Assert.Equal(31, game.Printed.Count(l => l == "[se] asCountDown2SE"));
			game.Do("wait 1");
			// One second after zero, a red overlay at depth 5000 fades toward full alpha.
			// bBadEndFlg is set and OpenningScene loaded only 2.5 s after that.
			Assert.Equal(5000, Find("Red(Clone)").GetComponent<UISprite>().depth);
			Assert.Equal(1f, Find("Red(Clone)").GetComponent<TweenAlpha>().to);
			Assert.False(GameinfoScript.bBadEndFlg);
			game.Do("wait 2.5");
			Assert.True(GameinfoScript.bBadEndFlg);
			Assert.Equal("[scene] OpenningScene", game.Scene);
			Assert.Empty(game.Errors);
		}
	}

	static void BadEndScene()
	{
		// The tests then look up the Text, Zoom and Buttons objects by name.
		Scene((manager, panel) => manager.AddComponent<BadEndMng>().goPanelBase = Engine.Blank("PanelBase", panel.transform));
	}

	[Fact]
	public void BadEndPagesLeadToTheCardAndTheButtons()
	{
		using (Game game = new Game())
		{
			BadEndScene();
			// Each nextTap turns a page from common_BadEnd1 to 3. The third tap shows the card
			// close-up while the buttons stay hidden.
			UISprite text = Find("Text").GetComponent<UISprite>();
			Assert.Equal("common_BadEnd1", text.spriteName);
			game.Do("send nextTap");
			Assert.Equal("common_BadEnd2", text.spriteName);
			game.Do("send nextTap");
			Assert.Equal("common_BadEnd3", text.spriteName);
			game.Do("send nextTap");
			Assert.True(Find("Zoom").activeInHierarchy);
			Assert.False(Find("Buttons").activeInHierarchy);
			// While the card is showing, retryGame does not try to load MainScene1.
			game.Do("send retryGame");
			Assert.DoesNotContain("[scene] no such scene: MainScene1", game.Printed);
			// zoomOutCard saves card 7 and swaps the card for the buttons.
			game.Do("send zoomOutCard");
			Assert.Equal(1, PlayerPrefs.GetInt("iGalleryNo07"));
			Assert.False(Find("Zoom").activeInHierarchy);
			Assert.True(Find("Buttons").activeInHierarchy);
			game.Do("send callLine;send callTwitter;send moreAppMove");
			Assert.Contains("[url] http://share.example/line", game.Printed);
			Assert.Contains("[url] http://share.example/twitter", game.Printed);
			Assert.Contains(game.Printed, l => l.StartsWith("[android] com.amoad.amoadsdk.unity.WallPlugin.showWall("));
			game.Do("send toGallery");
			Assert.Equal("[scene] GalleryScene", game.Scene);
			Assert.Empty(game.Errors);
		}
	}

	[Fact]
	public void BadEndSkipsTheCardOnceItIsOwnedAndItsButtonsRetry()
	{
		using (Game game = new Game())
		{
			// With card 7 already owned, the third page goes straight to the buttons. retryGame
			// there asks for MainScene1, which is not a scene here, so the last line says so.
			PlayerPrefs.SetInt("iGalleryNo07", 1);
			BadEndScene();
			game.Do("send nextTap;send nextTap;send nextTap");
			Assert.False(Find("Zoom").activeInHierarchy);
			Assert.True(Find("Buttons").activeInHierarchy);
			game.Do("send retryGame");
			Assert.Equal("[scene] no such scene: MainScene1", game.Printed.Last());
			game.Do("send toTitle");
			Assert.Equal("[scene] TopScene", game.Scene);
		}
	}

	[Fact]
	public void OpEdPlaysTheEndingsMusicAndArtwork()
	{
		using (Game game = new Game())
		{
			UISprite illust = null;
			Scene((manager, panel) => manager.AddComponent<OpEdController>().goIllust = (illust = Engine.Blank("Illust", panel.transform).AddComponent<UISprite>()).gameObject);
			// With no ending flag set, the opening music plays and no illustration is set; with
			// bNomalEnd2Flg set, the normal-end music plays and Text_EndNormal2 shows.
			Assert.Equal("[bgm] asOpeningSE", game.Printed.Last());
			Assert.Equal("", illust.spriteName);
			GameinfoScript.bNomalEnd2Flg = true;
			Scene((manager, panel) => manager.AddComponent<OpEdController>().goIllust = (illust = Engine.Blank("Illust", panel.transform).AddComponent<UISprite>()).gameObject);
			Assert.Equal("[bgm] asNormalEndSE", game.Printed.Last());
			Assert.Equal("Text_EndNormal2", illust.spriteName);
			Assert.Empty(game.Errors);
		}
	}

	[Fact]
	public void OldGalleryShowsOwnedPhotosAndTheirDetail()
	{
		using (Game game = new Game())
		{
			// Only Gallery3Flg is set, so Photo3 appears and Photo1 does not, and three
			// Photo1_Lock objects are created.
			PlayerPrefs.SetInt("Gallery3Flg", 1);
			Scene((manager, panel) => manager.AddComponent<GallerySceneController>().goUIPanel = panel);
			Assert.NotNull(Find("Photo3(Clone)"));
			Assert.Null(Find("Photo1(Clone)"));
			Assert.Equal(3, Engine.Objects().Count(go => go.name == "Photo1_Lock(Clone)"));
			game.Do("send galleryDetail 3");
			Assert.Equal("GalleryC", Find("GalleryDetail(Clone)").transform.FindChild("Img").GetComponent<UISprite>().spriteName);
			game.Do("send delGalleryDetailObj");
			Assert.Null(Find("GalleryDetail(Clone)"));
			Assert.Empty(game.Errors);
		}
	}

	[Fact]
	public void ArrowBobsAndCrystalFlashesInBursts()
	{
		using (Game game = new Game())
		{
			GameObject arrow = null, crystal = null;
			Scene((manager, panel) =>
			{
				arrow = Engine.Blank("Arrow", panel.transform);
				arrow.transform.localPosition = new Vector3(0, 100, 0);
				arrow.AddComponent<Arrow>();
				crystal = Engine.Blank("Crystal", panel.transform);
				crystal.AddComponent<UISprite>().alpha = 0;
				crystal.AddComponent<Crystal>();
			});
			UISprite shine = crystal.GetComponent<UISprite>();
			// The times add up: the arrow dips from y 100 to 85 by 0.5 s and is back by 1 s. The
			// crystal is bright at 1.7 s, dark at 2.7 s and still dark at 10.7 s, then bright
			// again at 13.3 s.
			game.Do("wait 0.5");
			Assert.Equal(85f, arrow.transform.localPosition.y, 1);
			game.Do("wait 0.5");
			Assert.Equal(100f, arrow.transform.localPosition.y, 1);
			game.Do("wait 0.7");
			Assert.Equal(1f, shine.alpha, 2);
			game.Do("wait 1");
			Assert.Equal(0f, shine.alpha, 2);
			game.Do("wait 8");
			Assert.Equal(0f, shine.alpha, 2);
			game.Do("wait 2.6");
			Assert.Equal(1f, shine.alpha, 2);
			Assert.Empty(game.Errors);
		}
	}

	[Fact]
	public void RenderFrontRaisesItselfAndItsChildren()
	{
		using (Game game = new Game())
		{
			GameObject front = null;
			Scene((manager, panel) =>
			{
				front = Engine.Blank("Front", panel.transform);
				Engine.Blank("Grandchild", Engine.Blank("Child", front.transform).transform);
				front.AddComponent<RenderFrontThanNGUI>();
			});
			Engine.Frame();
			// The render queue of 4000 reaches the object and its direct child, while the
			// grandchild stays at 0.
			Assert.Equal(4000, front.renderer.material.renderQueue);
			Assert.Equal(4000, Find("Child").renderer.material.renderQueue);
			Assert.Equal(0, Find("Grandchild").renderer.material.renderQueue);
		}
	}

	[Fact]
	public void DollLandsOnTheOutsideFloorOnly()
	{
		using (Game game = new Game("StageStart"))
		{
			game.Do("send gameSceneMove;wait 1");
			// Doll2 starts inactive under Panel in Room001. Here it is switched on and collisions
			// are sent to it by hand.
			GameObject doll = GameObject.Find("Panel").transform.FindChild("Doll2").gameObject;
			doll.SetActive(true);
			Engine.Frame();
			doll.SendMessage("OnCollisionEnter", new Collision { gameObject = new GameObject("FloorClider(Clone)") });
			Engine.Frame();
			// Assert.True relies on UnityEngine.Object's bool conversion, which turns false once
			// the object is destroyed: FloorClider leaves the doll in place, and FloorClider2
			// destroys it.
			Assert.True(doll);
			doll.SendMessage("OnCollisionEnter", new Collision { gameObject = new GameObject("FloorClider2(Clone)") });
			Engine.Frame();
			Assert.False(doll);
			// After the landing, Stage1's goDoll refers to a Doll3 clone parented to Panel.
			Assert.Equal("Doll3(Clone)", game.Find<Stage1>().goDoll.name);
			Assert.Equal("Panel", game.Find<Stage1>().goDoll.transform.parent.name);
			Assert.Empty(game.Errors);
		}
	}
}
