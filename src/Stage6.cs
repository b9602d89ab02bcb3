/*
 * Configures the shared GameManager for stage 6, then adds this stage's own puzzle objects on top
 * of GameManager's base handlers. Awake presets many GameManager progress flags and the view
 * range, and Start builds view 15 as the first screen. View changes, zoom open and close, and item
 * pickups go through footerViewChangeClick, zoomStartClick, zoomEndClick and itemGet. Each calls
 * the matching GameManager base method and spawns or destroys this stage's prefabs. Private bool
 * flags record bath-room progress and are read and set by the click handlers and coroutines, while
 * gameManagerObj.bMoveOKFlg gates input and is cleared by the coroutines during animations.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Expects a GameManager component on the same GameObject; every handler below reads or writes its
/// fields.
/// </summary>
public class Stage6 : MonoBehaviour {
	// レベル2追加オブジェクト
	private GameObject goFloorYogore;
	/// <summary>
	/// Zoom-panel copy of the floor mess, created by zoomStartClick for "FloorBg15" while
	/// bFloorClearFlg is false; floorYogoreClick fades it together with goFloorYogore.
	/// </summary>
	private GameObject goZmFloorYogore;
	private GameObject goBrush;
	private GameObject goZmBottle;
	private GameObject goZmBottleLiquid;
	/// <summary>
	/// Bath water shown in the Bathtub zoom until the fan step; zoomStartClick switches its sprite
	/// to the green one once bBathWaterChangeFlg is set.
	/// </summary>
	private GameObject goZmBathWater;
	private GameObject goZmBathFaucetWater;
	private UISprite uisZmBathWater;
	/// <summary>
	/// Two instances of the same ZmBathChangeWater prefab: the first fades in and out during
	/// recolouring, and the "Last" one is given the green sprite and stays visible afterwards.
	/// </summary>
	private GameObject goZmBathChangeWater;
	private GameObject goZmBathChangeWaterLast;
	private UISprite uisZmBathChangeWater;
	/// <summary>
	/// Created at most once per Bathtub zoom by bubbleApper, which checks for an existing instance
	/// first.
	/// </summary>
	private GameObject goBubble;
	private GameObject goBathHandle;
	private GameObject goKeyInBottle;
	private GameObject goFan;
	/// <summary>
	/// The four bubble monster frames made by createBubbleMonster; frame 4 is also rebuilt at full
	/// alpha whenever view 15 is entered while bBubbleMonsterFlg is set.
	/// </summary>
	private GameObject goBubbleMonster1;
	private GameObject goBubbleMonster2;
	private GameObject goBubbleMonster3;
	private GameObject goBubbleMonster4;
	private GameObject goLivingKey;

	/// <summary>
	/// Set only by floorYogoreClick after the brush scrubs the floor; inputLockPanel also requires
	/// it before the box lock opens.
	/// </summary>
	private bool bFloorClearFlg;		// 床汚れ完了判定用
	/// <summary>
	/// Set at the start of bathWaterClick; afterwards bottleClick shows the key instead of liquid
	/// and the Bathtub zoom uses the green water sprite.
	/// </summary>
	private bool bBathWaterChangeFlg;		// 浴槽水色変更判定用
	/// <summary>
	/// Set by faucetClick once the handle item is fitted; from then on faucet clicks toggle the
	/// water.
	/// </summary>
	private bool bBathFaucetSetFlg;		// 蛇口取り付け完了判定用
	/// <summary>
	/// True while faucet water runs; opening any zoom, closing any zoom or turning the handle again
	/// stops the water sound and clears it.
	/// </summary>
	private bool bBathWaterFlg;		// 浴槽水出しフラグ
	/// <summary>
	/// Set at the end of createBubbleMonster and cleared in bubbleClick step 1; while true the
	/// Bathtub zoom is skipped and leaving a view stops the bubble sound.
	/// </summary>
	private bool bBubbleMonsterFlg;		// バブルモンスター友好度フラグ
	/// <summary>
	/// Set in bubbleClick step 0 once the fan is used; the Bathtub zoom then offers the living key
	/// instead of water, and bubbleApper and createBubbleMonster no longer start.
	/// </summary>
	private bool bBubbleMonsterFanFlg;		// バブルモンスター扇フラグ

	private GameObject masterObj;
	private GameManager gameManagerObj;
	/// <summary>
	/// Both prefabs carry the UIAtlas that bottleClick swaps onto the Item2 zoom sprite for the
	/// closed and open bottle images.
	/// </summary>
	public GameObject goItem2ClosePrefab;
	public GameObject goItem2OpenPrefab;
	private UIAtlas newItem2Atlas;

	// 引き出し内の鍵用
	private int iLockNumber1Dummy;
	private int iLockNumber2Dummy;
	private int iLockNumber3Dummy;
	private int iLockNumber4Dummy;
	private int iLockNumber5Dummy;
	/// <summary>
	/// Pointed at GameManager's goZmLockNum1-5 sprites when the Post zoom opens, and reset there to
	/// the brown zero digit.
	/// </summary>
	private UISprite uisZmLockNum1Dummy;
	private UISprite uisZmLockNum2Dummy;
	private UISprite uisZmLockNum3Dummy;
	private UISprite uisZmLockNum4Dummy;
	private UISprite uisZmLockNum5Dummy;
	/// <summary>
	/// Found as children DownBtn1-5 of the post cover each time the Post zoom opens; their
	/// functionName is blanked there.
	/// </summary>
	private GameObject goZmLockBtn1Dummy;
	private GameObject goZmLockBtn2Dummy;
	private GameObject goZmLockBtn3Dummy;
	private GameObject goZmLockBtn4Dummy;
	private GameObject goZmLockBtn5Dummy;
	private GameButtonManager gbmZmLockBtn1Dummy;
	private GameButtonManager gbmZmLockBtn2Dummy;
	private GameButtonManager gbmZmLockBtn3Dummy;
	private GameButtonManager gbmZmLockBtn4Dummy;
	private GameButtonManager gbmZmLockBtn5Dummy;

	// 引き出し内の鍵用
	private int iLockNumber1DummyBlue;
	private int iLockNumber2DummyBlue;
	private int iLockNumber3DummyBlue;
	private int iLockNumber4DummyBlue;
	private int iLockNumber5DummyBlue;
	/// <summary>
	/// Blue counterparts for the BlueBox zoom, which sets up only the first four digit sprites and
	/// buttons.
	/// </summary>
	private UISprite uisZmLockNum1DummyBlue;
	private UISprite uisZmLockNum2DummyBlue;
	private UISprite uisZmLockNum3DummyBlue;
	private UISprite uisZmLockNum4DummyBlue;
	private UISprite uisZmLockNum5DummyBlue;
	/// <summary>
	/// Found as children DownBtn1-4 of the blue box cover; zoomStartClick blanks their
	/// functionName.
	/// </summary>
	private GameObject goZmLockBtn1DummyBlue;
	private GameObject goZmLockBtn2DummyBlue;
	private GameObject goZmLockBtn3DummyBlue;
	private GameObject goZmLockBtn4DummyBlue;
	private GameObject goZmLockBtn5DummyBlue;
	private GameButtonManager gbmZmLockBtn1DummyBlue;
	private GameButtonManager gbmZmLockBtn2DummyBlue;
	private GameButtonManager gbmZmLockBtn3DummyBlue;
	private GameButtonManager gbmZmLockBtn4DummyBlue;
	private GameButtonManager gbmZmLockBtn5DummyBlue;

	// 行き先の部屋から戻ってきたときのズーム状態を再現
	string[] zoomArr;

	// ボトルクリック回数変数
	private int iBottleActionNo;
	/// <summary>
	/// Progress counter for bubbleClick: 0 until the fan is used, 1 while the monster can be
	/// dispelled, 2 afterwards, when further calls do nothing.
	/// </summary>
	private int step;

	// ロック解除の正解値
	private string strLockWord = "1161";
	private string strLockWordColor = "436";

	void Awake() {
		// Root of this object's hierarchy; the rest of this class does not read it.
		masterObj = this.gameObject.transform.root.gameObject;
		// GetComponent returns null if GameManager is absent, and every following call would then
		// throw.
		gameManagerObj = this.gameObject.GetComponent<GameManager>();

		// ステージ毎に
		gameManagerObj.baseAwake();

		// チャレンジ
		GameinfoScript.challengeStageNum = 6;
		// The stage number is stored both in the static GameinfoScript and on the GameManager
		// instance.
		gameManagerObj.iChalengeStage = 6;

		// 部屋枚数
		gameManagerObj.iViewNum = 15;
		// Starting view range 10 to 15; footerViewChangeClick rewrites panelViewNumberMin and
		// iViewNum on every view change.
		gameManagerObj.panelViewNumberMin = 10;

		// ----- 角処理ここから -----

		// ミラー
		gameManagerObj.bMirrorShineFlg = true;
		// These GameManager flags are all set to true before Start runs, so the base handlers
		// treat those mechanisms as already released, set or open in this stage.
		gameManagerObj.bMirrorSetFlg = true;

		// ルル壁
		gameManagerObj.bLuluWallOpenFlg = true;

		// 作り物
		gameManagerObj.bTriangleSetFlg = true;		// 三角の作りものセットフラグ
		gameManagerObj.bSquareSetFlg = true;		// 四角の作りものセットフラグ
		gameManagerObj.bCircleSetFlg = true;		// 丸の作りものセットフラグ

		// 箱
		gameManagerObj.bBoxOpenFlg = true;
		gameManagerObj.bBlueBoxLockReleaseFlg = true;

		// 花
		gameManagerObj.bGarndenOkFlg = true;

		// 戸棚扉
		gameManagerObj.bShelfUnderCoverOpenFlg = true;
		gameManagerObj.bShelfLockReleaseFlg = true;

		// 洗濯物干し
		gameManagerObj.bClothDrySetFlg = true;

		// ポスト
		gameManagerObj.bPostLockReleaseFlg = true;

		// 蛇口
		gameManagerObj.bFaucetSetFlg = true;

		// 棚1扉
		gameManagerObj.bShelfLockBg12ReleaseFlg = true;

		// 浴室扉
		gameManagerObj.bBathRoomReleaseFlg = true;

		// 冷蔵庫
		gameManagerObj.bRefrigeratorLockReleaseFlg = true;

		// 洗濯機ハンドル
		gameManagerObj.bwasherHandleCompFlg = true;

		// 花壇スコップ
		gameManagerObj.bScoopGetFlg = true;
		gameManagerObj.bFlowerbedCompFlg = true;

		// 床フラグ
		gameManagerObj.bFloorOpenFlg = true;

		// 穴フラグ
		gameManagerObj.bHoleBg9Flg = true;

		// 上渡り廊下
		gameManagerObj.bLuluWallScrew1OpenFlg = true;
		gameManagerObj.bLuluWallScrew2OpenFlg = true;
		gameManagerObj.bLuluWallScrew3OpenFlg = true;
		gameManagerObj.bLuluWallScrew4OpenFlg = true;

		// 手紙3
		gameManagerObj.bDeskLockReleaseFlg = true;
		// ----- 角処理ここまで -----
	}

	// Use this for initialization
	void Start () {
		// baseStart runs before anything else in Start, which then overrides the fields it needs
		// for view 15.
		gameManagerObj.baseStart ();
		// View 15 is instantiated under the UI panel as the first visible view.
		gameManagerObj.goPanelView1 = MyLibrary.MyMethod._ObjectInstanceStartRetrun ("Prefabs/GameSecne/View15", gameManagerObj.goUIPanel.transform);
		gameManagerObj.panelViewNumber = 15;
		// The right footer arrow targets view 16 and the left one view 14, but the left value is
		// replaced with 13 at the end of Start.
		gameManagerObj.gbmFooterBtnRight.intArgument = gameManagerObj.panelViewNumber + 1;
		gameManagerObj.gbmFooterBtnLeft.intArgument = gameManagerObj.panelViewNumber - 1;
		gameManagerObj.iHintMaxPage = 4;		// ヒントページ最大数
		gameManagerObj.iHintStartIndex = 24;		// ヒントページ読み込み配列INDEX番号
		gameManagerObj.keyFlg = true;
		// Dialogue 0 begins as soon as the stage loads.
		gameManagerObj.GCtalkingframemanager.StartTalking(0);

		// バタフライ回転フラグ
		gameManagerObj.bButteflySetFlg = true;



		// 終了処理
		GameinfoScript.bBadEndFlg = false;
		// All ending flags are cleared so that a previous run cannot leave an ending selected.
		GameinfoScript.bNomalEnd1Flg = false;
		GameinfoScript.bNomalEnd2Flg = false;
		GameinfoScript.bTrueEndFlg = false;
		// View 15's background atlas becomes the replacement atlas for the shared background
		// sprite.
		gameManagerObj.uiaBgPrefab = gameManagerObj.uiaBgView15;
		gameManagerObj.uiaBg.replacement = gameManagerObj.uiaBgPrefab;

		// ヘッダー
		gameManagerObj.changeHeaderTitle(gameManagerObj.panelViewNumber);

		// 2017.07.17_オブジェクト追加
		goFloorYogore	= MyLibrary.MyMethod._ObjectInstanceStartRetrun( "Prefabs/GameSecne/View15/FloorYogore", gameManagerObj.goUIPanel.transform );

		// Gallery item 19 is spawned only when the saved value is 0, which GetInt also returns
		// when the key has never been saved.
		if (PlayerPrefs.GetInt("iGalleryNo19") == 0) {
			gameManagerObj.goGalleryItem = MyLibrary.MyMethod._ObjectInstanceStartRetrun( "Prefabs/GameSecne/GalleryObj/Gallery19", gameManagerObj.goUIPanel.transform );
		}

		// ズーム部屋からの戻りを回避
		gameManagerObj.gbmFooterBtnLeft.intArgument = 13;

	}

	// Update is called once per frame
	void Update () {

	}

	/// <summary>
	/// Cleans up stage objects, sets the view range and per-view props for the target view, then
	/// calls baseFooterViewChangeClick; the stage cleanup runs before the base call.
	/// </summary>
	private void footerViewChangeClick ( int paramViewNumber ) {
		// クリック禁止判定
		if( !gameManagerObj.bMoveOKFlg ) {
			// While input is locked the whole view change is skipped, including the base call.
			return;
		}

		// 2017.06.05オブジェクト削除
		if( goBrush ) {
			Destroy (goBrush);
			goBrush = null;
		}

		if (bBubbleMonsterFlg) {
			// Leaving any view stops the bubble loop; the view 15 branch below starts it again
			// when the monster is still present.
			AudioMng.instance.stopBubble ();
		}

		// Re-enabled on every change; only the view 16 branch hides it again.
		gameManagerObj.goFooterBtnRight.SetActive(true);

		// 2017.07.17_オブジェクト追加
		if (goBubbleMonster2) {
			Destroy (goBubbleMonster1);
			goBubbleMonster1 = null;
		}
		if (goBubbleMonster2) {
			Destroy (goBubbleMonster2);
			goBubbleMonster2 = null;
		}
		if (goBubbleMonster3) {
			Destroy (goBubbleMonster3);
			goBubbleMonster3 = null;
		}
		if (goBubbleMonster4) {
			Destroy (goBubbleMonster4);
			goBubbleMonster4 = null;
		}


		// Each branch sets the reachable view range, for example 3 gives 1 to 4, 7 to 9 give 5 to
		// 9, 10, 13 and 14 give 10 to 14, and 15 gives 14 to 16.
		if( paramViewNumber == 3 ) {
			gameManagerObj.panelViewNumberMin = 1;
			gameManagerObj.iViewNum = 4;
			if( goBrush ) {
				Destroy (goBrush);
				goBrush = null;
			}
		}else if( paramViewNumber == 4 ) {
			Destroy(gameManagerObj.goScoopOnView);
			gameManagerObj.goScoopOnView = null;
		}else if( paramViewNumber == 7 ) {
			gameManagerObj.panelViewNumberMin = 5;
			gameManagerObj.iViewNum = 9;

			// 2017.08.02_オブジェクト削除の変数変え
			if (goBrush) {
				Destroy (goBrush);
				goBrush = null;
			}

		}else if( paramViewNumber == 8 ) {
			gameManagerObj.panelViewNumberMin = 5;
			gameManagerObj.iViewNum = 9;
		}else if( paramViewNumber == 9 ) {
			gameManagerObj.panelViewNumberMin = 5;
			gameManagerObj.iViewNum = 9;

			// 2017.08.02_オブジェクト削除の変数変え
			if (goBrush) {
				Destroy (goBrush);
				goBrush = null;
			}
		}else if( paramViewNumber == 10 ) {
			gameManagerObj.panelViewNumberMin = 10;
			gameManagerObj.iViewNum = 14;
		}else if( paramViewNumber == 13 ) {
			gameManagerObj.panelViewNumberMin = 10;
			gameManagerObj.iViewNum = 14;

			if( goFloorYogore ) {
				Destroy (goFloorYogore);
				goFloorYogore = null;
			}

			// 2017.08.02_オブジェクト削除の変数変え
			if (goBrush) {
				Destroy (goBrush);
				goBrush = null;
			}
			if( goZmBottle ) {
				Destroy (goZmBottle);
				goZmBottle = null;
			}
		}else if( paramViewNumber == 14 ) {
			gameManagerObj.panelViewNumberMin = 10;
			gameManagerObj.iViewNum = 14;

			if( goFloorYogore ) {
				Destroy (goFloorYogore);
				goFloorYogore = null;
			}

			// 2017.08.02_オブジェクト削除の変数変え
			if (goBrush) {
				Destroy (goBrush);
				goBrush = null;
			}
			if( goZmBottle ) {
				Destroy (goZmBottle);
				goZmBottle = null;
			}
		}else if( paramViewNumber == 15 ) {
			gameManagerObj.panelViewNumberMin = 14;
			gameManagerObj.iViewNum = 16;

			// Monster frame 4 was destroyed above, so it is rebuilt at full alpha without
			// repeating the appearance sequence.
			if (bBubbleMonsterFlg) {
				AudioMng.instance.playBubble ();
				// バブルモンスター出現
				goBubbleMonster4	= MyLibrary.MyMethod._ObjectInstanceStartRetrun( "Prefabs/GameSecne/View15/BubbleMonster4", gameManagerObj.goUIPanel.transform );
				UISprite uisBubbleMonster4 = (UISprite)goBubbleMonster4.GetComponent("UISprite");
				uisBubbleMonster4.alpha = 1f;
			}
			// 浴槽下の散乱1生成
			if( !bFloorClearFlg) {
				// The floor mess returns on each visit to view 15 until floorYogoreClick sets
				// bFloorClearFlg.
				goFloorYogore	= MyLibrary.MyMethod._ObjectInstanceStartRetrun( "Prefabs/GameSecne/View15/FloorYogore", gameManagerObj.goUIPanel.transform );
			}

			if( goBrush ) {
				Destroy (goBrush);
				goBrush = null;
			}

		}else if( paramViewNumber == 16 ) {
			// View 16 has no right-hand neighbour, so its right arrow is hidden.
			gameManagerObj.goFooterBtnRight.SetActive(false);

			if( goZmBottle ) {
				Destroy (goZmBottle);
				goZmBottle = null;
			}

			if( goFloorYogore ) {
				Destroy (goFloorYogore);
				goFloorYogore = null;
			}

			// The brush stays in view 16 until item 1 is owned.
			if( !gameManagerObj.item1GetFlg ) {
				goBrush		= MyLibrary.MyMethod._ObjectInstanceStartRetrun( "Prefabs/GameSecne/View16/Brush", gameManagerObj.goUIPanel.transform );
			}
		}

		// The base view change runs after this stage's objects are prepared.
		gameManagerObj.baseFooterViewChangeClick (paramViewNumber);

		// メモリ解放
		Resources.UnloadUnusedAssets();
	}

	/*
	 * ドアをクリックしたら指定部屋へ移動
	*/
	public void doorMove( int moveNo ) {
		// The view change runs first; the door sound plays even if the change returned early
		// because input was locked.
		footerViewChangeClick( moveNo );
		AudioMng.instance.playSE("asDoorOpentSE");
	}

	// ドアクリック時の処理
	void doorClick() {
		gameManagerObj.baseDoorClick ();
	}


	// アイテムを取得したときに動作を記述
	private void itemGet( string itemType ) {

		// Each case returns at once if the item is already owned, so a repeated pickup skips
		// baseItemGet, the follow-up zoom and the sound.
		switch (itemType) {
		case "Item1" :
			if (gameManagerObj.item1GetFlg) {
				return;
			}

			// iconSpriteName is set before baseItemGet, which receives it as the inventory icon
			// name.
			gameManagerObj.iconSpriteName = "Iconitem_Brush";

			Destroy (goBrush);
			goBrush = null;

			Resources.UnloadUnusedAssets();
			break;

		case "Item2" :
			if (gameManagerObj.item2GetFlg) {
				return;
			}

			gameManagerObj.iconSpriteName = "Iconitem_BottleFront";

			Destroy (goZmBottle);
			goZmBottle = null;

			Resources.UnloadUnusedAssets();
			break;

		case "Item3" :
			if (gameManagerObj.item3GetFlg) {
				return;
			}

			gameManagerObj.iconSpriteName = "Iconitem_Handle";

			Destroy (gameManagerObj.goZmWashStandHandle);
			gameManagerObj.goZmWashStandHandle = null;
			// Taking the handle also clears GameManager's faucet flag, which Awake had set to
			// true.
			gameManagerObj.bFaucetSetFlg = false;
			break;

		case "Item4" :
			if (gameManagerObj.item4GetFlg) {
				return;
			}
			gameManagerObj.iconSpriteName = "Iconitem_KitchenShelfKey";

			Destroy (goKeyInBottle);
			goKeyInBottle = null;
			break;

		case "Item5" :
			if (gameManagerObj.item5GetFlg) {
				return;
			}
			gameManagerObj.iconSpriteName = "Iconitem_Fan";

			Destroy (goFan);
			goFan = null;
			Resources.UnloadUnusedAssets();

			break;

		case "Item6" :
			if (gameManagerObj.item6GetFlg) {
				return;
			}
			// Items 6 and 7 have no scene object to remove here.
			gameManagerObj.iconSpriteName = "Iconitem_KeyLiving";

			Resources.UnloadUnusedAssets ();
			break;
		case "Item7" :
			if (gameManagerObj.item7GetFlg) {
				return;
			}
			gameManagerObj.iconSpriteName = "Iconitem_KeyBath";

			Resources.UnloadUnusedAssets ();
			break;
		}

		// Runs only for the seven item types above, since the unmatched case falls through with
		// whatever iconSpriteName already held.
		gameManagerObj.baseItemGet ( itemType, gameManagerObj.iconSpriteName);

		// 2017.08.04_修正　取得即ズーム
		if (itemType == "Item2") {
			// Picking up the bottle reopens the window zoom and its box opened, so the player
			// returns to where it was found.
			zoomArr = new string[] { "1", "WindowBg15" };
			zoomStartClick(zoomArr);

			boxBg15CoverClick("Open");
		} else if (itemType == "Item3") {
			// The handle pickup returns to the wash stand zoom, which now removes the handle
			// because item3GetFlg is set.
			zoomArr = new string[] { "1", "WashStand" };
			zoomStartClick(zoomArr);
		} else if (itemType == "Item5") {
			// The fan pickup returns to the shelf zoom with its lower door opened; the fan is not
			// respawned because item5GetFlg is now set.
			zoomArr = new string[] { "1", "ShelfBg12" };
			zoomStartClick(zoomArr);

			shelfBg12UnderClick ("Open");
		}


		// S.E
		AudioMng.instance.playSE("asItemGetSE");
	}



	// インベントリのアイテムをクリック時の動作
	private void itemChoiceOn( string[] argumentArr ) {
		gameManagerObj.baseItemChoiceOn(argumentArr);
	}


	// ズーム画像をタップしたら
	public void zoomStartClick( string[] argumentArr ) {
		// クリック禁止判定
		if( !gameManagerObj.bMoveOKFlg ) {
			return;
		}

		// argumentArr must hold the zoom number as a numeric string at index 0 and the target name
		// at index 1; int.Parse throws FormatException otherwise.
		int number 		= int.Parse(argumentArr[0]);
		string target 	= argumentArr[1];

		// 全オブジェを非表示
		zmObjAllNoneActive ();

		// バブルモンスターが出現済みならバスタブ主表示不要
		if (bBubbleMonsterFlg && target == "Bathtub") {
			// This return comes after zmObjAllNoneActive, so the previous zoom's stage objects are
			// cleared and no Bathtub zoom opens while the monster is out.
			return;
		}

		// 共通ベース
		gameManagerObj.baseZoomStartClick( target, number );

		// ステージ毎の動作
		switch (target) {
		// Each item case shows its dialogue and sets the dialogue footer to call zoomEndClick with
		// the same target and number, so dismissing the text closes the zoom.
		case "Item1" :
			// 発言①
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(38, "Item");

			// gbmSerifFotter情報セット
			gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";
			gameManagerObj.gbmSerifFotter.strArgument	= target;
			gameManagerObj.gbmSerifFotter.intArgument	= number;

			gameManagerObj.uisZmItem1Img.spriteName	= "item_Brush";
			break;

		case "Item2" :
			// 発言①
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(39, "Item");

			gameManagerObj.uisZmItem2Img.spriteName	= "item_BottleFront";

			// The bottle click counter restarts every time the Item2 zoom opens, so the close,
			// open, dismiss sequence in bottleClick starts from the first click.
			iBottleActionNo = 0;
			if (gameManagerObj.item2GetFlg) {
				// The bottle becomes clickable only once owned; functionName holds the name of the
				// bottleClick method below.
				gameManagerObj.gbmZmItem2.functionName	= "bottleClick";
				gameManagerObj.gbmZmItem2.strArgument	= "";
				gameManagerObj.gbmZmItem2.intArgument	= 0;
			}

			// gbmSerifFotter情報セット
			gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";
			gameManagerObj.gbmSerifFotter.strArgument	= target;
			gameManagerObj.gbmSerifFotter.intArgument	= number;
			break;

		case "Item3" :
			// 発言①
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(23, "Item");

			gameManagerObj.uisZmItem3Img.spriteName	= "item_Handle";

			// gbmSerifFotter情報セット
			gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";
			gameManagerObj.gbmSerifFotter.strArgument	= target;
			gameManagerObj.gbmSerifFotter.intArgument	= number;
			break;

		case "Item4" :
			// 発言①
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(42, "Item");

			gameManagerObj.uisZmItem4Img.spriteName	= "item_KitchenShelfKey";

			// gbmSerifFotter情報セット
			gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";
			gameManagerObj.gbmSerifFotter.strArgument	= target;
			gameManagerObj.gbmSerifFotter.intArgument	= number;
			break;

		case "Item5" :
			gameManagerObj.uisZmItem5Img.spriteName	= "item_Fan";

			// 発言①
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(43, "Item");

			// gbmSerifFotter情報セット
			gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";
			gameManagerObj.gbmSerifFotter.strArgument	= target;
			gameManagerObj.gbmSerifFotter.intArgument	= number;
			break;

		case "Item6" :
			// 発言①
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(44, "Item");

			// gbmSerifFotter情報セット
			gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";
			gameManagerObj.gbmSerifFotter.strArgument	= target;
			gameManagerObj.gbmSerifFotter.intArgument	= number;

			gameManagerObj.uisZmItem6Img.spriteName	= "item_KeyLiving";
			break;

		case "Item7" :
			// 発言①
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(37, "Item");

			// gbmSerifFotter情報セット
			gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";
			gameManagerObj.gbmSerifFotter.strArgument	= target;
			gameManagerObj.gbmSerifFotter.intArgument	= number;

			gameManagerObj.uisZmItem7Img.spriteName	= "item_KeyBath";
			break;

		case "Desk" :
			// 2017.07.12_再調査できないように修正
			gameManagerObj.bcZmDeskLockCollider.enabled = false;
			break;

		case "FloorBg15" :
			if(!bFloorClearFlg) {
				// The zoom copy of the floor mess appears only until the floor has been cleaned.
				goZmFloorYogore		= MyLibrary.MyMethod._ObjectInstanceStartRetrun( "Prefabs/GameSecne/View15/ZmFloorYogore", gameManagerObj.goPanelZoom.transform );
			}
			break;

		case "Bathtub" :
			// After the fan step the tub shows the living key, unless item 6 is already owned, and
			// no water; before it, water is shown, green once recoloured.
			if( bBubbleMonsterFanFlg ) {
				if( !gameManagerObj.item6GetFlg ) {
				goLivingKey	= MyLibrary.MyMethod._ObjectInstanceStartRetrun( "Prefabs/GameSecne/View15/LivingKey", gameManagerObj.goPanelZoom.transform );
				}

			}else {
				goZmBathWater		= MyLibrary.MyMethod._ObjectInstanceStartRetrun( "Prefabs/GameSecne/View15/ZmBathWater", gameManagerObj.goPanelZoom.transform );

				if( bBathWaterChangeFlg ) {
					uisZmBathWater = goZmBathWater.GetComponent ("UISprite") as UISprite;
					uisZmBathWater.spriteName = "bg14_ZmBath_WaterGreen2";
				}
			}

			// The fitted handle is rebuilt on each Bathtub zoom because zoomEndClick destroys it;
			// the null check avoids a second copy.
			if( bBathFaucetSetFlg ) {
				if( !goBathHandle ) {
				goBathHandle		= MyLibrary.MyMethod._ObjectInstanceStartRetrun( "Prefabs/GameSecne/View15/BathHandle", gameManagerObj.goPanelZoom.transform );
				}
			}
			break;

		case "WashStand" :
			// An owned handle is removed from the wash stand; otherwise its collider is enabled so
			// it can be picked up.
			if (gameManagerObj.item3GetFlg) {
				Destroy (gameManagerObj.goZmWashStandHandle);
				gameManagerObj.goZmWashStandHandle = null;
			}else {
				gameManagerObj.bcZmWashStandHandle.enabled = true;
			}
			break;

		case "BlueBox" :
			// Looks up the first four down buttons on the blue box cover, blanks their
			// functionName, and shows the blue zero digit on four of GameManager's lock number
			// sprites.
			goZmLockBtn1DummyBlue = gameManagerObj.goZmBlueBoxCover.transform.FindChild("DownBtn1").gameObject;
			goZmLockBtn2DummyBlue = gameManagerObj.goZmBlueBoxCover.transform.FindChild("DownBtn2").gameObject;
			goZmLockBtn3DummyBlue = gameManagerObj.goZmBlueBoxCover.transform.FindChild("DownBtn3").gameObject;
			goZmLockBtn4DummyBlue = gameManagerObj.goZmBlueBoxCover.transform.FindChild("DownBtn4").gameObject;

			gbmZmLockBtn1DummyBlue	= goZmLockBtn1DummyBlue.GetComponent ("GameButtonManager") as GameButtonManager;
			gbmZmLockBtn2DummyBlue	= goZmLockBtn2DummyBlue.GetComponent ("GameButtonManager") as GameButtonManager;
			gbmZmLockBtn3DummyBlue	= goZmLockBtn3DummyBlue.GetComponent ("GameButtonManager") as GameButtonManager;
			gbmZmLockBtn4DummyBlue	= goZmLockBtn4DummyBlue.GetComponent ("GameButtonManager") as GameButtonManager;

			gbmZmLockBtn1DummyBlue.functionName = "";
			gbmZmLockBtn2DummyBlue.functionName = "";
			gbmZmLockBtn3DummyBlue.functionName = "";
			gbmZmLockBtn4DummyBlue.functionName = "";

			uisZmLockNum1DummyBlue = gameManagerObj.goZmLockNum1.GetComponent ("UISprite") as UISprite;
			uisZmLockNum2DummyBlue = gameManagerObj.goZmLockNum2.GetComponent ("UISprite") as UISprite;
			uisZmLockNum3DummyBlue = gameManagerObj.goZmLockNum3.GetComponent ("UISprite") as UISprite;
			uisZmLockNum4DummyBlue = gameManagerObj.goZmLockNum4.GetComponent ("UISprite") as UISprite;

			uisZmLockNum1DummyBlue.spriteName = "NumberBlue0";
			uisZmLockNum2DummyBlue.spriteName = "NumberBlue0";
			uisZmLockNum3DummyBlue.spriteName = "NumberBlue0";
			uisZmLockNum4DummyBlue.spriteName = "NumberBlue0";
			break;

		case "Post" :
			// Same setup for the post cover with five buttons and the brown zero digit on all five
			// lock number sprites.
			goZmLockBtn1Dummy = gameManagerObj.goZmPostCover.transform.FindChild("DownBtn1").gameObject;
			goZmLockBtn2Dummy = gameManagerObj.goZmPostCover.transform.FindChild("DownBtn2").gameObject;
			goZmLockBtn3Dummy = gameManagerObj.goZmPostCover.transform.FindChild("DownBtn3").gameObject;
			goZmLockBtn4Dummy = gameManagerObj.goZmPostCover.transform.FindChild("DownBtn4").gameObject;
			goZmLockBtn5Dummy = gameManagerObj.goZmPostCover.transform.FindChild("DownBtn5").gameObject;

			gbmZmLockBtn1Dummy	= goZmLockBtn1Dummy.GetComponent ("GameButtonManager") as GameButtonManager;
			gbmZmLockBtn2Dummy	= goZmLockBtn2Dummy.GetComponent ("GameButtonManager") as GameButtonManager;
			gbmZmLockBtn3Dummy	= goZmLockBtn3Dummy.GetComponent ("GameButtonManager") as GameButtonManager;
			gbmZmLockBtn4Dummy	= goZmLockBtn4Dummy.GetComponent ("GameButtonManager") as GameButtonManager;
			gbmZmLockBtn5Dummy	= goZmLockBtn5Dummy.GetComponent ("GameButtonManager") as GameButtonManager;

			gbmZmLockBtn1Dummy.functionName = "";
			gbmZmLockBtn2Dummy.functionName = "";
			gbmZmLockBtn3Dummy.functionName = "";
			gbmZmLockBtn4Dummy.functionName = "";
			gbmZmLockBtn5Dummy.functionName = "";

			uisZmLockNum1Dummy = gameManagerObj.goZmLockNum1.GetComponent ("UISprite") as UISprite;
			uisZmLockNum2Dummy = gameManagerObj.goZmLockNum2.GetComponent ("UISprite") as UISprite;
			uisZmLockNum3Dummy = gameManagerObj.goZmLockNum3.GetComponent ("UISprite") as UISprite;
			uisZmLockNum4Dummy = gameManagerObj.goZmLockNum4.GetComponent ("UISprite") as UISprite;
			uisZmLockNum5Dummy = gameManagerObj.goZmLockNum5.GetComponent ("UISprite") as UISprite;

			uisZmLockNum1Dummy.spriteName = "NumberBrown0";
			uisZmLockNum2Dummy.spriteName = "NumberBrown0";
			uisZmLockNum3Dummy.spriteName = "NumberBrown0";
			uisZmLockNum4Dummy.spriteName = "NumberBrown0";
			uisZmLockNum5Dummy.spriteName = "NumberBrown0";
			break;

	}

	// メモリ解放
		Resources.UnloadUnusedAssets();
	}

	// ズーム画像を終了する動作
	public void zoomEndClick( string[] argumentArr ) {
		// クリック禁止判定
		if( !gameManagerObj.bMoveOKFlg ) {
			return;
		}

		// Same two-element argument layout as zoomStartClick.
		int number 		= int.Parse(argumentArr[0]);
		string target 	= argumentArr[1];

		// 共通ベース
		gameManagerObj.baseZoomEndClick( target, number );

		// いづれかのズーム画像が閉じられたら、
		// 水を止める
		if( bBathWaterFlg ) {
			AudioMng.instance.stopWater();
			bBathWaterFlg = false;
		}

		// ステージ毎の動作
		switch (target) {
		case "Item2" :
			// If the bottle has not been picked up, closing its zoom returns to the window zoom
			// with the box opened.
			if (!gameManagerObj.item2GetFlg) {
				// 2017.08.04_修正　取得即ズーム
				zoomArr = new string[] { "1", "WindowBg15" };
				zoomStartClick(zoomArr);

				boxBg15CoverClick("Open");
			}

			// Bottle contents spawned by bottleClick are removed when the bottle zoom closes.
			if (goZmBottleLiquid) {
				Destroy (goZmBottleLiquid);
				goZmBottleLiquid = null;
			}
			if (goKeyInBottle) {
				Destroy (goKeyInBottle);
				goKeyInBottle = null;
			}
			break;

		case "Item3" :
			if (!gameManagerObj.item3GetFlg) {
				// 2017.08.04_修正　取得即ズーム
				zoomArr = new string[] { "1", "WashStand" };
				zoomStartClick(zoomArr);
			}
			break;

		case "Item5" :
			if (!gameManagerObj.item5GetFlg) {
				// 2017.08.04_修正　取得即ズーム
				zoomArr = new string[] { "1", "ShelfBg12" };
				zoomStartClick(zoomArr);

				shelfBg12UnderClick ("Open");
			}
			break;

		// Closing the desk lock zoom returns to the desk zoom.
		case "DeskLock" :
			zoomArr = new string[] { "1", "Desk" };
			zoomStartClick(zoomArr);
			break;

		case "Clock" :
			Destroy (gameManagerObj.goZmButterfly);
			gameManagerObj.goZmButterfly = null;
			break;

		case "ShelfBg12" :
			// 2017.07.18_回収可能になるように修正
			if(goFan ) {
				Destroy (goFan);
				goFan = null;
			}
			break;

		// Closing the shelf lock zoom returns to the shelf zoom.
		case "ShelfBg12Lock" :
			zoomArr = new string[] { "1", "ShelfBg12" };
			zoomStartClick(zoomArr);
			break;

		case "FloorBg15" :
			// 2017.07.17_オブジェクト変数変更
			Destroy (goZmFloorYogore);
			goZmFloorYogore = null;
			break;

		case "BoxBg15Lock" :

			// 2017.08.04_修正　取得即ズーム
			zoomArr = new string[] { "1", "WindowBg15" };
			zoomStartClick(zoomArr);
			break;

		case "WindowBg15" :
			if (goZmBottle) {
				Destroy (goZmBottle);
				goZmBottle = null;
			}

			if (goZmBottle) {
				Destroy (goZmBottle);
				goZmBottle = null;
			}

			break;

		// Removes every bath prop this class may have created and stops the water if it is still
		// flagged as running.
		case "Bathtub" :
			// 2017.07.17_オブジェクト変数変更
			if (goZmBathWater) {
				Destroy (goZmBathWater);
				goZmBathWater = null;
			}

			if (goZmBathChangeWater) {
				Destroy (goZmBathChangeWater);
				goZmBathChangeWater = null;
			}

			if (goZmBathChangeWaterLast) {
				Destroy (goZmBathChangeWaterLast);
				goZmBathChangeWaterLast = null;
			}

			if (goKeyInBottle) {
				Destroy (goKeyInBottle);
				goKeyInBottle = null;
			}

			if (goBathHandle) {
				Destroy (goBathHandle);
				goBathHandle = null;
			}

			if (goZmBathFaucetWater) {
				Destroy (goZmBathFaucetWater);
				goZmBathFaucetWater = null;
			}

			if (goLivingKey) {
				Destroy (goLivingKey);
				goLivingKey = null;
			}

			if (goBubble) {
				Destroy (goBubble);
				goBubble = null;
			}

			if (bBathWaterFlg) {
				bBathWaterFlg = false;
				AudioMng.instance.stopWater ();
			}
			break;
		}

	// メモリ解放
		Resources.UnloadUnusedAssets();
	}

	// 全てのズームオブジェクトを非表示にする
	void zmObjAllNoneActive () {
		// ベースクラスのズームオブジェ非表示
		gameManagerObj.baseZmObjAllNoneActive ();

		// 2017.07.17_オブジェクト変数変更
		if (bBathWaterFlg) {
			// Opening any zoom first stops the faucet water and clears its flag.
			AudioMng.instance.stopWater ();
			bBathWaterFlg = false;
		}

		// Each stage zoom object is destroyed and nulled so that the next zoom starts with an
		// empty panel and the null checks elsewhere see it as gone.
		if (goZmFloorYogore) {
			Destroy (goZmFloorYogore);
			goZmFloorYogore = null;
		}

		if (goZmBathWater) {
			Destroy (goZmBathWater);
			goZmBathWater = null;
		}

		if (goZmBathChangeWater) {
			Destroy (goZmBathChangeWater);
			goZmBathChangeWater = null;
		}

		if (goZmBathChangeWaterLast) {
			Destroy (goZmBathChangeWaterLast);
			goZmBathChangeWaterLast = null;
		}

		if (goKeyInBottle) {
			Destroy (goKeyInBottle);
			goKeyInBottle = null;
		}

		if (goFan) {
			Destroy (goFan);
			goFan = null;
		}

		if (goLivingKey) {
			Destroy (goLivingKey);
			goLivingKey = null;
		}

		if (goBathHandle) {
			Destroy (goBathHandle);
			goBathHandle = null;
		}

		if (goZmBottle) {
			Destroy (goZmBottle);
			goZmBottle = null;
		}

		if (goKeyInBottle) {
			Destroy (goKeyInBottle);
			goKeyInBottle = null;
		}

		if (goZmBathFaucetWater) {
			Destroy (goZmBathFaucetWater);
			goZmBathFaucetWater = null;
		}
	}

	// 2017.09.12_ロック対応
	private void inputLockPanel ( string[] argumentArr ) {
		// ボタンを2回押したときの考慮
		if (gameManagerObj.bBoxBg15LockReleaseFlg) {
			// Once the box lock is released, further digit presses are ignored.
			return;
		}

		// 入力値チェック
		gameManagerObj.baseInputLockPanel(argumentArr, strLockWord, "NumberBrown");

		// 集めた数値を連結
		gameManagerObj.strLockText = gameManagerObj.iLockNumber1.ToString() + gameManagerObj.iLockNumber2.ToString() + gameManagerObj.iLockNumber3.ToString() + gameManagerObj.iLockNumber4.ToString();

		// 指定値になったら解除
		if (strLockWord == gameManagerObj.strLockText && !gameManagerObj.bBoxBg15LockReleaseFlg && bFloorClearFlg) {
			// S.E
			AudioMng.instance.playSE("asDoorKeyOpentSE");

			// 解除フラグを立てる
			gameManagerObj.bBoxBg15LockReleaseFlg = true;

			// Reached only when the four digits concatenated in order match strLockWord and the
			// floor is clean; digits 2, 0, 4, 7, for example, form "2047", and the release flag
			// set above blocks a second unlock.
			gameManagerObj.StartCoroutine( "changeLockPanel");
		}
	}

	// 色判定付き文字入力制御動作（戸棚下段）
	private void inputLockPanelColor ( string[] argumentArr ) {
		// ボタンを2回押したときの考慮
		if (gameManagerObj.bShelfLockBg12ReleaseFlg) {
			return;
		}
	}

	// ボトルの動作
	private void bottleClick () {
		// The counter is reset to 0 by zoomStartClick for Item2, so the first click after opening
		// the zoom gives 1.
		iBottleActionNo ++;

		// Click 1 shows the closed bottle, click 2 opens it, click 3 routes the footer to close
		// the zoom, and any later click matches no branch.
		if( iBottleActionNo == 1 ) {
			// The atlas is swapped before the sprite name is set, so that name is looked up in the
			// new atlas.
			newItem2Atlas = goItem2ClosePrefab.GetComponent ("UIAtlas") as UIAtlas;
			gameManagerObj.uisZmItem2Img.atlas = newItem2Atlas;
			gameManagerObj.uisZmItem2Img.spriteName	= "item_BottleClose";

			// S.E
			AudioMng.instance.playSE("asButtonSE");

		}else if( iBottleActionNo == 2 ) {
			newItem2Atlas = goItem2OpenPrefab.GetComponent ("UIAtlas") as UIAtlas;
			gameManagerObj.uisZmItem2Img.atlas = newItem2Atlas;
			gameManagerObj.uisZmItem2Img.spriteName	= "item_BottleOpen";

			// S.E
			AudioMng.instance.playSE("asScrewSE");

			// The key appears only after the bath water was recoloured and while item 4 is not
			// owned; before recolouring the liquid is shown instead.
			if (bBathWaterChangeFlg) {
				if (!gameManagerObj.item4GetFlg) {
					goKeyInBottle = MyLibrary.MyMethod._ObjectInstanceStartRetrun ("Prefabs/GameSecne/View15/KeyInBottle", gameManagerObj.goPanelZoom.transform);
				}
			}else {
				goZmBottleLiquid = MyLibrary.MyMethod._ObjectInstanceStartRetrun ("Prefabs/GameSecne/View15/ZmBottleLiquid", gameManagerObj.goPanelZoom.transform);
			}

		}else if (iBottleActionNo == 3) {
			// The dialogue about the liquid appears only before recolouring and before the key is
			// owned.
			if (!gameManagerObj.item4GetFlg && !bBathWaterChangeFlg) {
				// 発言①
				gameManagerObj.GCtalkingframemanager.StartTalkingSolo(40, "Item");
			}

			// S.E
			AudioMng.instance.playSE("asButtonSE");

			// gbmSerifFotter情報セット
			gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";
			// The next footer press closes the Item2 zoom, which also destroys the liquid or key
			// created on click 2.
			gameManagerObj.gbmSerifFotter.strArgument	= "Item2";
			gameManagerObj.gbmSerifFotter.intArgument	= 1;
		}
	}

	// バブルモンスター出現演出
	IEnumerator createBubbleMonster () {
		// Does nothing once the monster has appeared or the fan step has happened, so the sequence
		// cannot replay.
		if (bBubbleMonsterFlg ||  bBubbleMonsterFanFlg) {
			yield break;
		}

		// Each frame fades over 1.5 s, and the next starts after a 1.5 s wait; the five waits plus
		// the final 2 s give 9.5 s before the flash.
		float fWaitTime = 1.5f;
		float fBubbleTime = 1.5f;
		AudioMng.instance.playBubble ();
		// Input stays locked for the whole sequence, about 10.9 s including the flash and the
		// pause after it.
		gameManagerObj.bMoveOKFlg = false;

		goBubbleMonster1 = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View15/BubbleMonster1", gameManagerObj.goUIPanel.transform);
		TweenAlpha.Begin(goBubbleMonster1, fBubbleTime, 0f);
		yield return new WaitForSeconds (fWaitTime);
		goBubbleMonster2 = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View15/BubbleMonster2", gameManagerObj.goUIPanel.transform);
		TweenAlpha.Begin(goBubbleMonster2, fBubbleTime, 1f);
		yield return new WaitForSeconds (fWaitTime);
		TweenAlpha.Begin(goBubbleMonster2, fBubbleTime, 0f);
		yield return new WaitForSeconds (fWaitTime);
		goBubbleMonster3 = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View15/BubbleMonster3", gameManagerObj.goUIPanel.transform);
		TweenAlpha.Begin(goBubbleMonster3, fBubbleTime, 1f);
		yield return new WaitForSeconds (fWaitTime);
		TweenAlpha.Begin(goBubbleMonster3, fBubbleTime, 0f);
		yield return new WaitForSeconds (fWaitTime);
		goBubbleMonster4 = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View15/BubbleMonster4", gameManagerObj.goUIPanel.transform);
		TweenAlpha.Begin(goBubbleMonster4, fBubbleTime, 1f);
		yield return new WaitForSeconds (2f);

		// フラッシュ
		gameManagerObj.goWhite		= MyLibrary.MyMethod._ObjectInstanceStartRetrun( "Prefabs/White", gameManagerObj.goUIPanel.transform );
		UISprite uisWhite	= gameManagerObj.goWhite.GetComponent ("UISprite") as UISprite;
		// Depth 3000 draws the white flash above the rest of the panel.
		uisWhite.depth = 3000;
		TweenAlpha.Begin(gameManagerObj.goWhite, 0.001f, 1f);
		// Two passes of 0.1 s on and 0.1 s off give two quick flashes.
		for (int i = 0; i <= 1; i++) {
			gameManagerObj.goWhite.SetActive (true);
			yield return new WaitForSeconds (0.1f);
			gameManagerObj.goWhite.SetActive (false);
			yield return new WaitForSeconds (0.1f);
		}
		yield return new WaitForSeconds (1f);
		Destroy (gameManagerObj.goWhite);
		gameManagerObj.goWhite = null;

		// Input is unlocked before the dialogue starts and before the monster flag is set.
		gameManagerObj.bMoveOKFlg = true;
		gameManagerObj.GCtalkingframemanager.StartTalking (14);
		bBubbleMonsterFlg = true;

		// Frames 1 to 3 are removed; frame 4 stays on screen as the monster.
		Destroy (goBubbleMonster1);
		goBubbleMonster1 = null;
		Destroy (goBubbleMonster2);
		goBubbleMonster2 = null;
		Destroy (goBubbleMonster3);
		goBubbleMonster3 = null;

		// メモリ解放
		Resources.UnloadUnusedAssets();
	}

	// バブルモンスター演出
	IEnumerator bubbleClick () {
		// Started once per click; the step counter carries progress between clicks.
		float fWaitTime = 1.5f;
		// Step 0 advances only while the fan item is selected; otherwise it shows dialogue 86 and
		// the step stays 0.
		if (step == 0) {
			if (gameManagerObj.bItem5ChoiceFlg) {
				gameManagerObj.bMoveOKFlg = false;
				// やり取り開始
				gameManagerObj.GCtalkingframemanager.StartTalking (22);
				step ++;
				bBubbleMonsterFanFlg = true;

				AudioMng.instance.playSE("asItemGetSE");
			} else {
				gameManagerObj.GCtalkingframemanager.StartTalkingSolo (86, "Common");
			}

		} else if (step == 1) {
			// Step 1 fades monster frame 4 over 3 s (1.5 × 2) and waits 3.45 s (1.5 × 2.3) so the
			// fade ends before input returns.
			step ++;
			gameManagerObj.bMoveOKFlg = false;
			TweenAlpha.Begin(goBubbleMonster4, fWaitTime * 2f, 0f);
			AudioMng.instance.playSE("asShineSE");
			yield return new WaitForSeconds (fWaitTime * 2.3f);

			gameManagerObj.bMoveOKFlg = true;
			bBubbleMonsterFlg = false;
			bBubbleMonsterFanFlg = true;
			AudioMng.instance.stopBubble ();
			gameManagerObj.GCtalkingframemanager.StartTalking (30);
		}
	}

	// 2017.06.05_追加
	// クイーンベットをクリックしたら
	private void bedClick( string actType ) {
		// クリック禁止なら、処理しない
		if( !gameManagerObj.bMoveOKFlg ) {
			// Bed clicks are ignored while input is locked.
			return;
		}

		// 共通ベース
		gameManagerObj.baseBedClick( actType );
	}

	// 2017.06.12ステージ6 壁クリア
	// ベッド下姿見クリックの動作
	private void underBedClick() {
		gameManagerObj.baseUnderBedClick();
	}

	// 2017.05.29_追加
	// 机をクリックしたら
	private void deskClick() {
		gameManagerObj.baseDeskClick();
	}

	// 机の引き出しをクリック時の処理
	private void deskLockClick() {

	}

	// ルルの絵クリック
	private void luluPicClick( string actType ) {
		gameManagerObj.baseLuluPicClick( actType );
	}
	// ロロの絵クリック
	private void loloPicClick() {
		gameManagerObj.baseLoloPicClick();
	}
	// 箱クリック
	private void boxClick( string actType ) {
		gameManagerObj.baseBoxClick( actType );
	}
	// 窓クリック
	private void windowClick() {
		gameManagerObj.baseWindowClick();
	}

	// 床クリック
	private void floorClick() {
		gameManagerObj.baseFloorClick();
	}

	// 逆さ絵クリック
	public void greenObjClick() {
		gameManagerObj.baseGreenObjClick();
	}

	// ステージ6　床
	private void pictureBg3Click () {
		gameManagerObj.basePictureBg3Click ();
	}

	// ステージ6　床
	private void redRockBg3Click () {
		// S.E
		AudioMng.instance.playSE("asMetalSE");
	}

	// ステージ6　床
	private void blueRockBg3Click () {
		gameManagerObj.baseBlueRockBg3Click ();
	}

	// ステージ8　オルゴール
	private void orgoruClick() {

	}

	// 戸棚クリック
	public void shelfClick() {
		gameManagerObj.baseShelfClick();
	}

	// 戸棚ロッククリック
	public void shelfLockClick() {
		gameManagerObj.baseShelfLockClick();
	}

	// 戸棚上段扉クリック
	public void shelfUpperCoverClick( string actType ) {
		gameManagerObj.baseShelfUpperCoverClick( actType );
	}

	// 戸棚下段扉クリック
	public void shelfUnderCoverClick( string actType ) {
		gameManagerObj.baseShelfUnderCoverClick( actType );
	}

	// 白い壁クリック
	public void wallClick() {
		gameManagerObj.baseWallClick();
	}

	// 時計クリック
	public void watchClick() {
		gameManagerObj.baseWatchClick();
	}

	// 花壇クリック
	public void flowerbedClick() {

	}

	// 電灯用のポールクリック
	private void poleClick () {
		// 発言
		gameManagerObj.GCtalkingframemanager.StartTalkingSolo(50, "Common");
	}

	// 穴クリック
	public void holeClick() {

	}

	// リビングへのドアクリック
	public void livingDoorClick() {

		gameManagerObj.baseLivingDoorClick ();
	}

	// クマデクリック
	public void kumadeClick() {
		// Clicking the rake opens the Item2 zoom as if the item had been tapped.
		zoomArr = new string[] { "1", "Item2" };
		zoomStartClick(zoomArr);
	}

	// 青箱クリック
	public void buleBoxClick( string actType ) {
		gameManagerObj.baseBuleBoxClick( actType );
	}

	// 浴室へのドアクリック
	public void bathDoorClick() {
		// Goes straight to view 16 once the bath room is released, which Awake already sets;
		// otherwise the base handler runs.
		if (gameManagerObj.bBathRoomReleaseFlg) {
			doorMove(16);
		}else {
			gameManagerObj.baseBathDoorClick();
		}
	}

	// 洗面台クリック
	public void washStandClick() {
		gameManagerObj.baseWashStandClick ();
	}

	// 壁　絵具クリック
	public void wallPaintClick() {
		gameManagerObj.baseWallPaintClick ();
	}

	// 鉢　赤花あり　クリック
	public void planterClick() {
		gameManagerObj.basePlanterClick ();
	}

	// 鉢　赤花なし　クリック
	public void otherPlanterClick() {
		gameManagerObj.baseOhterPlanterClick ();
	}

	// 如雨露クリック
	public void jyoroClick() {
		// Clicking the watering can opens the Item5 zoom.
		zoomArr = new string[] { "1", "Item5" };
		zoomStartClick(zoomArr);
	}

	// ポストクリック
	public void postClick( string actType ) {
		gameManagerObj.basePostClick( actType );
	}

	// 部屋へのドアクリック
	public void roomDoorClick() {

		// Always moves to view 10 without any lock check.
		doorMove (10);
	}

	// 洗濯機クリック
	public void washerClick( string actType ) {
		gameManagerObj.baseWasherClick( actType );
	}

	// 洗濯機ハンドルクリック
	public void washerHandleClick( int iHandleNo ) {

	}

	// 地面クリック
	public void groundBg9Click() {

	}

	// 冷蔵庫クリック
	public void refrigeratorClick( string actType ) {
		gameManagerObj.baseRefrigeratorClick ( actType );
	}

	// 戸棚2ロッククリック
	private void shelfBg12LockClick () {
		gameManagerObj.baseShelfBg12LockClick ();
	}

	// 戸棚2クリック
	private void shelfBg12UpperClick ( string actType ) {
		gameManagerObj.baseShelfBg12UpperClick ( actType );
	}

	// 電子レンジクリック
	private void ovenClick ( string actType ) {
		gameManagerObj.baseOvenClick ( actType );
	}

	// 戸棚2下クリック
	public void shelfBg12UnderClick( string actType ) {
		// The base handler runs first, then the fan is added or removed for the opened or closed
		// lower door.
		gameManagerObj.baseShelfBg12UnderClick( actType );

		// The fan appears only when the lower door is unlocked, the door is being opened and item
		// 5 is not yet owned.
		if( gameManagerObj.bShelfLockBg12UnderReleaseFlg ) {

			if( actType == "Open" ) {
				if (!gameManagerObj.item5GetFlg) {
					goFan		= MyLibrary.MyMethod._ObjectInstanceStartRetrun( "Prefabs/GameSecne/View12/Fan", gameManagerObj.goPanelZoom.transform );
				}

			}else {
				Destroy (goFan);
				goFan = null;
			}
		}					

		// 開閉トースター追加
		if (gameManagerObj.bItem4ChoiceFlg && !gameManagerObj.bShelfLockBg12UnderReleaseFlg) {

			// S.E
			AudioMng.instance.playSE("asDoorKeyOpentSE");

			// Selecting item 4 while the lower door is locked unlocks it; this runs after the fan
			// check, so that same click does not spawn the fan.
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(4, "Common");
			gameManagerObj.bShelfLockBg12UnderReleaseFlg = true;
		}
	}

	// トースターのクリック
	public void toasterClick() {

	}

	// 浴室へのドアクリック
	public void bathRoomDoorClick() {
		if (gameManagerObj.bBathRoomReleaseFlg) {
			// Once the bath room is released this door leads to view 15; otherwise the base
			// handler runs.
			doorMove(15);
		}else {
			gameManagerObj.baseBathRoomDoorClick ();
		}
	}

	// リビングへのドアクリック
	public void livingDoorBg14Click() {
		// With item 6 selected the living door unlocks through GameManager's coroutine; otherwise
		// the base handler runs.
		if (gameManagerObj.bItem6ChoiceFlg) {

			// 鍵解除
			gameManagerObj.StartCoroutine( "changeLockPanel");
			gameManagerObj.bLivingDoorReleaseFlg = true;

		}else {
			gameManagerObj.baseLivingDoorBg14Click ();
		}
	}

	// 赤い箱クリック
	public void boxBg15Click() {
		gameManagerObj.baseBoxBg15Click ();
	}

	// 浴槽クリック
	public void bathtubClick() {

	}

	// 2017.07.17_オブジェクト変数変更
	// 床に溢れているもの　クリック時の動作
	public IEnumerator floorYogoreClick() {
		// まだクリアしていないとき
		if ( !bFloorClearFlg && !gameManagerObj.bItem1ChoiceFlg ) {
			// 発言
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(90, "Common" );

			// S.E
			AudioMng.instance.playSE("asButtonSE");

		}else if ( !bFloorClearFlg && gameManagerObj.bItem1ChoiceFlg ) {			// ブラシセレクト時
			// With the brush selected, both copies of the floor mess fade out over 1 s, are
			// destroyed, and the floor is marked clean.
			float fWaitTime = 1f;

			// S.E
			AudioMng.instance.playSE("asGoshiSE");

			TweenAlpha.Begin( goZmFloorYogore, fWaitTime, 0f );
			TweenAlpha.Begin( goFloorYogore, fWaitTime, 0f );

			yield return new WaitForSeconds( fWaitTime );

			Destroy( goFloorYogore );
			goFloorYogore = null;

			Destroy( goZmFloorYogore );
			goZmFloorYogore = null;

			// The flag is set only after the 1 s wait, so a click during the fade still takes the
			// brush branch.
			bFloorClearFlg = true;

			// アイテム音セット
			AudioMng.instance.playSE("asItemGetSE");

		}else if ( bFloorClearFlg ) {			// クリア済みの場合、
			// 発言
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(91, "Common" );
		}
	}

	// 箱フタクリック時の動作
	public void boxBg15CoverClick( string actType ) {
		// The base handler runs first; the bottle is handled only after the box lock is released.
		gameManagerObj.baseBoxBg15CoverClick( actType );

		if(gameManagerObj.bBoxBg15LockReleaseFlg ) {
			// The !goZmBottle check keeps repeated "Open" calls, such as those from itemGet and
			// zoomEndClick, from stacking bottles.
			if( actType == "Open" && !gameManagerObj.item2GetFlg && !goZmBottle ) {
				goZmBottle	= MyLibrary.MyMethod._ObjectInstanceStartRetrun( "Prefabs/GameSecne/View15/ZmBottle", gameManagerObj.goPanelZoom.transform );
			}else if( actType == "Close" && goZmBottle ) {
				Destroy (goZmBottle);
				goZmBottle = null;
			}
		}
	}

	public IEnumerator bathWaterClick() {
		// Recolouring needs the bottle selected and happens once; the flag is set at once, so
		// clicks during the 3 s animation take the second branch.
		if (gameManagerObj.bItem2ChoiceFlg && !bBathWaterChangeFlg) {
			// Sequence: overlay fades in over 1 s, wait 2 s, the overlay fades out as the green
			// "Last" copy fades in, wait 1 s, then the old water and overlay are destroyed.
			bBathWaterChangeFlg = true;

			gameManagerObj.bMoveOKFlg = false;
			AudioMng.instance.playSE("asPityanSE");
			goZmBathChangeWater	= MyLibrary.MyMethod._ObjectInstanceStartRetrun( "Prefabs/GameSecne/View15/ZmBathChangeWater", gameManagerObj.goPanelZoom.transform );
			TweenAlpha.Begin( goZmBathChangeWater, 1f, 1f);

			yield return new WaitForSeconds(2f);

			TweenAlpha.Begin( goZmBathChangeWater, 1f, 0f);

			// The second instance is given the green sprite and left on screen as the tub's new
			// water.
			goZmBathChangeWaterLast	= MyLibrary.MyMethod._ObjectInstanceStartRetrun( "Prefabs/GameSecne/View15/ZmBathChangeWater", gameManagerObj.goPanelZoom.transform );
			uisZmBathChangeWater = goZmBathChangeWaterLast.GetComponent ("UISprite") as UISprite;
			uisZmBathChangeWater.spriteName = "bg14_ZmBath_WaterGreen2";
			TweenAlpha.Begin( goZmBathChangeWaterLast, 1f, 1f);

			yield return new WaitForSeconds(1f);

			Destroy (goZmBathWater);
			goZmBathWater = null;
			Destroy (goZmBathChangeWater);
			goZmBathChangeWater = null;

			gameManagerObj.bMoveOKFlg = true;

			// Input is unlocked before this point, which bubbleApper requires; if the faucet is
			// already running the bubbles follow, otherwise dialogue 89 plays.
			if (bBathWaterFlg) {
				StartCoroutine ("bubbleApper");
			} else {
				gameManagerObj.GCtalkingframemanager.StartTalkingSolo(89, "Common" );
			}
		} else if (bBathWaterChangeFlg) {
			AudioMng.instance.playSE("asPityanSE");
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo (89, "Common");
		} else {
			AudioMng.instance.playSE("asPityanSE");
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo (88, "Common");
		}
	}

	private void faucetClick() {
		// Three states: fit the handle when item 3 is selected and none is fitted, toggle the
		// water once it is fitted, otherwise show dialogue 87.
		if (gameManagerObj.bItem3ChoiceFlg && !bBathFaucetSetFlg) {
			// アイテム音セット
			AudioMng.instance.playSE("asItemGetSE");

			goBathHandle		= MyLibrary.MyMethod._ObjectInstanceStartRetrun( "Prefabs/GameSecne/View15/BathHandle", gameManagerObj.goPanelZoom.transform );

			// Fitting the handle uses it up: the selection is cleared and its inventory icon and
			// zoom item are destroyed.
			gameManagerObj.costItemIcon( gameManagerObj.item3IconObj, gameManagerObj.item3IconGbm );
			gameManagerObj.bItem3ChoiceFlg = false;
			Destroy (gameManagerObj.item3IconObj);
			gameManagerObj.item3IconObj = null;

			Destroy (gameManagerObj.goZmItem3);
			gameManagerObj.goZmItem3 = null;
			bBathFaucetSetFlg = true;
		} else if (bBathFaucetSetFlg) {
			// The water flag decides the toggle direction; turning off destroys the stream and
			// stops the sound.
			if (bBathWaterFlg) {
				// S.E
				AudioMng.instance.playSE("asHandleSE");

				Destroy (goZmBathFaucetWater);
				goZmBathFaucetWater = null;
				bBathWaterFlg = false;
				AudioMng.instance.stopWater ();
			} else {
				// S.E
				AudioMng.instance.playSE("asHandleSE");

				goZmBathFaucetWater = MyLibrary.MyMethod._ObjectInstanceStartRetrun ("Prefabs/GameSecne/View15/ZmBathFaucetWater", gameManagerObj.goPanelZoom.transform);
				bBathWaterFlg = true;
				AudioMng.instance.playWater ();
				// Turning the water on after recolouring and before the fan step starts the bubble
				// sequence.
				if (bBathWaterChangeFlg && !bBubbleMonsterFanFlg) {
					StartCoroutine ("bubbleApper");
				}
			}
		} else {
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo (87, "Common");
		}
	}

	private IEnumerator bubbleApper () {
		// Does nothing while input is locked, so a running sequence or animation cannot be
		// doubled.
		if (!gameManagerObj.bMoveOKFlg) {
			yield break;
		}

		// Locks input, waits 2 s, makes sure the green water and bubbles exist, then fades the
		// water in over 1 s.
		gameManagerObj.bMoveOKFlg = false;
		yield return new WaitForSeconds (2f);
		if (!goZmBathChangeWaterLast) {
			goZmBathChangeWaterLast	= MyLibrary.MyMethod._ObjectInstanceStartRetrun( "Prefabs/GameSecne/View15/ZmBathChangeWater", gameManagerObj.goPanelZoom.transform );
			uisZmBathChangeWater = goZmBathChangeWaterLast.GetComponent ("UISprite") as UISprite;
			uisZmBathChangeWater.spriteName = "bg14_ZmBath_WaterGreen2";
		}
		if (!goBubble) {
			goBubble	= MyLibrary.MyMethod._ObjectInstanceStartRetrun( "Prefabs/GameSecne/View15/Bubble", gameManagerObj.goPanelZoom.transform );
			AudioMng.instance.playSE("asBubbleSE");
		}
		TweenAlpha.Begin(goZmBathChangeWaterLast, 1f, 1f);
		yield return new WaitForSeconds (1f);
		// Input is unlocked just long enough for zoomEndClick's own bMoveOKFlg check to pass; the
		// call closes the Bathtub zoom, destroying the bath props and stopping the water.
		gameManagerObj.bMoveOKFlg = true;
		zoomArr = new string[] { "1", "Bathtub" };
		zoomEndClick(zoomArr);

		// Input is locked again, the green overlay is removed, and dialogue 8 starts after 1 s.
		gameManagerObj.bMoveOKFlg = false;
		if (goZmBathChangeWaterLast) {
			Destroy (goZmBathChangeWaterLast);
			goZmBathChangeWaterLast = null;
		}
		yield return new WaitForSeconds (1f);
		gameManagerObj.GCtalkingframemanager.StartTalking (8);
	}

	// 庭ドアクリック
	public void gardenDoorClick() {
		// The first click releases the garden door through the base handler and plays the unlock
		// sound; later clicks move to view 7.
		if (gameManagerObj.bGardenDoorReleaseFlg) {
			doorMove(7);
		}else {
			gameManagerObj.baseGardenDoorClick ();

			// S.E
			AudioMng.instance.playSE("asDoorKeyOpentSE");

			// 鍵解除
			gameManagerObj.bGardenDoorReleaseFlg = true;
		}
	}

	// 全てのオブジェクトを破棄する
	public void allObjDestroy() {
	}
}
