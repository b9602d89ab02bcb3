/*
 * Runs one puzzle stage on top of the GameManager on the same object. Most click handlers forward
 * to GameManager base methods, while this class adds the stage's own chain: toasting bread,
 * cutting an apple and a pie, filling and baking the pie, and opening the bath door. Buttons pass
 * view numbers, or string pairs of a zoom point and a zoom type. Opening a zoom first destroys the
 * stage's loose zoom objects, then rebuilds those the progress flags call for, so actions often
 * re-open a zoom to redraw it. GameManager's bMoveOKFlg gates navigation and is cleared during
 * timed sequences.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Must sit on the same GameObject as GameManager, because Awake fetches it with GetComponent and
/// nearly every method dereferences it. The functionName strings assigned here name methods of this
/// class, such as zoomEndClick, appleClick, pieClick and bakedPieClick. Renaming one of those
/// methods means updating the matching string.
/// </summary>
public class Stage5 : MonoBehaviour {

	//使うオブジェクトの定義
	GameObject goBreadOnBg11;
	/// <summary>
	/// Desk pie shown in the DeskBg11 zoom. Its sprite and button are cached so flatPieClick can
	/// switch it to the cut state in place. These references are only valid while that zoom is
	/// open, since zmObjAllNoneActive and the DeskBg11 end case destroy the object.
	/// </summary>
	GameObject goPieOnBg11;
	UISprite uisPieOnBg11;
	GameButtonManager gbmPieOnBg11;
	/// <summary>
	/// Bread placed in the toaster. It is parented to goUIPanel rather than the zoom panel, so
	/// zmObjAllNoneActive never touches it. footerViewChangeClick removes it when heading to view
	/// 11 or 13 and recreates it on the way to view 12.
	/// </summary>
	GameObject goBreadOnToaster;
	GameObject goApple;
	GameObject goKnife;
	/// <summary>
	/// Pie sprite inside the oven zoom, rebuilt by the Oven zoom case, ovenClick and the baking
	/// steps. bcPie is cached only when the raw pie is spawned, and ovenClick toggles it with the
	/// oven door.
	/// </summary>
	GameObject goPie;
	/// <summary>
	/// Overlay for the finished pie. zmObjAllNoneActive leaves it alone, so it is removed by the
	/// Oven end case, by picking up Item6, or by allObjDestroy.
	/// </summary>
	GameObject goPieBaked;
	BoxCollider bcPie;
	UISprite uisPie;
	UISprite uisBreadOnToaster;
	BoxCollider bcBreadOnToaster;
	/// <summary>
	/// Heat overlay faded in during baking step 1. It is destroyed in step 3, when the oven zoom
	/// closes, or by allObjDestroy.
	/// </summary>
	GameObject goZmOvenHot;

	GameObject goSmoke1;
	GameObject goSmoke2;
	GameObject goSmoke3;
	GameObject goSmoke4;

	/// <summary>
	/// Puzzle progress flags. Bread: bBreadGetFlg (taken from the desk), then bBreadBakeFlg
	/// (toasted). Apple: bAppleChangeFlg (cut), then bAppleUseFlg (put in pie). Pie: bPieCutFlg
	/// (desk pie cut), then bItem5SetFlg (strip set), then bPieSetFlg (in oven), then bPieBakeFlg
	/// (baked).
	/// </summary>
	bool  bBreadBakeFlg;
	bool  bAppleChangeFlg;
	bool  bAppleUseFlg;
	bool  bPieCutFlg;
	bool  bItem5SetFlg;
	bool  bPieSetFlg;
	bool  bPieBakeFlg;
	bool  bBreadGetFlg;

	GameObject masterObj;
	GameManager gameManagerObj;

	/// <summary>
	/// Prefab whose UIAtlas replaces the Item1 zoom image's atlas when toasted bread is shown.
	/// goPaiNewAtlas2Prefab and goPaiNewAtlas3Prefab play the same role for the apple-filled pie
	/// and the strip-topped pie in the Item4 zoom.
	/// </summary>
	public GameObject goItem1NewAtlasPrefab;
	UIAtlas newItem1Atlas;
	public GameObject goPaiNewAtlas2Prefab;
	public GameObject goPaiNewAtlas3Prefab;
	public GameObject goPaiNewAtlas4Prefab;
	UIAtlas newPaiAtlas;

	/// <summary>
	/// Smoke particle spawned at the end of baking. NonSerialized keeps Unity from saving it with
	/// the component even though it is public. allObjDestroy removes it.
	/// </summary>
	[System.NonSerialized]
	public GameObject goSmoke;
	/// <summary>
	/// References to the post lock's five digit sprites and down buttons, filled each time the Post
	/// zoom opens.
	/// </summary>
	int iLockNumber1Dummy;
	int iLockNumber2Dummy;
	int iLockNumber3Dummy;
	int iLockNumber4Dummy;
	int iLockNumber5Dummy;
	UISprite uisZmLockNum1Dummy;
	UISprite uisZmLockNum2Dummy;
	UISprite uisZmLockNum3Dummy;
	UISprite uisZmLockNum4Dummy;
	UISprite uisZmLockNum5Dummy;
	GameObject goZmLockBtn1Dummy;
	GameObject goZmLockBtn2Dummy;
	GameObject goZmLockBtn3Dummy;
	GameObject goZmLockBtn4Dummy;
	GameObject goZmLockBtn5Dummy;
	GameButtonManager gbmZmLockBtn1Dummy;
	GameButtonManager gbmZmLockBtn2Dummy;
	GameButtonManager gbmZmLockBtn3Dummy;
	GameButtonManager gbmZmLockBtn4Dummy;
	GameButtonManager gbmZmLockBtn5Dummy;

	/// <summary>
	/// Blue box counterparts of the post lock references. Only the first four slots are filled,
	/// when the BlueBox zoom opens.
	/// </summary>
	int iLockNumber1DummyBlue;
	int iLockNumber2DummyBlue;
	int iLockNumber3DummyBlue;
	int iLockNumber4DummyBlue;
	int iLockNumber5DummyBlue;
	UISprite uisZmLockNum1DummyBlue;
	UISprite uisZmLockNum2DummyBlue;
	UISprite uisZmLockNum3DummyBlue;
	UISprite uisZmLockNum4DummyBlue;
	UISprite uisZmLockNum5DummyBlue;
	GameObject goZmLockBtn1DummyBlue;
	GameObject goZmLockBtn2DummyBlue;
	GameObject goZmLockBtn3DummyBlue;
	GameObject goZmLockBtn4DummyBlue;
	GameObject goZmLockBtn5DummyBlue;
	GameButtonManager gbmZmLockBtn1DummyBlue;
	GameButtonManager gbmZmLockBtn2DummyBlue;
	GameButtonManager gbmZmLockBtn3DummyBlue;
	GameButtonManager gbmZmLockBtn4DummyBlue;
	GameButtonManager gbmZmLockBtn5DummyBlue;

	//冷蔵庫のロック番号
	string strLockWord = "265";
	//棚BGの色ロック番号
	string strLockWordColor = "436";
	/// <summary>
	/// Scratch argument array for this class's own calls to zoomStartClick and zoomEndClick. Each
	/// call builds a fresh pair of point and zoom type, and the point is parsed back to an int on
	/// the other side.
	/// </summary>
	string[] zoomArr;

	// Use this for initialization
	void Awake() {
		this.masterObj = this.gameObject.transform.root.gameObject;
		this.gameManagerObj = this.gameObject.GetComponent<GameManager>();

		// baseAwake runs before the stage values are written, so any of these fields it sets are
		// overwritten by the assignments below.
		this.gameManagerObj.baseAwake();

		GameinfoScript.challengeStageNum = 5;
		this.gameManagerObj.iChalengeStage = 5;
		// Views here run from panelViewNumberMin 10 to iViewNum 14. footerViewChangeClick later
		// changes this range when view 3 or view 9 is entered.
		this.gameManagerObj.iViewNum = 14;
		this.gameManagerObj.panelViewNumberMin = 10;

		// Presets GameManager progress flags from other puzzles to true, so those puzzles start
		// out solved in this stage. This class never reads any of these flags itself.
		this.gameManagerObj.bMirrorShineFlg = true;
		this.gameManagerObj.bMirrorSetFlg = true;
		this.gameManagerObj.bLuluWallOpenFlg = true;
		this.gameManagerObj.bTriangleSetFlg = true;
		this.gameManagerObj.bSquareSetFlg = true;
		this.gameManagerObj.bCircleSetFlg = true;
		this.gameManagerObj.bBoxOpenFlg = true;
		this.gameManagerObj.bBlueBoxLockReleaseFlg = true;
		this.gameManagerObj.bGarndenOkFlg = true;
		this.gameManagerObj.bShelfUnderCoverOpenFlg = true;
		this.gameManagerObj.bShelfLockReleaseFlg = true;
		this.gameManagerObj.bClothDrySetFlg = true;
		this.gameManagerObj.bPostLockReleaseFlg = true;
		this.gameManagerObj.bFaucetSetFlg = true;
		this.gameManagerObj.bwasherHandleCompFlg = true;
		this.gameManagerObj.bScoopGetFlg = true;
		
		this.gameManagerObj.bFlowerbedCompFlg = true;
		this.gameManagerObj.bFloorOpenFlg = true;
		this.gameManagerObj.bHoleBg9Flg = true;
		this.gameManagerObj.bLuluWallScrew1OpenFlg = true;
		this.gameManagerObj.bLuluWallScrew2OpenFlg = true;
		this.gameManagerObj.bLuluWallScrew3OpenFlg = true;
		this.gameManagerObj.bLuluWallScrew4OpenFlg = true;
		this.gameManagerObj.bDeskLockReleaseFlg = true;
	}

	void Start () {
		this.gameManagerObj.baseStart();

		// The first view is View10, created under goUIPanel. The right footer button targets view
		// 11, and the left one targets iViewNum, 14, so going left from the first view wraps to
		// the last.
		this.gameManagerObj.goPanelView1 = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View10", this.gameManagerObj.goUIPanel.transform);
		this.gameManagerObj.panelViewNumber = 10;
		this.gameManagerObj.gbmFooterBtnRight.intArgument = this.gameManagerObj.panelViewNumber + 1;
		this.gameManagerObj.gbmFooterBtnLeft.intArgument = this.gameManagerObj.iViewNum;

		//ヒントボタンのURL
		this.gameManagerObj.iHintMaxPage = 4;
		this.gameManagerObj.iHintStartIndex = 20;

		//キーボード入力を使う
		this.gameManagerObj.keyFlg = true;

		//セリフ開始
		this.gameManagerObj.GCtalkingframemanager.StartTalking(0);

		//バタフライセット
		this.gameManagerObj.bButteflySetFlg = true;

		//エンディング管理
		GameinfoScript.bBadEndFlg = false;
		// All four ending flags are cleared, so a result stored in GameinfoScript earlier cannot
		// carry into this stage.
		GameinfoScript.bNomalEnd1Flg = false;
		GameinfoScript.bNomalEnd2Flg = false;
		GameinfoScript.bTrueEndFlg = false;

		//背景の書き換え
		this.gameManagerObj.uiaBgPrefab = this.gameManagerObj.uiaBgView10;
		this.gameManagerObj.uiaBg.replacement = this.gameManagerObj.uiaBgPrefab;

		//タイトルの書き換え
		this.gameManagerObj.changeHeaderTitle(this.gameManagerObj.panelViewNumber);

		//ギャラリーの取得
		if (PlayerPrefs.GetInt("iGalleryNo08") == 0) {
			// The gallery object is created only while the iGalleryNo08 preference is 0, which is
			// also what PlayerPrefs.GetInt returns when the key was never saved.
			this.gameManagerObj.goGalleryItem = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/GalleryObj/Gallery8", this.gameManagerObj.goUIPanel.transform);
		}
	}

	void Update () {
	}

//---------------------------------------------------------
//右クリック、左クリックの処理
//---------------------------------------------------------
	void footerViewChangeClick(int paramViewNumber) {

		//移動不可の場合は処理しない
		if (this.gameManagerObj.bMoveOKFlg == false) {
			// paramViewNumber is the destination view. Nothing happens while bMoveOKFlg is false,
			// which is how the toasting and baking sequences block navigation.
			return;
		}

		//ドアの移動フラグ
		if (paramViewNumber == 3) {
			// Entering view 3 sets GameManager's view range to 1-4, and entering view 9 sets it to
			// 5-9, before the base method performs the move.
			this.gameManagerObj.panelViewNumberMin = 1;
			this.gameManagerObj.iViewNum = 4;
		} else if (paramViewNumber == 4) {
			Destroy(this.gameManagerObj.goScoopOnView);
			this.gameManagerObj.goScoopOnView = null;
		} else if (paramViewNumber == 9) {
			this.gameManagerObj.panelViewNumberMin = 5;
			this.gameManagerObj.iViewNum = 9;
		} else if (paramViewNumber == 11) {
			// The toaster bread lives on goUIPanel, so it must be removed by hand when leaving for
			// view 11 or view 13.
			if (this.goBreadOnToaster) {
				Destroy(this.goBreadOnToaster);
				this.goBreadOnToaster = null;
			}
		} else if (paramViewNumber == 12) {
			// Rebuilds the bread only when it is toasted and not yet held. It uses the toasted
			// sprite and has its collider on, so itemGet can collect it as Item1.
			if (this.bBreadBakeFlg && this.gameManagerObj.item1GetFlg == false) {
				this.goBreadOnToaster = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View12/BreadOnToaster", this.gameManagerObj.goUIPanel.transform);
				bcBreadOnToaster = goBreadOnToaster.GetComponent<BoxCollider>();
				uisBreadOnToaster = goBreadOnToaster.GetComponent<UISprite>();
				uisBreadOnToaster.spriteName = "bg11_Bread2";
				bcBreadOnToaster.enabled = true;
			}
		} else if (paramViewNumber == 13) {
			if (goBreadOnToaster) {
				Destroy(goBreadOnToaster);
				goBreadOnToaster = null;
			} 
		}

		//GameManagerから移動
		this.gameManagerObj.baseFooterViewChangeClick(paramViewNumber);

		Resources.UnloadUnusedAssets();
	}

//---------------------------------------------------------
//ドア移動の処理
//---------------------------------------------------------
	public void doorMove(int moveNo) {

		//*********
		// 処理
		//*********
		footerViewChangeClick(moveNo);

		// The door sound plays even if footerViewChangeClick returned early because movement was
		// blocked.
		AudioMng.instance.playSE("asDoorOpentSE");
	}

	//ドアのクリック時に使用するメソッド
	void doorClick() {

		//GameManagerから呼ぶ
		this.gameManagerObj.baseDoorClick();
	}

//---------------------------------------------------------
//アイテムゲットの処理
//---------------------------------------------------------
	void itemGet(string itemType) {

		// Each case returns at once when GameManager's matching itemNGetFlg is already set, so a
		// duplicate pick-up destroys nothing, skips baseItemGet and plays no sound. Otherwise the
		// case picks the inventory icon name and, where this class owns the picked object,
		// destroys it.
		switch(itemType) {
		case "Item1":
			if (this.gameManagerObj.item1GetFlg)	{
				return;
			}		
			
			// Bread can be taken twice: raw from the desk, then toasted from the toaster after
			// toasterClick clears item1GetFlg. bBreadBakeFlg chooses the icon and the object to
			// remove. bBreadGetFlg records that the desk bread is gone, so the desk zoom never
			// rebuilds it.
			if (this.bBreadBakeFlg) {
				this.gameManagerObj.iconSpriteName = "Iconitem_Bread2";
				Destroy(this.goBreadOnToaster);
				this.goBreadOnToaster = null;
			} else {
				this.bBreadGetFlg = true;
				this.gameManagerObj.iconSpriteName = "Iconitem_Bread";
				Destroy(this.goBreadOnBg11);
				this.goBreadOnBg11 = null;
			}
			Resources.UnloadUnusedAssets();
			break;
			
		case "Item2":
			if (this.gameManagerObj.item2GetFlg)	{
				return;
			}			
			
			this.gameManagerObj.iconSpriteName = "Iconitem_Knife";
			Destroy(this.goKnife);
			this.goKnife = null;
			Resources.UnloadUnusedAssets();
			break;

		case "Item3":
			if (this.gameManagerObj.item3GetFlg)	{
				return;
			}			
			
			this.gameManagerObj.iconSpriteName = "Iconitem_Apple";
			Destroy(this.goApple);
			this.goApple = null;
			break;

		case "Item4":
			if (this.gameManagerObj.item4GetFlg)	{
				return;
			}			
			
			this.gameManagerObj.iconSpriteName = "Iconitem_Pie1";
			Destroy(this.goPie);
			this.goPie = null;
			break;

		case "Item5":
			if (this.gameManagerObj.item5GetFlg)	{
				return;
			}			
			
			// No object is destroyed here. The desk pie disappears only if the DeskBg11 zoom,
			// reopened below, finds item5GetFlg set.
			this.gameManagerObj.iconSpriteName = "Iconitem_PieLong";
			Resources.UnloadUnusedAssets();
			break;

		case "Item6":
			if (this.gameManagerObj.item6GetFlg)	{
				return;
			}
			
			this.gameManagerObj.iconSpriteName = "Iconitem_Pie4";
			// Taking the baked pie clears both the pie sprite and the baked overlay from the oven
			// zoom.
			Destroy(this.goPie);
			this.goPie = null;
			Destroy(this.goPieBaked);
			this.goPieBaked = null;
			Resources.UnloadUnusedAssets();
			break;

		case "Item7":
			if (this.gameManagerObj.item7GetFlg)	{
				return;
			}
			
			this.gameManagerObj.iconSpriteName = "Iconitem_KeyBath";
			Resources.UnloadUnusedAssets();
			break;
		}

		// baseItemGet receives the icon name chosen above through iconSpriteName.
		this.gameManagerObj.baseItemGet(itemType, this.gameManagerObj.iconSpriteName);

		// The container zoom is reopened after a pick-up so it is redrawn without the item. Raw
		// bread and the pie strip go back to the desk, the knife to the open upper shelf, the
		// apple to the open refrigerator and the raw pie to the open oven. Toasted bread and the
		// baked pie get no reopen. The bath key only triggers dialogue.
		if (itemType == "Item1" && this.bBreadBakeFlg == false) {
			this.zoomArr = new string[]{"1", "DeskBg11"};
			this.zoomStartClick(this.zoomArr);
		} else if (itemType == "Item2") {
			this.zoomArr = new string[]{"1", "ShelfBg12"};
			this.zoomStartClick(this.zoomArr);
			this.shelfBg12UpperClick("Open");
		} else if (itemType == "Item3") {
			this.zoomArr = new string[]{"1", "Refrigerator"};
			this.zoomStartClick(this.zoomArr);
			this.refrigeratorClick("Open");
		} else if (itemType == "Item4") {
			this.zoomArr = new string[]{"1", "Oven"};
			this.zoomStartClick(this.zoomArr);
			this.ovenClick("Open");
		} else if (itemType == "Item5") {
			this.zoomArr = new string[]{"1", "DeskBg11"};
			this.zoomStartClick(this.zoomArr);
		} else if (itemType == "Item7") {
			//バスタブの鍵を取ったらアナウンス
			this.gameManagerObj.GCtalkingframemanager.StartTalking(35);
		}

		//SE
		AudioMng.instance.playSE("asItemGetSE");

	}

//---------------------------------------------------------
//アイテム選択の処理
//---------------------------------------------------------
	void itemChoiceOn(string[] argumentArr) {

		//GameManagerから呼ぶ
		this.gameManagerObj.baseItemChoiceOn(argumentArr);
	}

//---------------------------------------------------------
// ズームスタートのボタンアクション
//---------------------------------------------------------
	public void zoomStartClick(string[] argumentArr) {
		// Entry point for zooms, used by buttons and by many methods here. argumentArr[0] must
		// parse as an int, since int.Parse throws otherwise, and argumentArr[1] names the zoom. A
		// blocked move makes the call do nothing, which is why bakePie raises bMoveOKFlg around
		// its own calls.
		if (this.gameManagerObj.bMoveOKFlg == false) {
			return;
		}

		int intPoint = int.Parse(argumentArr[0]);
		string zoomIconType = argumentArr[1];
		// Stage objects are cleared before the base zoom starts, so each case below must rebuild
		// whatever should show. goPieBaked, goZmOvenHot and the toaster bread are not cleared by
		// this step.
		this.zmObjAllNoneActive();
		this.gameManagerObj.baseZoomStartClick(zoomIconType, intPoint);

		switch(zoomIconType) {
		case "Item1":
			// Toasted bread needs a sprite from another atlas, so the atlas is swapped before the
			// sprite name is set. The raw branch keeps whatever atlas the image already has.
			if (this.bBreadBakeFlg) {
				this.newItem1Atlas = (UIAtlas)this.goItem1NewAtlasPrefab.GetComponent("UIAtlas");
				this.gameManagerObj.uisZmItem1Img.atlas = this.newItem1Atlas;
				this.gameManagerObj.uisZmItem1Img.spriteName = "item_Bread2";
				this.gameManagerObj.GCtalkingframemanager.StartTalkingSolo(28, "Item");
			} else {
				this.gameManagerObj.GCtalkingframemanager.StartTalkingSolo(27, "Item");
				this.gameManagerObj.uisZmItem1Img.spriteName = "item_Bread";
			}
			// The footer under the dialogue is pointed at zoomEndClick with the same type and
			// point, so dismissing it ends this item zoom. Every item case from Item1 to Item7
			// sets the footer this way.
			this.gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";
			this.gameManagerObj.gbmSerifFotter.strArgument = zoomIconType;
			this.gameManagerObj.gbmSerifFotter.intArgument = intPoint;
			break;
			
		case "Item2":
			this.gameManagerObj.GCtalkingframemanager.StartTalkingSolo(29, "Item");
			this.gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";
			this.gameManagerObj.gbmSerifFotter.strArgument = zoomIconType;
			this.gameManagerObj.gbmSerifFotter.intArgument = intPoint;
			this.gameManagerObj.uisZmItem2Img.spriteName = "item_Knife";
			break;

		case "Item3":
			// Only a held, uncut apple gets appleClick on its zoom image. A cut apple or an apple
			// not yet held gets only the matching sprite and dialogue from this class.
			if (this.gameManagerObj.item3GetFlg && this.bAppleChangeFlg == false) {
				this.gameManagerObj.gbmZmItem3.functionName = "appleClick";
				this.gameManagerObj.gbmZmItem3.strArgument = "";
				this.gameManagerObj.gbmZmItem3.intArgument = 0;
				this.gameManagerObj.uisZmItem3Img.spriteName = "item_Apple";
				this.gameManagerObj.GCtalkingframemanager.StartTalkingSolo(30, "Item");
			} else if (this.bAppleChangeFlg) {
				this.gameManagerObj.uisZmItem3Img.spriteName = "item_Apple2";
				this.gameManagerObj.GCtalkingframemanager.StartTalkingSolo(31, "Item");
			} else {
				this.gameManagerObj.uisZmItem3Img.spriteName = "item_Apple";
				this.gameManagerObj.GCtalkingframemanager.StartTalkingSolo(30, "Item");
			}
			this.gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";
			this.gameManagerObj.gbmSerifFotter.strArgument = zoomIconType;
			this.gameManagerObj.gbmSerifFotter.intArgument = intPoint;
			break;
			
		case "Item4":
			// pieClick is attached whenever the pie is held. The sprite shows the furthest step
			// reached: a set strip uses atlas 3 and Pie3, apple filling uses atlas 2 and Pie2, and
			// otherwise Pie1 keeps the current atlas.
			if (this.gameManagerObj.item4GetFlg) {
				this.gameManagerObj.gbmZmItem4.functionName = "pieClick";
				this.gameManagerObj.gbmZmItem4.strArgument = "";
				this.gameManagerObj.gbmZmItem4.intArgument = 0;
			}
			if (this.bItem5SetFlg) {
				this.gameManagerObj.GCtalkingframemanager.StartTalkingSolo(35, "Item");

				this.newPaiAtlas = (UIAtlas)this.goPaiNewAtlas3Prefab.GetComponent("UIAtlas");
				this.gameManagerObj.uisZmItem4Img.atlas = this.newPaiAtlas;
				this.gameManagerObj.uisZmItem4Img.spriteName = "item_Pie3";
				//ドアクリ優先
				this.gameManagerObj.bMoveOKFlg =true;
			} else if (this.bAppleUseFlg) {
				this.gameManagerObj.GCtalkingframemanager.StartTalkingSolo(34, "Item");

				this.newPaiAtlas = (UIAtlas)this.goPaiNewAtlas2Prefab.GetComponent("UIAtlas");
				this.gameManagerObj.uisZmItem4Img.atlas = this.newPaiAtlas;
				this.gameManagerObj.uisZmItem4Img.spriteName = "item_Pie2";
			} else {
				this.gameManagerObj.GCtalkingframemanager.StartTalkingSolo(33, "Item");
				this.gameManagerObj.uisZmItem4Img.spriteName = "item_Pie1";
			}
			this.gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";
			this.gameManagerObj.gbmSerifFotter.strArgument = zoomIconType;
			this.gameManagerObj.gbmSerifFotter.intArgument = intPoint;
			break;

		case "Item5":
			this.gameManagerObj.uisZmItem5Img.spriteName = "item_PieLong";
			this.gameManagerObj.GCtalkingframemanager.StartTalkingSolo(32, "Item");
			this.gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";
			this.gameManagerObj.gbmSerifFotter.strArgument = zoomIconType;
			this.gameManagerObj.gbmSerifFotter.intArgument = intPoint;
			break;
			
		case "Item6":
			this.gameManagerObj.GCtalkingframemanager.StartTalkingSolo(36, "Item");
			this.gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";
			this.gameManagerObj.gbmSerifFotter.strArgument = zoomIconType;
			this.gameManagerObj.gbmSerifFotter.intArgument = intPoint;
			this.gameManagerObj.uisZmItem6Img.spriteName = "item_Pie4";
			// Once the baked pie is held, its zoom image calls bakedPieClick.
			if (this.gameManagerObj.item6GetFlg)	{
				this.gameManagerObj.gbmZmItem6.functionName = "bakedPieClick";
				this.gameManagerObj.gbmZmItem6.strArgument = "";
				this.gameManagerObj.gbmZmItem6.intArgument = 0;
			}
			break;
			
		case "Item7":
			this.gameManagerObj.GCtalkingframemanager.StartTalkingSolo(37, "Item");
			this.gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";
			this.gameManagerObj.gbmSerifFotter.strArgument = zoomIconType;
			this.gameManagerObj.gbmSerifFotter.intArgument = intPoint;
			this.gameManagerObj.uisZmItem7Img.spriteName = "item_KeyBath";
			break;

		case "DeskBg11":
			// The desk bread reappears only if it was never taken. bBreadGetFlg keeps it away even
			// after toasting clears item1GetFlg again.
			if (this.gameManagerObj.item1GetFlg == false && this.bBreadGetFlg == false) {
				this.goBreadOnBg11 = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View11/Bread", this.gameManagerObj.goPanelZoom.transform);
			}
			if (this.gameManagerObj.item5GetFlg == false) {
				this.goPieOnBg11 = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View11/Pie", this.gameManagerObj.goPanelZoom.transform);
				this.uisPieOnBg11 = (UISprite)this.goPieOnBg11.GetComponent("UISprite");
				this.gbmPieOnBg11 = (GameButtonManager)this.goPieOnBg11.GetComponent("GameButtonManager");
				// A pie that is already cut is restored with the cut sprite, and its button is
				// retargeted to the Item5 zoom at point 1. This matches what flatPieClick did at
				// cutting time.
				if (bPieCutFlg) {
					this.uisPieOnBg11.spriteName = "bg10_ZmDesk_Pie2";
					this.gbmPieOnBg11.functionName = "zoomStartClick";
					this.gbmPieOnBg11.intArgument = 1;
					this.gbmPieOnBg11.strArgument = "Item5";
				}
			}
			break;

		case "Desk":
			this.gameManagerObj.bcZmDeskLockCollider.enabled = false;
			break;

		case "Clock":
			//バタフライを消す
			Destroy(this.gameManagerObj.goZmButterfly);
			this.gameManagerObj.goZmButterfly = null;
			break;

		case "ShelfBg12Lock":
			// The three colour slots are redrawn from the values GameManager keeps, so earlier
			// presses survive closing and reopening the zoom.
			this.gameManagerObj.uisZmLockColorNum1.spriteName = this.changeColor(this.gameManagerObj.iLockNumberColor1);
			this.gameManagerObj.uisZmLockColorNum2.spriteName = this.changeColor(this.gameManagerObj.iLockNumberColor2);
			this.gameManagerObj.uisZmLockColorNum3.spriteName = this.changeColor(this.gameManagerObj.iLockNumberColor3);
			break;

		case "BlueBox":
			//ダミーのズームオブジェを作成
			this.goZmLockBtn1DummyBlue = this.gameManagerObj.goZmBlueBoxCover.transform.FindChild("DownBtn1").gameObject;
			this.goZmLockBtn2DummyBlue = this.gameManagerObj.goZmBlueBoxCover.transform.FindChild("DownBtn2").gameObject;
			this.goZmLockBtn3DummyBlue = this.gameManagerObj.goZmBlueBoxCover.transform.FindChild("DownBtn3").gameObject;
			this.goZmLockBtn4DummyBlue = this.gameManagerObj.goZmBlueBoxCover.transform.FindChild("DownBtn4").gameObject;
			this.gbmZmLockBtn1DummyBlue =  (GameButtonManager)this.goZmLockBtn1DummyBlue.GetComponent("GameButtonManager");
			this.gbmZmLockBtn2DummyBlue =  (GameButtonManager)this.goZmLockBtn2DummyBlue.GetComponent("GameButtonManager");
			this.gbmZmLockBtn3DummyBlue =  (GameButtonManager)this.goZmLockBtn3DummyBlue.GetComponent("GameButtonManager");
			this.gbmZmLockBtn4DummyBlue =  (GameButtonManager)this.goZmLockBtn4DummyBlue.GetComponent("GameButtonManager");
			this.gbmZmLockBtn1DummyBlue.functionName = "";
			this.gbmZmLockBtn2DummyBlue.functionName = "";
			this.gbmZmLockBtn3DummyBlue.functionName = "";
			this.gbmZmLockBtn4DummyBlue.functionName = "";

			this.uisZmLockNum1DummyBlue = (UISprite)this.gameManagerObj.goZmLockNum1.GetComponent("UISprite");
			this.uisZmLockNum2DummyBlue = (UISprite)this.gameManagerObj.goZmLockNum2.GetComponent("UISprite");
			this.uisZmLockNum3DummyBlue = (UISprite)this.gameManagerObj.goZmLockNum3.GetComponent("UISprite");
			this.uisZmLockNum4DummyBlue = (UISprite)this.gameManagerObj.goZmLockNum4.GetComponent("UISprite");
			this.uisZmLockNum1DummyBlue.spriteName = "NumberBlue0";
			this.uisZmLockNum2DummyBlue.spriteName = "NumberBlue0";
			this.uisZmLockNum3DummyBlue.spriteName = "NumberBlue0";
			this.uisZmLockNum4DummyBlue.spriteName = "NumberBlue0";
			break;

		case "Post":
			//ダミーのズームオブジェを作成
			this.goZmLockBtn1Dummy = this.gameManagerObj.goZmPostCover.transform.FindChild("DownBtn1").gameObject;
			this.goZmLockBtn2Dummy = this.gameManagerObj.goZmPostCover.transform.FindChild("DownBtn2").gameObject;
			this.goZmLockBtn3Dummy = this.gameManagerObj.goZmPostCover.transform.FindChild("DownBtn3").gameObject;
			this.goZmLockBtn4Dummy = this.gameManagerObj.goZmPostCover.transform.FindChild("DownBtn4").gameObject;
			this.goZmLockBtn5Dummy = this.gameManagerObj.goZmPostCover.transform.FindChild("DownBtn5").gameObject;
			this.gbmZmLockBtn1Dummy =  (GameButtonManager)this.goZmLockBtn1Dummy.GetComponent("GameButtonManager");
			this.gbmZmLockBtn2Dummy =  (GameButtonManager)this.goZmLockBtn2Dummy.GetComponent("GameButtonManager");
			this.gbmZmLockBtn3Dummy =  (GameButtonManager)this.goZmLockBtn3Dummy.GetComponent("GameButtonManager");
			this.gbmZmLockBtn4Dummy =  (GameButtonManager)this.goZmLockBtn4Dummy.GetComponent("GameButtonManager");
			this.gbmZmLockBtn5Dummy =  (GameButtonManager)this.goZmLockBtn5Dummy.GetComponent("GameButtonManager");
			this.gbmZmLockBtn1Dummy.functionName = "";
			this.gbmZmLockBtn2Dummy.functionName = "";
			this.gbmZmLockBtn3Dummy.functionName = "";
			this.gbmZmLockBtn4Dummy.functionName = "";
			this.gbmZmLockBtn5Dummy.functionName = "";

			this.uisZmLockNum1Dummy = (UISprite)this.gameManagerObj.goZmLockNum1.GetComponent("UISprite");
			this.uisZmLockNum2Dummy = (UISprite)this.gameManagerObj.goZmLockNum2.GetComponent("UISprite");
			this.uisZmLockNum3Dummy = (UISprite)this.gameManagerObj.goZmLockNum3.GetComponent("UISprite");
			this.uisZmLockNum4Dummy = (UISprite)this.gameManagerObj.goZmLockNum4.GetComponent("UISprite");
			this.uisZmLockNum5Dummy = (UISprite)this.gameManagerObj.goZmLockNum5.GetComponent("UISprite");
			this.uisZmLockNum1Dummy.spriteName = "NumberBrown0";
			this.uisZmLockNum2Dummy.spriteName = "NumberBrown0";
			this.uisZmLockNum3Dummy.spriteName = "NumberBrown0";
			this.uisZmLockNum4Dummy.spriteName = "NumberBrown0";
			this.uisZmLockNum5Dummy.spriteName = "NumberBrown0";
			break;

		case "Oven":
			// While the raw pie is not held, it sits in the oven. bcPie is cached here for
			// ovenClick, so ovenClick's door toggling depends on this zoom having been opened
			// first.
			if (this.gameManagerObj.item4GetFlg == false) {
				this.goPie = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View12/Pie", this.gameManagerObj.goPanelZoom.transform);
				this.bcPie = (BoxCollider)this.goPie.GetComponent("BoxCollider");
			} else if (this.bPieBakeFlg && this.gameManagerObj.item6GetFlg == false) {
				// The baked pie stays in the open oven until it is taken.
				this.gameManagerObj.uisZmOvenCover.spriteName = "bg11_ZmOvenOpen";
				// The oven button argument becomes Close, so the next click on the open oven
				// closes it.
				this.gameManagerObj.gbmZmOven.strArgument = "Close";
				this.goPie = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View12/Pie", this.gameManagerObj.goPanelZoom.transform);
				this.uisPie = (UISprite)this.goPie.GetComponent("UISprite");
				this.uisPie.spriteName = "bg11_ZmOven_Pie3";
				this.goPieBaked = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View12/PieBaked", this.gameManagerObj.goPanelZoom.transform);
			}
			break;
		}

		Resources.UnloadUnusedAssets();
	}

//---------------------------------------------------------
// ズームエンドのボタンアクション
//---------------------------------------------------------
	void zoomEndClick(string[] argumentArr) {

		// Ends a zoom through baseZoomEndClick, then removes or reopens what this stage owns. Item
		// zooms whose item is not held yet return to the zoom holding that item. Lock zooms return
		// to the object they lock.
		if (this.gameManagerObj.bMoveOKFlg == false) {
			return;
		}

		int intPoint = int.Parse(argumentArr[0]);
		string zoomIconType = argumentArr[1];

		//GameManagerから呼ぶ
		this.gameManagerObj.baseZoomEndClick(zoomIconType, intPoint);

		switch(zoomIconType) {

		case "Item1":
			// Same condition the desk zoom uses to decide whether the bread still lies there.
			if (this.gameManagerObj.item1GetFlg == false && this.bBreadGetFlg == false) {
				this.zoomArr = new string[]{"1", "DeskBg11"};
				this.zoomStartClick(this.zoomArr);
			}
			break;

		case "Item2":
			if (this.gameManagerObj.item2GetFlg == false) {	
				this.zoomArr = new string[]{"1", "ShelfBg12"};
				this.zoomStartClick(this.zoomArr);
				this.shelfBg12UpperClick("Open");
			}
			break;

		case "Item3":
			if (this.gameManagerObj.item3GetFlg == false) {	
				this.zoomArr = new string[]{"1", "Refrigerator"};
				this.zoomStartClick(this.zoomArr);
				this.refrigeratorClick("Open");
			}
			break;

		case "Item4":
			if (this.gameManagerObj.item4GetFlg == false) {	
				this.zoomArr = new string[]{"1", "Oven"};
				this.zoomStartClick(this.zoomArr);
				this.ovenClick("Open");
			}
			break;

		case "DeskLock":
			this.zoomArr = new string[]{"1", "Desk"};
			this.zoomStartClick(this.zoomArr);
			break;

		case "Refrigerator":
			// Closing the refrigerator zoom removes the apple, which refrigeratorClick spawns only
			// while the door is open.
			if (this.goApple) {
				Destroy(this.goApple);
				this.goApple = null;
			}
			break;

		case "RefrigeratorLock":
			this.zoomArr = new string[]{"1", "Refrigerator"};
			this.zoomStartClick(this.zoomArr);
			break;

		case "Clock":
			//バタフライを消す
			Destroy(this.gameManagerObj.goZmButterfly);
			this.gameManagerObj.goZmButterfly = null;
			break;

		case "ShelfBg12Lock":
			this.zoomArr = new string[]{"1", "ShelfBg12"};
			this.zoomStartClick(this.zoomArr);
			break;
			
		case "DeskBg11":
			if (this.goPieOnBg11) {
				Destroy(this.goPieOnBg11);
				this.goPieOnBg11 = null;
			}
			if (this.goBreadOnBg11) {
				Destroy(this.goBreadOnBg11);
				this.goBreadOnBg11 = null;
			}
			break;
			
		case "Oven":
			// Unlike zmObjAllNoneActive, this also removes goPieBaked and the heat overlay.
			if (this.goPie) {
				Destroy(this.goPie);
				this.goPie = null;
			}
			if (this.goPieBaked) {
				Destroy(this.goPieBaked);
				this.goPieBaked = null;
			}
			if (this.goZmOvenHot) {
				Destroy(this.goZmOvenHot);
				this.goZmOvenHot = null;
			}
			break;
			
		case "ShelfBg12":
			if (this.goKnife) {
				Destroy(this.goKnife);
				this.goKnife = null;
			}
			break;
			
		}

		Resources.UnloadUnusedAssets();
	}

//---------------------------------------------------------
//ズームオブジェクトをすべて見えなくする
//---------------------------------------------------------
	void zmObjAllNoneActive() {
		// Runs the base clear, then destroys the stage's apple, knife, oven pie, desk pie and desk
		// bread. Each field is nulled, so later checks treat the object as gone.
		this.gameManagerObj.baseZmObjAllNoneActive();
		if (this.goApple) {
			Destroy(this.goApple);
			this.goApple = null;
		}
		if (this.goKnife) {
			Destroy(this.goKnife);
			this.goKnife = null;
		}
		if (this.goPie) {
			Destroy(this.goPie);
			this.goPie = null;
		}
		if (this.goPieOnBg11) {
			Destroy(this.goPieOnBg11);
			this.goPieOnBg11 = null;
		}
		if (this.goBreadOnBg11) {
			Destroy(this.goBreadOnBg11);
			this.goBreadOnBg11 = null;
		}
	}

//---------------------------------------------------------
//焼いたパイのアクション
//---------------------------------------------------------
	void bakedPieClick() {
		// Called from the baked pie's zoom image. It closes the Item6 zoom first, which does
		// nothing while movement is blocked, then plays dialogue 23 and consumes the baked pie
		// from the inventory.
		this.zoomArr = new string[]{"1", "Item6"};
		this.zoomEndClick(this.zoomArr);
		this.gameManagerObj.GCtalkingframemanager.StartTalking(23);
		this.gameManagerObj.costItemIcon(this.gameManagerObj.item6IconObj, this.gameManagerObj.item6IconGbm);
		this.gameManagerObj.bItem6ChoiceFlg = false;
		Destroy(this.gameManagerObj.item6IconObj);
		this.gameManagerObj.item6IconObj = null;
		Destroy(this.gameManagerObj.goZmItem6);
		this.gameManagerObj.goZmItem6 = null;
	}

//---------------------------------------------------------
//りんごアクション
//---------------------------------------------------------
	void appleClick () {
		// Cuts the apple when the knife (item 2) is the selected item. The flag is set before
		// reopening the Item3 zoom, so the redraw takes the cut branch with item_Apple2.
		if (this.gameManagerObj.bItem2ChoiceFlg && this.bAppleChangeFlg == false) {
			this.bAppleChangeFlg = true;
			this.zoomArr = new string[]{"1", "Item3"};
			this.zoomStartClick(this.zoomArr);
			AudioMng.instance.playSE("asItemGetSE");
			this.gameManagerObj.uisItem3Icon.spriteName = "Iconitem_Apple2";
		}
	}

//---------------------------------------------------------
//パイアクション
//---------------------------------------------------------
	void pieClick () {
		// With the cut apple selected, the apple is consumed into the pie and the pie icon becomes
		// Pie2. The apple's icon and zoom object are destroyed, so this branch cannot repeat.
		if (this.gameManagerObj.bItem3ChoiceFlg && this.bAppleChangeFlg) {
			this.bAppleUseFlg = true;
			this.gameManagerObj.uisItem4Icon.spriteName = "Iconitem_Pie2";
			this.gameManagerObj.costItemIcon(this.gameManagerObj.item3IconObj, this.gameManagerObj.item3IconGbm);
			this.gameManagerObj.bItem3ChoiceFlg = false;
			Destroy(this.gameManagerObj.item3IconObj);
			this.gameManagerObj.item3IconObj = null;
			Destroy(this.gameManagerObj.goZmItem3);
			this.gameManagerObj.goZmItem3 = null;
			this.zoomArr = new string[]{"1", "Item4"};
			this.zoomStartClick(this.zoomArr);
			AudioMng.instance.playSE("asItemGetSE");
		} else if (this.gameManagerObj.bItem5ChoiceFlg && this.bItem5SetFlg == false && this.bAppleUseFlg) {
			this.bItem5SetFlg = true;
			this.gameManagerObj.costItemIcon(this.gameManagerObj.item5IconObj, this.gameManagerObj.item5IconGbm);
			this.gameManagerObj.bItem5ChoiceFlg = false;
			Destroy(this.gameManagerObj.item5IconObj);
			this.gameManagerObj.item5IconObj = null;
			Destroy(this.gameManagerObj.goZmItem5);
			this.gameManagerObj.goZmItem5 = null;
			this.gameManagerObj.uisItem4Icon.spriteName = "Iconitem_Pie3";
			this.zoomArr = new string[]{"1", "Item4"};
			this.zoomStartClick(this.zoomArr);
			AudioMng.instance.playSE("asItemGetSE");
		}
	}

//---------------------------------------------------------
//冷蔵庫番号ロック
//---------------------------------------------------------
	void inputLockPanel(string[] argumentArr) {
		// Refrigerator keypad. It does nothing once the lock is released.
		if (this.gameManagerObj.bRefrigeratorLockReleaseFlg	) {
			return;
		}
		
		this.gameManagerObj.baseInputLockPanel(argumentArr, this.strLockWord, "NumberBrown");
		
		// The three digits are joined as strings, so 1, 0 and 4 give "104", and the result is
		// compared with strLockWord. The lock also requires the bread to be toasted, so a matching
		// code entered before toasting does not open it.
		this.gameManagerObj.strLockText = this.gameManagerObj.iLockNumber1.ToString() + this.gameManagerObj.iLockNumber2.ToString() + this.gameManagerObj.iLockNumber3.ToString();
		if (this.strLockWord == this.gameManagerObj.strLockText && this.bBreadBakeFlg) {
			AudioMng.instance.playSE("asDoorKeyOpentSE");
			this.gameManagerObj.bRefrigeratorLockReleaseFlg = true;
			// changeLockPanel is started by name on GameManager, so the coroutine runs on that
			// component, not on this one.
			this.gameManagerObj.StartCoroutine("changeLockPanel");
		}
	}

//---------------------------------------------------------
//棚BGの色ロック番号
//---------------------------------------------------------
	void inputLockPanelColor(string[] argumentArr) {

		if (this.gameManagerObj.bShelfLockBg12ReleaseFlg) {
			return;
		}

		// Each slot counts up on every press and wraps after 6 back to 0, giving seven states per
		// slot.
		int iMaxViewNum = 6;

		int intNo = int.Parse(argumentArr[0]);
		string strSpriteNum = argumentArr[1];

		// An intNo other than 1 to 3 changes nothing, but the comparison below still runs.
		switch(intNo) {
		case 1:
			AudioMng.instance.playSE("asSafeButtonSE");
			this.gameManagerObj.iLockNumberColor1++;
			if (this.gameManagerObj.iLockNumberColor1 > iMaxViewNum) {
				this.gameManagerObj.iLockNumberColor1 = 0;
			}
			this.gameManagerObj.uisZmLockColorNum1.spriteName = this.changeColor(this.gameManagerObj.iLockNumberColor1);
			break;

		case 2:
			AudioMng.instance.playSE("asSafeButtonSE");
			this.gameManagerObj.iLockNumberColor2++;
			if (this.gameManagerObj.iLockNumberColor2 > iMaxViewNum) {
				this.gameManagerObj.iLockNumberColor2 = 0;
			}
			this.gameManagerObj.uisZmLockColorNum2.spriteName = this.changeColor(this.gameManagerObj.iLockNumberColor2);
			break;
			
		case 3:
			AudioMng.instance.playSE("asSafeButtonSE");
			this.gameManagerObj.iLockNumberColor3++;
			if (this.gameManagerObj.iLockNumberColor3 > iMaxViewNum) {
				this.gameManagerObj.iLockNumberColor3 = 0;
			}
			this.gameManagerObj.uisZmLockColorNum3.spriteName = this.changeColor(this.gameManagerObj.iLockNumberColor3);
			break;
		}


		// Same string comparison as the refrigerator keypad: slots 2, 5 and 1 give "251". No other
		// condition is checked here.
		this.gameManagerObj.strLockColorText = this.gameManagerObj.iLockNumberColor1.ToString() + this.gameManagerObj.iLockNumberColor2.ToString() + this.gameManagerObj.iLockNumberColor3.ToString();
		if (this.strLockWordColor == this.gameManagerObj.strLockColorText) {
			AudioMng.instance.playSE("asDoorKeyOpentSE");
			this.gameManagerObj.bShelfLockBg12ReleaseFlg = true;
			this.gameManagerObj.StartCoroutine("changeLockPanel");
		}

	}

	/// <summary>
	/// Maps a slot value to its sprite name. Values 1 to 6 give the six colours. Zero, and any
	/// value outside 0 to 6, return an empty name.
	/// </summary>
	string changeColor(int iColorNo) {

		string strColor = string.Empty;
		switch(iColorNo) {
		case 0:
			strColor = "";
			break;
		case 1:
			strColor = "bg11_ZmShelfZmLock_Blue";
			break;
		case 2:
			strColor = "bg11_ZmShelfZmLock_Green";
			break;
		case 3:
			strColor = "bg11_ZmShelfZmLock_Yellow";
			break;
		case 4:
			strColor = "bg11_ZmShelfZmLock_Red";
			break;
		case 5:
			strColor = "bg11_ZmShelfZmLock_Orange";
			break;
		case 6:
			strColor = "bg11_ZmShelfZmLock_Purple";
			break;
		}

		return strColor;
	}

//----------------------------------------------
//オブジェクトをタッチ時のアクション(共通)
//----------------------------------------------
	void bedClick(string actType) {

		// Bed clicks are ignored while movement is blocked. The other forwarding handlers below
		// have no such guard of their own.
		if (this.gameManagerObj.bMoveOKFlg == false) {
			return;
		}
		
		//GameManagerから呼ぶ
		this.gameManagerObj.baseBedClick(actType);
	}

	/// <summary>
	/// Most handlers from here on simply forward to the GameManager base method of the same name.
	/// Those that take actType pass it through unchanged.
	/// </summary>
	void underBedClick() {

		//GameManagerから呼ぶ
		this.gameManagerObj.baseUnderBedClick();
	}

	void deskClick() {

		//GameManagerから呼ぶ
		this.gameManagerObj.baseDeskClick();
	}

	void deskLockClick() {
	}

	void luluPicClick(string actType) {
		
		//GameManagerから呼ぶ
		this.gameManagerObj.baseLuluPicClick(actType);
	}

	void loloPicClick() {
		
		//GameManagerから呼ぶ
		this.gameManagerObj.baseLoloPicClick();
	}

	void boxClick(string actType) {
		
		//GameManagerから呼ぶ
		this.gameManagerObj.baseBoxClick(actType);
	}

	void windowClick() {
		
		//GameManagerから呼ぶ
		this.gameManagerObj.baseWindowClick();
	}

	void floorClick() {
		
		//GameManagerから呼ぶ
		this.gameManagerObj.baseFloorClick();
	}

	public void greenObjClick() {
		
		//GameManagerから呼ぶ
		this.gameManagerObj.baseGreenObjClick();
	}

	void pictureBg3Click() {
		
		//GameManagerから呼ぶ
		this.gameManagerObj.basePictureBg3Click();
	}

	void redRockBg3Click() {
		// Plays a metal sound only. There is no base call for this object in this stage.
		AudioMng.instance.playSE("asMetalSE");
	}

	void blueRockBg3Click() {
		
		//GameManagerから呼ぶ
		this.gameManagerObj.baseBlueRockBg3Click();
	}

	void orgoruClick() {
	}

	public void shelfClick() {
		
		//GameManagerから呼ぶ
		this.gameManagerObj.baseShelfClick();
	}

	public void shelfLockClick() {
		
		//GameManagerから呼ぶ
		this.gameManagerObj.baseShelfLockClick();
	}

	public void shelfUpperCoverClick(string actType) {
		
		//GameManagerから呼ぶ
		this.gameManagerObj.baseShelfUpperCoverClick(actType);
	}

	public void shelfUnderCoverClick(string actType) {
		
		//GameManagerから呼ぶ
		this.gameManagerObj.baseShelfUnderCoverClick(actType);
	}

	public void wallClick() {
		
		//GameManagerから呼ぶ
		this.gameManagerObj.baseWallClick();
	}

	public void watchClick() {
		
		//GameManagerから呼ぶ
		this.gameManagerObj.baseWatchClick();
	}

	void poleClick() {
		//以下のセリフ
		this.gameManagerObj.GCtalkingframemanager.StartTalkingSolo(50, "Common");
	}

	public void flowerbedClick() {
	}

	public void holeClick() {
	}

	public void livingDoorClick() {
		//GameManagerから呼ぶ
		this.gameManagerObj.baseLivingDoorClick();
	}

	public void kumadeClick() {
		// Opens the Item2 zoom at point 1.
		this.zoomArr = new string[]{"1", "Item2"};
		this.zoomStartClick(this.zoomArr);
	}

	public void buleBoxClick(string actType) {
		
		//GameManagerから呼ぶ
		this.gameManagerObj.baseBuleBoxClick(actType);
	}

	public void bathDoorClick() {
		this.gameManagerObj.baseBathDoorClick();
	}

	public void washStandClick() {
		this.gameManagerObj.baseWashStandClick();
	}

	public void wallPaintClick() {
		this.gameManagerObj.baseWallPaintClick();
	}

	public void planterClick() {
		this.gameManagerObj.basePlanterClick();
	}

	public void otherPlanterClick() {
		this.gameManagerObj.baseOhterPlanterClick();
	}

	public void jyoroClick() {
		// Opens the Item5 zoom at point 1.
		this.zoomArr = new string[]{"1", "Item5"};
		this.zoomStartClick(this.zoomArr);
	}

	public void postClick(string actType) {
		this.gameManagerObj.basePostClick(actType);
	}

	public void roomDoorClick() {
		// Goes to view 10 through doorMove, so it gets the same movement guard and the door sound.
		doorMove(10);
	}

	public void washerClick(string actType) {
		this.gameManagerObj.baseWasherClick(actType);
	}

	public void washerHandleClick(int iHandleNo) {
	}

	public void groundBg9Click() {
	}

	public void refrigeratorClick(string actType) {

		// The base method handles the door. The apple is spawned on Open only after the keypad
		// released the lock and while the apple is not held. Any other actType removes the apple.
		this.gameManagerObj.baseRefrigeratorClick(actType);

		if (this.gameManagerObj.bRefrigeratorLockReleaseFlg && this.gameManagerObj.item3GetFlg == false) {
			if (actType == "Open") {
				this.goApple = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View11/Apple", this.gameManagerObj.goPanelZoom.transform);
			} else {
				if (this.goApple) {
					Destroy(this.goApple);
					this.goApple = null;
				}
			}
		}
		
	}

	public void flatPieClick() {
		// Cutting the desk pie needs the knife selected and works only once. It uses uisPieOnBg11
		// and gbmPieOnBg11 from the open DeskBg11 zoom. Any other click plays a button sound and
		// dialogue 69.
		if (this.gameManagerObj.bItem2ChoiceFlg && this.bPieCutFlg == false) {
			AudioMng.instance.playSE("asItemGetSE");
			bPieCutFlg = true;
			this.uisPieOnBg11.spriteName = "bg10_ZmDesk_Pie2";
			this.gbmPieOnBg11.functionName = "zoomStartClick";
			this.gbmPieOnBg11.intArgument = 1;
			this.gbmPieOnBg11.strArgument = "Item5";
		} else {
			AudioMng.instance.playSE("asButtonSE");
			this.gameManagerObj.GCtalkingframemanager.StartTalkingSolo(69, "Common");
		}
		
	}

	/// <summary>
	/// A coroutine, so the 3 second wait only takes effect if the caller runs it with
	/// StartCoroutine. One click with the bread selected places it, the next click toasts it, and
	/// before that any other click gets the base toaster reaction.
	/// </summary>
	public IEnumerator toasterClick() {
		// goBreadOnToaster == false uses Unity's object-to-bool conversion, so it is true when the
		// field is null or the object was destroyed.
		if (this.gameManagerObj.bItem1ChoiceFlg && this.bBreadBakeFlg == false && this.goBreadOnToaster == false) {
			// Placing the bread blocks movement until the next toaster click finishes toasting.
			// The collider stays off, so the raw bread cannot be picked back up meanwhile.
			this.gameManagerObj.bMoveOKFlg = false;
			AudioMng.instance.playSE("asItemGetSE");
			this.goBreadOnToaster = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View12/BreadOnToaster", this.gameManagerObj.goUIPanel.transform);
			this.bcBreadOnToaster = this.goBreadOnToaster.GetComponent<BoxCollider>();
			this.uisBreadOnToaster = this.goBreadOnToaster.GetComponent<UISprite>();
			bcBreadOnToaster.enabled = false;
			this.gameManagerObj.costItemIcon(this.gameManagerObj.item1IconObj, this.gameManagerObj.item1IconGbm);
			this.gameManagerObj.bItem1ChoiceFlg = false;
			Destroy(this.gameManagerObj.item1IconObj);
			this.gameManagerObj.item1IconObj = null;
			Destroy(this.gameManagerObj.goZmItem1);
			this.gameManagerObj.goZmItem1 = null;
		} else if (this.goBreadOnToaster && this.bBreadBakeFlg == false) {
			// bBreadBakeFlg is set before the wait, so clicks during the 3 seconds match no branch
			// and do nothing.
			this.bBreadBakeFlg = true;
			this.gameManagerObj.bMoveOKFlg = false;
			AudioMng.instance.playSE("asDoorKeyOpentSE");
			this.goBreadOnToaster.SetActive(false);
			yield return new WaitForSeconds( 3.0f );
			AudioMng.instance.playSE("asTinSE");
			this.uisBreadOnToaster.spriteName = "bg11_Bread2";
			this.goBreadOnToaster.SetActive(true);
			// item1GetFlg is cleared so itemGet accepts the toasted bread as Item1 a second time.
			this.gameManagerObj.item1GetFlg = false;
			bcBreadOnToaster.enabled = true;
			this.gameManagerObj.bMoveOKFlg = true;
		} else {
			if (this.bBreadBakeFlg == false) {
				//GameManagerから呼ぶ

		this.gameManagerObj.baseToasterClick();
			}
		}
	}

	//棚BG12の図形ロック
	void shelfBg12LockClick() {
		AudioMng.instance.playSE("asButtonSE");

		//GameManagerから呼ぶ
		this.gameManagerObj.baseShelfBg12LockClick();
	}

	//棚BG12の図形ロック解除が完了した時
	void shelfBg12UpperClick(string actType) {
		//GameManagerから呼ぶ
		this.gameManagerObj.baseShelfBg12UpperClick(actType);
		
		// The knife appears only after the colour lock is released. It spawns on Open while it is
		// neither held nor already present, and Close destroys it.
		if (this.gameManagerObj.bShelfLockBg12ReleaseFlg) {
			if (actType == "Open" && this.gameManagerObj.item2GetFlg == false && this.goKnife == false) {
				this.goKnife = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View12/Knife", this.gameManagerObj.goPanelZoom.transform);
			} else if (actType == "Close") {
				Destroy(this.goKnife);
				this.goKnife = null;
			}
		}
	}

	void shelfBg12UnderClick(string actType) {
		//GameManagerから呼ぶ
		this.gameManagerObj.baseShelfBg12UnderClick(actType);
	}

	void ovenClick(string actType) {

		// The oven ignores clicks while movement is blocked. This includes the whole bake, since
		// bakePie leaves bMoveOKFlg false until step 3 finishes.
		if (this.gameManagerObj.bMoveOKFlg == false) {
			return;
		}

		// Closing the oven with the strip-topped pie selected consumes the pie and shows it with
		// the Pie3 sprite. bakePie step 1 then closes the cover one second later.
		if (this.gameManagerObj.bItem4ChoiceFlg && this.bItem5SetFlg && actType == "Close") {
			
			this.gameManagerObj.bMoveOKFlg = false;
			
			this.gameManagerObj.costItemIcon(this.gameManagerObj.item4IconObj, this.gameManagerObj.item4IconGbm);
			this.gameManagerObj.bItem4ChoiceFlg = false;
			Destroy(this.gameManagerObj.item4IconObj);
			this.gameManagerObj.item4IconObj = null;
			Destroy(this.gameManagerObj.goZmItem4);
			this.gameManagerObj.goZmItem4 = null;
			
			this.goPie = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View12/Pie", this.gameManagerObj.goPanelZoom.transform);
			this.uisPie = (UISprite)this.goPie.GetComponent("UISprite");
			this.uisPie.spriteName = "bg11_ZmOven_Pie3";
			
			this.bPieSetFlg = true;	
			//焼きを開始
			StartCoroutine("bakePie", 1);
		} else if (this.gameManagerObj.bItem4ChoiceFlg && this.bItem5SetFlg == false && actType == "Close") {
			this.gameManagerObj.GCtalkingframemanager.StartTalkingSolo(75, "Common");
		} else {
			// A plain open or close goes to the base method. While the raw pie is not held, its
			// collider follows the door, so it can only be taken with the oven open.
			this.gameManagerObj.baseOvenClick(actType);
			if (actType == "Open" && this.gameManagerObj.item4GetFlg == false ) {
				this.bcPie.enabled = true;
			} else if (actType == "Close" && this.gameManagerObj.item4GetFlg == false) {
				this.bcPie.enabled = false;
			}
		}
	}

//パイ焼きの処理
	IEnumerator bakePie(int iBakeStep) {
		// Runs one numbered step. Step 1 closes the cover after one second, then one second later
		// plays the oven sound and fades the heat overlay to full opacity over one second.
		// Dialogue 6 follows two seconds after that. Steps 2 and 3 redraw the oven zoom after
		// baking.
		switch(iBakeStep) {
		case 1:	
			yield return new WaitForSeconds( 1.0f );
			this.gameManagerObj.uisZmOvenCover.spriteName = "bg11_ZmOvenClose";
			this.gameManagerObj.gbmZmOven.strArgument = "Open";
			yield return new WaitForSeconds( 1.0f );
			AudioMng.instance.playOven();
			this.goZmOvenHot = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View12/ZmOvenHot", this.gameManagerObj.goPanelZoom.transform);
			TweenAlpha.Begin(goZmOvenHot, 1f, 1f);
			yield return new WaitForSeconds( 2.0f );
			this.gameManagerObj.GCtalkingframemanager.StartTalking(6);
			break;
		case 2:
			//stepを開いた写真に切り替え
			this.gameManagerObj.bMoveOKFlg = true;
			// bMoveOKFlg is raised only so zoomStartClick's guard passes, then dropped again so
			// the player still cannot move.
			this.zoomArr = new string[]{"1", "Oven"};
			this.zoomStartClick(this.zoomArr);
			this.gameManagerObj.bMoveOKFlg = false;
			this.goPie = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View12/Pie", this.gameManagerObj.goPanelZoom.transform);
			this.uisPie = (UISprite)this.goPie.GetComponent("UISprite");
			this.uisPie.spriteName = "bg11_ZmOven_Pie3";
			AudioMng.instance.stopOven();
			AudioMng.instance.playSE("asTinSE");
			yield return new WaitForSeconds( 1.0f );
			this.gameManagerObj.GCtalkingframemanager.StartTalking(13);
			break;
		case 3:
			//stepを開いた写真に切り替え
			this.gameManagerObj.bMoveOKFlg = true;
			// Same guard trick as step 2. The reopened zoom clears the stage objects before the
			// open oven and pies are placed.
			this.zoomArr = new string[]{"1", "Oven"};
			this.zoomStartClick(this.zoomArr);
			this.gameManagerObj.bMoveOKFlg = false;
			this.gameManagerObj.uisZmOvenCover.spriteName = "bg11_ZmOvenOpen";
			this.gameManagerObj.gbmZmOven.strArgument = "Close";
			this.goPie = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View12/Pie", this.gameManagerObj.goPanelZoom.transform);
			this.uisPie = (UISprite)this.goPie.GetComponent("UISprite");
			this.uisPie.spriteName = "bg11_ZmOven_Pie3";
			this.goPieBaked = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View12/PieBaked", this.gameManagerObj.goPanelZoom.transform);
			// bPieBakeFlg set here makes later Oven zooms rebuild the open oven with the baked pie
			// until it is taken.
			this.bPieBakeFlg = true;
			Destroy(this.goZmOvenHot);
			this.goZmOvenHot = null;
			yield return new WaitForSeconds( 1.1f );
			AudioMng.instance.playSE("asShineSE");
			float fWaitTime = 0.5f;
			// The smoke is kept in goSmoke so allObjDestroy can remove it. The wait is 0.5 × 6 = 3
			// seconds before dialogue 18, after which movement is allowed again.
			this.goSmoke = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Prticle_Smoke", this.gameManagerObj.goPanelZoom.transform, new Vector3 (1f,1f,1f), new Vector3 (7.6f, -70f, -273f));
			yield return new WaitForSeconds(fWaitTime * 6);
			this.gameManagerObj.GCtalkingframemanager.StartTalking(18);
			this.gameManagerObj.bMoveOKFlg = true;
			break;
		}
	}

	public void bathRoomDoorClick() {
		// With the bath key (item 7) selected, the stage ends: the door sound plays, movement
		// stops and bStageClearFlg is set before dialogue 41.
		if (this.gameManagerObj.bItem7ChoiceFlg) {
			AudioMng.instance.playSE("asDoorKeyOpentSE");
			this.gameManagerObj.bMoveOKFlg = false;
			this.gameManagerObj.bStageClearFlg = true;
			this.gameManagerObj.GCtalkingframemanager.StartTalking(41);
		} else {
			this.gameManagerObj.baseBathRoomDoorClick();;	
		}
	}

	public void livingDoorBg14Click() {
		if (this.gameManagerObj.bItem7ChoiceFlg) {
			// Using the key on this door plays dialogue 80 instead of the base reaction.
			this.gameManagerObj.GCtalkingframemanager.StartTalkingSolo(80, "Common");
		} else {
			this.gameManagerObj.baseLivingDoorBg14Click();
		}
	}

//--------------------------------------------------
//全オブジェクトのDestroyボタン
//--------------------------------------------------
	public void allObjDestroy() {
		// Tears down the objects this class spawns. Each field is checked and then nulled, so a
		// second call finds nothing to destroy.
		if (this.goSmoke1) {
			Destroy(this.goSmoke1);
			this.goSmoke1 = null;
		}
		if (this.goSmoke2) {
			Destroy(this.goSmoke2);
			this.goSmoke2 = null;
		}
		if (this.goSmoke3) {
			Destroy(this.goSmoke3);
			this.goSmoke3 = null;
		}
		if (this.goSmoke) {
			Destroy(this.goSmoke);
			this.goSmoke = null;
		}
		if (this.goBreadOnBg11) {
			Destroy(this.goBreadOnBg11);
			this.goBreadOnBg11 = null;
		}
		if (this.goPieOnBg11) {
			Destroy(this.goPieOnBg11);
			this.goPieOnBg11 = null;
		}
		if (this.goBreadOnToaster) {
			Destroy(this.goBreadOnToaster);
			this.goBreadOnToaster = null;
		}
		if (this.goApple) {
			Destroy(this.goApple);
			this.goApple = null;
		}
		if (this.goKnife) {
			Destroy(this.goKnife);
			this.goKnife = null;
		}
		if (this.goPie) {
			Destroy(this.goPie);
			this.goPie = null;
		}
		if (this.goPieBaked) {
			Destroy(this.goPieBaked);
			this.goPieBaked = null;
		}
		if (this.goZmOvenHot) {
			Destroy(this.goZmOvenHot);
			this.goZmOvenHot = null;
		}
	}
}
