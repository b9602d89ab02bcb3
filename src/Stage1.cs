/*
 * Runs stage 1 of a room puzzle as a component that sits beside a GameManager on the same object.
 * The GameManager holds most of the shared state: item-got flags, item-choice flags, the
 * bMoveOKFlg input gate, and the zoom and view objects. Each click handler here first calls the
 * matching GameManager base method, then creates or destroys the prefabs this stage owns,
 * depending on which of the views is shown and which items are taken. Zooms open through
 * zoomStartClick, which first clears stage zoom objects, and close through zoomEndClick, which
 * often reopens the parent zoom. Coroutines fade a white overlay and hold bMoveOKFlg false while
 * they run, raising it just around each nested call that checks it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Stage1 : MonoBehaviour
{
	/*--Item1--------------------*/
	private GameObject goBar;
	[System.NonSerialized]
	public bool bDollSetFlg;
	[System.NonSerialized]
	public GameObject goDoll;
	/// <summary>
	/// Taken each time view 1 is entered. After the drop, its sprite is switched to the dropped
	/// image.
	/// </summary>
	private UISprite uisDoll;
	/// <summary>
	/// Fetched only while the doll has not dropped yet.
	/// </summary>
	private Animator AnimatorDoll;
	private TweenPosition tpDoll;
	/// <summary>
	/// Becomes true at the end of dropDoll. From then on, re-entering view 1 shows the dropped
	/// sprite, and the Desk zoom can show goZmDoll.
	/// </summary>
	private bool bDollDropFlg;
	/// <summary>
	/// Floor objects created together with the view-1 doll while Item3 is not taken; leaving for
	/// view 2 or view 4 destroys both.
	/// </summary>
	private GameObject goFloorClider;
	private GameObject goFloorClider2;
	/// <summary>
	/// Zoomed doll, created in the Desk zoom only after the drop and before Item3 is taken.
	/// </summary>
	private GameObject goZmDoll;
	/// <summary>
	/// Four-digit code. inputLockPanel compares it to the four GameManager lock digits joined as
	/// text, and it is also passed to baseInputLockPanel.
	/// </summary>
	private string strLockWord = "4232";
	/*--Item2--------------------*/
	private GameObject goButterfly;

	/*--Item3--------------------*/
	[System.NonSerialized]
	public bool bHandleSetFlg;
	/// <summary>
	/// Open state of the doll in the Item3 zoom. dollClick toggles it, and each opening of that
	/// zoom resets it to false.
	/// </summary>
	private bool bDollOpenFlg;
	/// <summary>
	/// Handle shown while the doll is open and Item4 is not yet taken.
	/// </summary>
	private GameObject goHandle;

	/*--Item5--------------------*/
	private GameObject goBear;

	/*--Shelf--------------------*/
	private GameObject goScrew1;
	/// <summary>
	/// The Shelf zoom creates each screw object only while its matching bScrewNOpenFlg below is
	/// false.
	/// </summary>
	private GameObject goScrew2;
	private GameObject goScrew3;
	private GameObject goScrew4;
	private string secretWordShelf = "6425";
	bool bScrew1OpenFlg;
	bool bScrew2OpenFlg;
	bool bScrew3OpenFlg;
	bool bScrew4OpenFlg;
	/*--Item6--------------------*/
	private GameObject goOrugoruHandle, goOrugoruBear;
	/// <summary>
	/// Sprite animations switched on for the six-second run in releaseBearKey and off again
	/// afterwards.
	/// </summary>
	private UISpriteAnimation uisaOrugoruHandle, uisaOrugoruBear;
	/// <summary>
	/// Swapped to the key image when the music box has finished playing.
	/// </summary>
	private UISprite uisOrugoruBear;
	/// <summary>
	/// Created in the DeskBg4 zoom until Item6 is taken.
	/// </summary>
	private GameObject goOrugoruPole;
	/// <summary>
	/// Set once releaseBearKey completes. Until then zoomStartClick refuses "Item6", and after it
	/// releaseBearKey returns at once.
	/// </summary>
	private bool bOrugoruEndFlg;
	/*---------------------------------------------------*/
	private GameObject masterObj;
	/// <summary>
	/// Shared game state and base click logic; almost every method here reads or writes through it.
	/// </summary>
	private GameManager gameManagerObj;
	/// <summary>
	/// Digits for the brown lock panel. They start at 0, so the first display is "NumberBrown0",
	/// and inputLockPanelDummy cycles them from 0 to 9.
	/// </summary>
	private int iLockNumber1Dummy, iLockNumber2Dummy, iLockNumber3Dummy, iLockNumber4Dummy, iLockNumber5Dummy;
	private UISprite uisZmLockNum1Dummy, uisZmLockNum2Dummy, uisZmLockNum3Dummy, uisZmLockNum4Dummy, uisZmLockNum5Dummy;
	private GameObject goZmLockBtn1Dummy, goZmLockBtn2Dummy, goZmLockBtn3Dummy, goZmLockBtn4Dummy, goZmLockBtn5Dummy;
	private GameButtonManager gbmZmLockBtn1Dummy, gbmZmLockBtn2Dummy, gbmZmLockBtn3Dummy, gbmZmLockBtn4Dummy, gbmZmLockBtn5Dummy;
	/*----ズーム制御関連--------------------------*/
	private string[] zoomArr;

	/// <summary>
	/// GetComponent looks on this same object, so a GameManager must be attached beside this script
	/// or the calls below throw. Awake runs before Start, which is why the stage number, the view
	/// count of 4 and the View1 panel are in place before baseStart.
	/// </summary>
	void Awake()
	{
		masterObj = gameObject.transform.root.gameObject;
		gameManagerObj = gameObject.GetComponent<GameManager>();
		gameManagerObj.baseAwake();
		GameinfoScript.challengeStageNum = 1;
		gameManagerObj.iChalengeStage = 1;
		gameManagerObj.iViewNum = 4;
		gameManagerObj.goPanelView1 = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View1", gameManagerObj.goUIPanel.transform);
	}
	// Use this for initialization
	void Start()
	{
		// Clears all four ending flags on every stage start, starts opening talk 0 and creates the
		// doll. uisDoll and AnimatorDoll are not fetched here; they are set only on a later return
		// to view 1.
		gameManagerObj.baseStart();
		gameManagerObj.iHintMaxPage = 5;
		gameManagerObj.iHintStartIndex = 0;
		gameManagerObj.keyFlg = true;
		gameManagerObj.GCtalkingframemanager.StartTalking(0);
		GameinfoScript.bBadEndFlg = false;
		GameinfoScript.bNomalEnd1Flg = false;
		GameinfoScript.bNomalEnd2Flg = false;
		GameinfoScript.bTrueEndFlg = false;
		goDoll = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View1/Doll", gameManagerObj.goUIPanel.transform);
	}

	void Update()
	{
	}

	/// <summary>
	/// Switches the visible view. Each branch destroys the common objects of the neighbouring view
	/// numbers and rebuilds this stage's objects for the target view. For example, moving to view 4
	/// with bDollSetFlg true and item6GetFlg false destroys the doll and floor objects, then
	/// recreates OrugoruBearOnView.
	/// </summary>
	private void footerViewChangeClick(int paramViewNumber)
	{
		// Returns before anything changes while a coroutine or talk holds the gate false.
		// Coroutines raise the flag for one line so this check passes.
		if (!gameManagerObj.bMoveOKFlg) { return; }
		gameManagerObj.baseFooterViewChangeClick(paramViewNumber);
		if (paramViewNumber == 1)
		{
			gameManagerObj.view2CommonObjDestroy();
			gameManagerObj.view7CommonObjDestroy();
			// Only view 1 routes background taps to zoomText; the other views clear the route with
			// an empty name.
			gameManagerObj.gbmBg.functionName = "zoomText";
			// The doll and floor objects come back only while Item3 is still in the room.
			if (!gameManagerObj.item3GetFlg)
			{
				goDoll = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View1/Doll", gameManagerObj.goUIPanel.transform);
				uisDoll = (UISprite)goDoll.GetComponent("UISprite");
				// Before the drop the animated doll is kept. After it, the fresh prefab is redrawn
				// with the dropped sprite, since Doll2 was destroyed when the view was left.
				if (!bDollDropFlg)
				{
					AnimatorDoll = goDoll.GetComponent(typeof(Animator)) as Animator;
				}
				else
				{
					uisDoll.spriteName = "bg1_doll3";
				}
				goFloorClider = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View1/FloorClider", gameManagerObj.goUIPanel.transform);
				goFloorClider2 = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View1/FloorClider2", gameManagerObj.goUIPanel.transform);
			}
			// The butterfly exists only in view 4, so it is removed on arrival in view 1.
			if (goButterfly)
			{
				Destroy(goButterfly);
				goButterfly = null;
			}
		}
		else if (paramViewNumber == 2)
		{
			gameManagerObj.view1CommonObjDestroy();
			gameManagerObj.view3CommonObjDestroy();
			gameManagerObj.gbmBg.functionName = string.Empty;
			if (goDoll) { Destroy(goDoll); goDoll = null; }
			if (goFloorClider) { Destroy(goFloorClider); goFloorClider = null; }
			if (goFloorClider2) { Destroy(goFloorClider2); goFloorClider2 = null; }
		}
		else if (paramViewNumber == 3)
		{
			gameManagerObj.view2CommonObjDestroy();
			gameManagerObj.view4CommonObjDestroy();
			gameManagerObj.gbmBg.functionName = string.Empty;
			if (goDoll) { Destroy(goDoll); goDoll = null; }
			if (goButterfly) { Destroy(goButterfly); goButterfly = null; }
		}
		else if (paramViewNumber == 4)
		{
			gameManagerObj.view3CommonObjDestroy();
			gameManagerObj.view5CommonObjDestroy();
			gameManagerObj.gbmBg.functionName = string.Empty;
			if (goDoll) { Destroy(goDoll); goDoll = null; }
			if (goFloorClider) { Destroy(goFloorClider); goFloorClider = null; }
			if (goFloorClider2) { Destroy(goFloorClider2); goFloorClider2 = null; }
			// The view-4 butterfly is recreated on each visit until Item2 is taken.
			if (!gameManagerObj.item2GetFlg)
			{
				goButterfly = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View4/Butterfly", gameManagerObj.goUIPanel.transform);
			}
			// Once Item6 is taken, the driver object that GameManager kept for this view is
			// removed.
			if (gameManagerObj.item6GetFlg)
			{
				Destroy(gameManagerObj.goOrgoleDriverOnView);
				gameManagerObj.goOrgoleDriverOnView = null;
			}

			// The bear placed on the music box stays visible in the room until Item6 is taken from
			// it.
			if (bDollSetFlg && !gameManagerObj.item6GetFlg)
			{
				gameManagerObj.goOrugoruBearOnView = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View4/OrugoruBearOnView", gameManagerObj.goUIPanel.transform);
			}

			if (bHandleSetFlg)
			{
				gameManagerObj.goOrugoruHandleOnView = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View4/OrugoruHandleOnView", gameManagerObj.goUIPanel.transform);
			}

		}
		// Runs after the Destroy calls so that prefab resources freed by the switch can be
		// released.
		Resources.UnloadUnusedAssets();
	}

	/// <summary>
	/// The door sound plays even when footerViewChangeClick returned early because bMoveOKFlg was
	/// false.
	/// </summary>
	public void doorMove(int moveNo)
	{
		footerViewChangeClick(moveNo);
		AudioMng.instance.playSE("asDoorOpentSE");
	}

	private void doorClick()
	{
		gameManagerObj.baseDoorClick();
	}

	/// <summary>
	/// Handles picking up an item. A repeat pickup of an already-taken item returns from the
	/// switch, so baseItemGet and the pickup sound are skipped. An unknown key matches no case and
	/// reaches baseItemGet with the previous iconSpriteName.
	/// </summary>
	private void itemGet(string itemType)
	{
		switch (itemType)
		{
			case "Item1":
				if (gameManagerObj.item1GetFlg) { return; }
				gameManagerObj.iconSpriteName = "Iconitem_Bar";
				Destroy(goBar);
				goBar = null;
				Resources.UnloadUnusedAssets();
				break;
			case "Item2":
				if (gameManagerObj.item2GetFlg) { return; }
				gameManagerObj.iconSpriteName = "Iconitem_Butterfly";
				Destroy(gameManagerObj.goZmButterfly);
				gameManagerObj.goZmButterfly = null;
				if (goButterfly)
				{
					Destroy(goButterfly);
					goButterfly = null;
				}
				Resources.UnloadUnusedAssets();
				break;
			case "Item3":
				if (gameManagerObj.item3GetFlg) { return; }
				gameManagerObj.iconSpriteName = "Iconitem_Doll1";
				Destroy(goDoll);
				goDoll = null;
				Destroy(goZmDoll);
				goZmDoll = null;
				break;
			case "Item4":
				if (gameManagerObj.item4GetFlg) { return; }
				gameManagerObj.iconSpriteName = "Iconitem_OrugoruHandle";
				break;
			case "Item5":
				if (gameManagerObj.item5GetFlg) { return; }
				gameManagerObj.iconSpriteName = "Iconitem_OrugoruBear";
				Destroy(goBear);
				goBear = null;
				Resources.UnloadUnusedAssets();
				break;
			case "Item6":
				if (gameManagerObj.item6GetFlg) { return; }
				gameManagerObj.iconSpriteName = "Iconitem_OrugoruBear2";
				Destroy(goOrugoruBear);
				goOrugoruBear = null;
				Destroy(goOrugoruPole);
				goOrugoruPole = null;
				Destroy(gameManagerObj.goOrgoleDriverOnView);
				gameManagerObj.goOrgoleDriverOnView = null;
				Destroy(gameManagerObj.goOrugoruBearOnView);
				gameManagerObj.goOrugoruBearOnView = null;
				Resources.UnloadUnusedAssets();
				break;
		}
		// iconSpriteName was set by the switch above, so GameManager receives the icon that
		// matches itemType.
		gameManagerObj.baseItemGet(itemType, gameManagerObj.iconSpriteName);
		if (itemType == "Item1")
		{
			// After each pickup the zoom where the item lay is reopened, so the player stays in
			// that close-up without the item.
			zoomArr = new string[] { "1", "Bed" };
			zoomStartClick(zoomArr);
		}
		else if (itemType == "Item2")
		{
			zoomArr = new string[] { "1", "Clock" };
			zoomStartClick(zoomArr);
		}
		else if (itemType == "Item3")
		{
			zoomArr = new string[] { "1", "Desk" };
			zoomStartClick(zoomArr);
		}
		else if (itemType == "Item4")
		{
			zoomArr = new string[] { "1", "Item3" };
			zoomStartClick(zoomArr);
		}
		else if (itemType == "Item5")
		{
			zoomArr = new string[] { "1", "Desk" };
			zoomStartClick(zoomArr);
			// Clearing bDeskOpenFlg before deskClick means goBear is created only if baseDeskClick
			// sets the flag true again and item5GetFlg is false; otherwise deskClick destroys
			// goBear.
			gameManagerObj.bDeskOpenFlg = false;
			deskClick();
		}
		else if (itemType == "Item6")
		{
			// Item6 has no parent zoom to return to, so a talk starts instead.
			gameManagerObj.GCtalkingframemanager.StartTalking(14);
		}
		AudioMng.instance.playSE("asItemGetSE");
	}

	private void itemChoiceOn(string[] argumentArr)
	{
		gameManagerObj.baseItemChoiceOn(argumentArr);
	}

	//要注意！ズームを始めるときにこの関数を呼び出します
	public void zoomStartClick(string[] argumentArr)
	{
		if (!gameManagerObj.bMoveOKFlg) { return; }
		int iViewNumber = int.Parse(argumentArr[0]);
		string itemTypeText = argumentArr[1];
		if (itemTypeText == "Item6")
		{
			// The Item6 close-up is refused until the music box has finished.
			if (!bOrugoruEndFlg) { return; }
		}
		// Clears leftovers from the previous zoom before the base call builds the new one.
		zmObjAllNoneActive();
		gameManagerObj.baseZoomStartClick(itemTypeText, iViewNumber);
		switch (itemTypeText)
		{
			case "Item1":
				gameManagerObj.GCtalkingframemanager.StartTalkingSolo(0, "Item");
				// Closing the item dialogue calls zoomEndClick with this key and view number,
				// which reopens the place the item came from.
				gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";
				gameManagerObj.gbmSerifFotter.strArgument = itemTypeText;
				gameManagerObj.gbmSerifFotter.intArgument = iViewNumber;
				gameManagerObj.uisZmItem1Img.spriteName = "item_Bar";
				break;
			case "Item2":
				gameManagerObj.GCtalkingframemanager.StartTalkingSolo(1, "Item");
				gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";
				gameManagerObj.gbmSerifFotter.strArgument = itemTypeText;
				gameManagerObj.gbmSerifFotter.intArgument = iViewNumber;
				gameManagerObj.uisZmItem2Img.spriteName = "item_Butterfly";
				break;
			case "Item3":
				gameManagerObj.GCtalkingframemanager.StartTalkingSolo(2, "Item");
				gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";
				gameManagerObj.gbmSerifFotter.strArgument = itemTypeText;
				gameManagerObj.gbmSerifFotter.intArgument = iViewNumber;
				gameManagerObj.uisZmItem3Img.spriteName = "item_Doll1";
				// The doll always opens closed. Only an owned doll gets dollClick bound to its
				// zoom button, with an empty string argument.
				bDollOpenFlg = false;
				if (gameManagerObj.item3GetFlg)
				{
					gameManagerObj.gbmZmItem3.functionName = "dollClick";
					gameManagerObj.gbmZmItem3.intArgument = 0;
					gameManagerObj.gbmZmItem3.strArgument = string.Empty;
				}
				break;
			case "Item4":
				gameManagerObj.GCtalkingframemanager.StartTalkingSolo(3, "Item");
				gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";
				gameManagerObj.gbmSerifFotter.strArgument = itemTypeText;
				gameManagerObj.gbmSerifFotter.intArgument = iViewNumber;
				gameManagerObj.uisZmItem4Img.spriteName = "item_OrugoruHandle";
				break;
			case "Item5":
				gameManagerObj.GCtalkingframemanager.StartTalkingSolo(4, "Item");
				gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";
				gameManagerObj.gbmSerifFotter.strArgument = itemTypeText;
				gameManagerObj.gbmSerifFotter.intArgument = iViewNumber;
				gameManagerObj.uisZmItem5Img.spriteName = "item_OrugoruBear";
				break;
			case "Item6":
				gameManagerObj.GCtalkingframemanager.StartTalkingSolo(5, "Item");
				gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";
				gameManagerObj.gbmSerifFotter.strArgument = itemTypeText;
				gameManagerObj.gbmSerifFotter.intArgument = iViewNumber;
				gameManagerObj.uisZmItem6Img.spriteName = "item_OrugoruBear2";
				break;
			case "Desk":
				if (!gameManagerObj.item3GetFlg)
				{
					if (bDollDropFlg)
					{
						// The zoomed doll appears only after the drop and while the doll is still
						// in the room.
						goZmDoll = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View1/ZmDoll", gameManagerObj.goPanelZoom.transform);
					}
				}
				break;
			case "Clock":
				if (!gameManagerObj.item2GetFlg)
				{
					gameManagerObj.goZmButterfly = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View4/ZmButterfly", gameManagerObj.goPanelZoom.transform);
				}
				break;
			case "DeskBg4":
				if (bDollSetFlg)
				{
					goOrugoruBear = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View4/ZmOrugoruBear", gameManagerObj.goPanelZoom.transform);
					uisaOrugoruBear = (UISpriteAnimation)goOrugoruBear.GetComponent("UISpriteAnimation");
					uisOrugoruBear = (UISprite)goOrugoruBear.GetComponent("UISprite");
				}

				if (bHandleSetFlg)
				{
					goOrugoruHandle = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View4/ZmOrugoruHandle", gameManagerObj.goPanelZoom.transform);
					uisaOrugoruHandle = (UISpriteAnimation)goOrugoruHandle.GetComponent("UISpriteAnimation");
				}
				if (!gameManagerObj.item6GetFlg)
				{
					goOrugoruPole = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View4/ZmOrugoruPole", gameManagerObj.goPanelZoom.transform);
					// uisOrugoruBear is refreshed only by the bDollSetFlg branch above or by
					// orgoruClick; the key image is applied only when the music box has finished.
					if (bOrugoruEndFlg)
					{
						uisOrugoruBear.spriteName = "bg4_ZmDesk_OrugoruKey";
					}
				}
				break;
			case "Shelf":
				// Each screw is recreated on every Shelf zoom while its flag stays false.
				if (!bScrew1OpenFlg)
				{
					goScrew1 = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View4/Screw1", gameManagerObj.goPanelZoom.transform, new Vector3(1f, 1f, 1f), new Vector3(-66f, -103f, 0f));
				}
				if (!bScrew2OpenFlg)
				{
					goScrew2 = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View4/Screw2", gameManagerObj.goPanelZoom.transform, new Vector3(1f, 1f, 1f), new Vector3(157f, -76f, 0f));
				}
				if (!bScrew3OpenFlg)
				{
					goScrew3 = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View4/Screw3", gameManagerObj.goPanelZoom.transform, new Vector3(1f, 1f, 1f), new Vector3(-66f, -273f, 0f));
				}
				if (!bScrew4OpenFlg)
				{
					goScrew4 = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View4/Screw4", gameManagerObj.goPanelZoom.transform, new Vector3(1f, 1f, 1f), new Vector3(157f, -239f, 0f));
				}
				break;
			case "shelfUpperCover":
				// Rebinds the DownBtn1 to DownBtn3 children of the shelf lock to
				// inputLockPanelDummy and redraws the current digits. For example,
				// iLockNumber2Dummy of 7 shows "NumberBrown7".
				goZmLockBtn1Dummy = gameManagerObj.goZmShelfLockBg4.transform.FindChild("DownBtn1").gameObject;
				goZmLockBtn2Dummy = gameManagerObj.goZmShelfLockBg4.transform.FindChild("DownBtn2").gameObject;
				goZmLockBtn3Dummy = gameManagerObj.goZmShelfLockBg4.transform.FindChild("DownBtn3").gameObject;
				gbmZmLockBtn1Dummy = (GameButtonManager)goZmLockBtn1Dummy.GetComponent("GameButtonManager");
				gbmZmLockBtn2Dummy = (GameButtonManager)goZmLockBtn2Dummy.GetComponent("GameButtonManager");
				gbmZmLockBtn3Dummy = (GameButtonManager)goZmLockBtn3Dummy.GetComponent("GameButtonManager");
				gbmZmLockBtn1Dummy.functionName = "inputLockPanelDummy";
				gbmZmLockBtn2Dummy.functionName = "inputLockPanelDummy";
				gbmZmLockBtn3Dummy.functionName = "inputLockPanelDummy";
				uisZmLockNum1Dummy = (UISprite)gameManagerObj.goZmLockNum1.GetComponent("UISprite");
				uisZmLockNum2Dummy = (UISprite)gameManagerObj.goZmLockNum2.GetComponent("UISprite");
				uisZmLockNum3Dummy = (UISprite)gameManagerObj.goZmLockNum3.GetComponent("UISprite");
				uisZmLockNum1Dummy.spriteName = "NumberBrown" + iLockNumber1Dummy.ToString();
				uisZmLockNum2Dummy.spriteName = "NumberBrown" + iLockNumber2Dummy.ToString();
				uisZmLockNum3Dummy.spriteName = "NumberBrown" + iLockNumber3Dummy.ToString();
				break;
		}
		Resources.UnloadUnusedAssets();
	}

	//↓ズーム終了処理
	private void zoomEndClick(string[] argumentArr)
	{
		if (!gameManagerObj.bMoveOKFlg) { return; }
		int iViewNumber = int.Parse(argumentArr[0]);
		string itemTypeText = argumentArr[1];
		gameManagerObj.baseZoomEndClick(itemTypeText, iViewNumber);
		switch (itemTypeText)
		{
			case "Item1":
				if (!gameManagerObj.item1GetFlg)
				{
					zoomArr = new string[] { "1", "Bed" };
					zoomStartClick(zoomArr);
				}
				break;
			case "Item2":
				if (!gameManagerObj.item2GetFlg)
				{
					zoomArr = new string[] { "1", "Clock" };
					zoomStartClick(zoomArr);
				}
				break;
			case "Item3":
				if (goHandle)
				{
					Destroy(goHandle);
					goHandle = null;
				}
				if (!gameManagerObj.item3GetFlg)
				{
					zoomArr = new string[] { "1", "Desk" };
					zoomStartClick(zoomArr);
				}
				break;
			case "Item4":
				if (!gameManagerObj.item4GetFlg)
				{
					zoomArr = new string[] { "1", "Item3" };
					zoomStartClick(zoomArr);
				}
				break;
			case "Item5":
				if (!gameManagerObj.item5GetFlg)
				{
					zoomArr = new string[] { "1", "Desk" };
					zoomStartClick(zoomArr);
					gameManagerObj.bDeskOpenFlg = false;
					deskClick();
				}
				break;
			case "Item6":
				if (!gameManagerObj.item6GetFlg)
				{
					zoomArr = new string[] { "1", "DeskBg4" };
					zoomStartClick(zoomArr);
				}
				break;
			case "Desk":
				if (goZmDoll)
				{
					Destroy(goZmDoll);
					goZmDoll = null;
				}
				if (goBear)
				{
					Destroy(goBear);
					goBear = null;
				}
				break;
			// Closing the desk lock returns to the Desk zoom, and closing shelfUpperCover returns
			// to Shelf, one level up.
			case "DeskLock":
				zoomArr = new string[] { "1", "Desk" };
				zoomStartClick(zoomArr);
				break;
			case "Bed":
				Destroy(goBar);
				goBar = null;
				break;
			case "Clock":
				Destroy(gameManagerObj.goZmButterfly);
				gameManagerObj.goZmButterfly = null;
				break;
			case "DeskBg4":
				Destroy(goOrugoruBear);
				goOrugoruBear = null;
				Destroy(goOrugoruHandle);
				goOrugoruHandle = null;
				Destroy(goOrugoruPole);
				goOrugoruPole = null;
				break;
			case "shelfUpperCover":
				zoomArr = new string[] { "1", "Shelf" };
				zoomStartClick(zoomArr);
				break;
			case "Shelf":
				Destroy(goScrew1);
				goScrew1 = null;
				Destroy(goScrew2);
				goScrew2 = null;
				Destroy(goScrew3);
				goScrew3 = null;
				Destroy(goScrew4);
				goScrew4 = null;
				break;
		}
		Resources.UnloadUnusedAssets();
	}

	/// <summary>
	/// Destroys every zoom object this stage owns and nulls each field, so later truthiness checks
	/// see them as gone. goDoll and the floor objects belong to the view, not the zoom, so they are
	/// left alone.
	/// </summary>
	void zmObjAllNoneActive()
	{
		gameManagerObj.baseZmObjAllNoneActive();
		Destroy(goZmDoll);
		goZmDoll = null;
		Destroy(goBar);
		goBar = null;
		Destroy(gameManagerObj.goZmButterfly);
		gameManagerObj.goZmButterfly = null;
		Destroy(goHandle);
		goHandle = null;
		Destroy(goOrugoruBear);
		goOrugoruBear = null;
		Destroy(goOrugoruHandle);
		goOrugoruHandle = null;
		Destroy(goBear);
		goBear = null;

		if (goScrew1)
		{
			Destroy(goScrew1);
			goScrew1 = null;
		}
		if (goScrew2)
		{
			Destroy(goScrew2);
			goScrew2 = null;
		}
		if (goScrew3)
		{
			Destroy(goScrew3);
			goScrew3 = null;
		}
		if (goScrew4)
		{
			Destroy(goScrew4);
			goScrew4 = null;
		}
		if (goOrugoruPole)
		{
			Destroy(goOrugoruPole);
			goOrugoruPole = null;
		}
	}

	/*-----暗証入力用(本番用はコレ)--------*/
	private void inputLockPanel(string[] argumentArr)
	{
		if (gameManagerObj.bDeskLockReleaseFlg) { return; }
		// baseInputLockPanel updates the four GameManager digits. They are then joined as text;
		// for example, digits 1, 0, 0, 9 give "1009", which is compared to strLockWord.
		gameManagerObj.baseInputLockPanel(argumentArr, strLockWord, "NumberBlue");
		gameManagerObj.strLockText = gameManagerObj.iLockNumber1.ToString() +
					   gameManagerObj.iLockNumber2.ToString() +
					   gameManagerObj.iLockNumber3.ToString() +
					   gameManagerObj.iLockNumber4.ToString();
		if (strLockWord == gameManagerObj.strLockText)
		{
			AudioMng.instance.playSE("asDoorKeyOpentSE");
			// The release flag is set before the coroutine starts, so taps during the animation
			// return early at the top.
			gameManagerObj.bDeskLockReleaseFlg = true;
			gameManagerObj.StartCoroutine("changeLockPanel");
		}
	}


	/*-----暗証入力のダミー--------*/
	private void inputLockPanelDummy(string[] argumentArr)
	{
		AudioMng.instance.playSE("asSafeButtonSE");
		int enableMaxNum = 9;
		int intNumber = int.Parse(argumentArr[0]);
		string spriteHead = "NumberBrown";
		string strTapSelect = argumentArr[1];

		if (strTapSelect == "down")
		{
			switch (intNumber)
			{
				case 1:
					iLockNumber1Dummy++;
					if (iLockNumber1Dummy > enableMaxNum) { iLockNumber1Dummy = 0; }
					uisZmLockNum1Dummy.spriteName = spriteHead + iLockNumber1Dummy.ToString();
					break;
				case 2:
					iLockNumber2Dummy++;
					if (iLockNumber2Dummy > enableMaxNum) { iLockNumber2Dummy = 0; }
					uisZmLockNum2Dummy.spriteName = spriteHead + iLockNumber2Dummy.ToString();
					break;
				case 3:
					iLockNumber3Dummy++;
					if (iLockNumber3Dummy > enableMaxNum) { iLockNumber3Dummy = 0; }
					uisZmLockNum3Dummy.spriteName = spriteHead + iLockNumber3Dummy.ToString();
					break;
				case 4:
					iLockNumber4Dummy++;
					if (iLockNumber4Dummy > enableMaxNum) { iLockNumber4Dummy = 0; }
					uisZmLockNum4Dummy.spriteName = spriteHead + iLockNumber4Dummy.ToString();
					break;
				case 5:
					iLockNumber5Dummy++;
					if (iLockNumber5Dummy > enableMaxNum) { iLockNumber5Dummy = 0; }
					uisZmLockNum5Dummy.spriteName = spriteHead + iLockNumber5Dummy.ToString();
					break;
			}
		}
	}
	/*-----ドア-------------------------*/
	public IEnumerator moveDoor()
	{
		gameManagerObj.uisHeaderHomeButton.spriteName = "common_header_homeOff";
		gameManagerObj.uisHeaderHelpButton.spriteName = "common_header_helpOff";
		gameManagerObj.uisHeaderHintButton.spriteName = "common_header_hintOff";
		gameManagerObj.bMoveOKFlg = false;
		float fWaitTime = 1.0f;
		yield return new WaitForSeconds(0.5f);
		gameManagerObj.goWhite = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/White", gameManagerObj.goUIPanel.transform);
		TweenAlpha.Begin(gameManagerObj.goWhite, fWaitTime, 1f);
		yield return new WaitForSeconds(fWaitTime);
		// footerViewChangeClick and the zoom calls return early while the gate is false, so it is
		// raised just for the call and lowered again afterwards.
		gameManagerObj.bMoveOKFlg = true;
		footerViewChangeClick(3);
		gameManagerObj.bMoveOKFlg = false;
		TweenAlpha.Begin(gameManagerObj.goWhite, fWaitTime, 0f);
		yield return new WaitForSeconds(fWaitTime);
		yield return new WaitForSeconds(1.5f);
		Destroy(gameManagerObj.goWhite);
		gameManagerObj.goWhite = null;
		gameManagerObj.bMoveOKFlg = true;
		zoomArr = new string[] { "1", "DoorRock" };
		zoomStartClick(zoomArr);
		gameManagerObj.goCancelBtn.SetActive(false);
		gameManagerObj.bMoveOKFlg = false;
		yield return new WaitForSeconds(2f);
		gameManagerObj.GCtalkingframemanager.StartTalking(6);
		gameManagerObj.bMoveOKFlg = true;
		zoomArr = new string[] { "1", "DoorRock" };
		zoomEndClick(zoomArr);
		gameManagerObj.bMoveOKFlg = true;
		gameManagerObj.uisHeaderHomeButton.spriteName = "common_header_homeOff";
		gameManagerObj.uisHeaderHelpButton.spriteName = "common_header_helpOff";
		gameManagerObj.uisHeaderHintButton.spriteName = "common_header_hintOff";
	}

	/// <summary>
	/// Same fade and DoorRock zoom as moveDoor, but it first removes the pole and driver objects
	/// and waits 1 s before closing. It finishes with the gate false and talk 21 started.
	/// </summary>
	public IEnumerator moveKeyZoom()
	{
		gameManagerObj.bMoveOKFlg = false;
		if (goOrugoruPole)
		{
			Destroy(goOrugoruPole);
			goOrugoruPole = null;
		}
		if (gameManagerObj.goOrgoleDriverOnView)
		{
			Destroy(gameManagerObj.goOrgoleDriverOnView);
			gameManagerObj.goOrgoleDriverOnView = null;
		}
		float fWaitTime = 1.0f;
		yield return new WaitForSeconds(0.5f);
		gameManagerObj.goWhite = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/White", gameManagerObj.goUIPanel.transform);
		TweenAlpha.Begin(gameManagerObj.goWhite, fWaitTime, 1f);
		yield return new WaitForSeconds(fWaitTime);
		gameManagerObj.bMoveOKFlg = true;
		footerViewChangeClick(3);
		gameManagerObj.bMoveOKFlg = false;
		TweenAlpha.Begin(gameManagerObj.goWhite, fWaitTime, 0f);
		yield return new WaitForSeconds(fWaitTime);
		yield return new WaitForSeconds(1.5f);
		Destroy(gameManagerObj.goWhite);
		gameManagerObj.goWhite = null;
		gameManagerObj.bMoveOKFlg = true;
		zoomArr = new string[] { "1", "DoorRock" };
		zoomStartClick(zoomArr);
		gameManagerObj.goCancelBtn.SetActive(false);
		gameManagerObj.bMoveOKFlg = false;
		yield return new WaitForSeconds(1.0f);
		gameManagerObj.bMoveOKFlg = true;
		// zoomArr still holds {"1","DoorRock"} from the open call just above.
		zoomEndClick(zoomArr);
		gameManagerObj.bMoveOKFlg = false;
		gameManagerObj.GCtalkingframemanager.StartTalking(21);
		gameManagerObj.goCancelBtn.SetActive(false);
	}
	/*-----ベッド-------------------------*/
	private void bedClick(string actType)
	{
		if (!gameManagerObj.bMoveOKFlg) { return; }
		gameManagerObj.baseBedClick(actType);
		if (actType == "Open")
		{
			if (!goBar && !gameManagerObj.item1GetFlg)
			{
				goBar = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View1/ZmBedBar", gameManagerObj.goUIPanel.transform);
			}
		}
		else
		{
			Destroy(goBar);
			goBar = null;
			Resources.UnloadUnusedAssets();
		}
	}

	private void underBedClick()
	{
		gameManagerObj.baseUnderBedClick();
	}

	/*-----机-------------------------*/
	private void deskClick()
	{
		gameManagerObj.baseDeskClick();
		if (gameManagerObj.bDeskOpenFlg && !gameManagerObj.item5GetFlg)
		{
			goBear = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View1/ZmBear", gameManagerObj.goUIPanel.transform);
		}
		else
		{
			if (goBear)
			{
				Destroy(goBear);
				goBear = null;
			}
		}
	}

	private void deskLockClick()
	{
	}

	/*-----ルルの絵-------------------------*/
	private void luluPicClick(string actType)
	{
		// Plays its sound before the base call and does not check bMoveOKFlg.
		AudioMng.instance.playSE("asFrameSE");
		gameManagerObj.baseLuluPicClick(actType);
	}

	/*-----ロロの絵-------------------------*/
	private void loloPicClick()
	{
		if (!gameManagerObj.bMoveOKFlg) { return; }
		// Only with the butterfly item selected and not yet placed: it places the butterfly in the
		// zoom, spends the icon, shows the scene butterfly and starts the drop. dropDoll is
		// started by name, so renaming that method needs this string changed too.
		if (gameManagerObj.bItem2ChoiceFlg && !gameManagerObj.bButteflySetFlg)
		{
			AudioMng.instance.playSE("asItemGetSE");
			gameManagerObj.bButteflySetFlg = true;
			gameManagerObj.goZmButterfly = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View1/ZmLoloPicButterfly", gameManagerObj.goPanelZoom.transform);
			gameManagerObj.costItemIcon(gameManagerObj.item2IconObj, gameManagerObj.item2IconGbm);
			gameManagerObj.bItem2ChoiceFlg = false;
			Destroy(gameManagerObj.item2IconObj);
			gameManagerObj.item2IconObj = null;
			gameManagerObj.goLoloPicButterfly.SetActive(true);
			StartCoroutine("dropDoll");
		}
		else
		{
			gameManagerObj.baseLoloPicClick();
		}
	}

	/// <summary>
	/// Drop sequence: a 1 s wait, a 1 s white fade-in, the LoloPic zoom closed under the white,
	/// then a fade-out with a 2 s wait. After that the doll is swapped for the scene child Doll2
	/// and moved along the "DoolDrop" path over 2 s.
	/// </summary>
	private IEnumerator dropDoll()
	{
		gameManagerObj.bMoveOKFlg = false;
		float fWaitTime = 1.0f;
		yield return new WaitForSeconds(fWaitTime);
		gameManagerObj.goWhite = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/White", gameManagerObj.goUIPanel.transform);
		UISprite uisWhite = (UISprite)gameManagerObj.goWhite.GetComponent("UISprite");
		// Depth 3000 makes the overlay draw above the zoom panel being closed.
		uisWhite.depth = 3000;


		TweenAlpha.Begin(gameManagerObj.goWhite, fWaitTime, 1f);
		yield return new WaitForSeconds(fWaitTime);
		gameManagerObj.bMoveOKFlg = true;
		zoomArr = new string[] { "1", "LoloPic" };
		zoomEndClick(zoomArr);
		gameManagerObj.bMoveOKFlg = false;
		TweenAlpha.Begin(gameManagerObj.goWhite, fWaitTime, 0f);
		yield return new WaitForSeconds(fWaitTime * 2f);
		Destroy(goDoll);
		goDoll = null;
		// FindChild returns null when no child is named Doll2, and .gameObject on null throws.
		goDoll = gameManagerObj.goUIPanel.transform.FindChild("Doll2").gameObject;
		goDoll.SetActive(true);
		iTween.MoveTo(goDoll, iTween.Hash("path", iTweenPath.GetPath("DoolDrop"), "time", 2, "easetype", iTween.EaseType.easeOutSine));
		yield return new WaitForSeconds(fWaitTime);
		// GetPath was already read into the tween above; the drop flag and the gate are set 1 s
		// into the 2 s move.
		iTweenPath.paths.Clear();
		gameManagerObj.bMoveOKFlg = true;
		bDollDropFlg = true;
	}
	/*-------------------------------------*/
	private void dollClick()
	{
		if (bDollOpenFlg)
		{
			gameManagerObj.uisZmItem3Img.spriteName = "item_Doll1";
			bDollOpenFlg = false;
			Destroy(goHandle);
			goHandle = null;
		}
		else
		{
			AudioMng.instance.playSE("asPuniSE");
			gameManagerObj.uisZmItem3Img.spriteName = "item_Doll2";
			bDollOpenFlg = true;
			if (!gameManagerObj.item4GetFlg)
			{
				goHandle = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Item/Handle", gameManagerObj.goUIPanel.transform);
			}
		}
	}

	/*-----窓-------------------------*/
	private void windowClick()
	{
		gameManagerObj.baseWindowClick();
	}

	/*--------------------*/
	public void greenObjClick()
	{
		gameManagerObj.baseGreenObjClick();
	}

	/*--------------------*/
	private void boxClick(string actType)
	{
		gameManagerObj.baseBoxClick(actType);
	}

	/*--------------------*/
	private void floorClick()
	{
		gameManagerObj.baseFloorClick();
	}

	/*----額縁-------------------------*/
	private void pictureBg3Click()
	{
		gameManagerObj.basePictureBg3Click();
	}

	/*---赤い扉-------------------------*/
	private IEnumerator redRockBg3Click()
	{
		float fWaitTime = 0.65f;
		if (gameManagerObj.bItem6ChoiceFlg)
		{
			AudioMng.instance.playSE("asDoorKeyOpentSE");
			gameManagerObj.goDoorLockRedBg3 = GameObject.Find("DoorLockRed");
			gameManagerObj.uisDoorLockRedBg3 = (UISprite)gameManagerObj.goDoorLockRedBg3.GetComponent("UISprite");
			gameManagerObj.uisDoorLockRedBg3.spriteName = "bg3_ZmDoorLockRedOpen";
			gameManagerObj.goDoorLockBarRedBg3 = GameObject.Find("DoorLockUe");
			gameManagerObj.uisDoorLockBarRedBg3 = (UISprite)gameManagerObj.goDoorLockBarRedBg3.GetComponent("UISprite");
			gameManagerObj.uisDoorLockBarRedBg3.spriteName = "bg3_DoorLockUeOpen";
			gameManagerObj.costItemIcon(gameManagerObj.item6IconObj, gameManagerObj.item6IconGbm);
			gameManagerObj.bItem6ChoiceFlg = false;
			Destroy(gameManagerObj.item6IconObj);
			gameManagerObj.item6IconObj = null;
			gameManagerObj.uisZmDoorLockRedBg3.spriteName = "bg3_ZmDoorLockRedOpen";
			gameManagerObj.goWhite = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/White", gameManagerObj.goUIPanel.transform);
			UISprite uisWhite = (UISprite)gameManagerObj.goWhite.GetComponent("UISprite");
			uisWhite.depth = 3000;
			TweenAlpha.Begin(gameManagerObj.goWhite, fWaitTime, 1f);
			yield return new WaitForSeconds(fWaitTime);
			gameManagerObj.uisZmDoorLockRedBg3.enabled = false;
			TweenAlpha.Begin(gameManagerObj.goWhite, fWaitTime, 0f);
			yield return new WaitForSeconds(fWaitTime);
			yield return new WaitForSeconds(1f);
			gameManagerObj.uisZmDoorLockBarRedBg3.spriteName = "bg3_ZmDoorLockUeOpen";
			yield return new WaitForSeconds(1f);
			gameManagerObj.bMoveOKFlg = true;
			zoomArr = new string[] { "1", "DoorRock" };
			zoomEndClick(zoomArr);
			gameManagerObj.bMoveOKFlg = false;

			gameManagerObj.bStageClearFlg = true;
			gameManagerObj.GCtalkingframemanager.StartTalking(26);
		}
		else
		{
			// Without the key, the normal click is gated like the other handlers.
			if (!gameManagerObj.bMoveOKFlg) { yield break; }
			gameManagerObj.baseRedRockBg3Click();
		}
	}

	/*---青い扉-------------------------*/
	private void blueRockBg3Click()
	{
		if (!gameManagerObj.bMoveOKFlg) { return; }
		gameManagerObj.baseBlueRockBg3Click();
	}

	/*---オルゴール拡大時オルゴールの鍵--ハンドル--------------*/
	private void orgoruClick()
	{
		if (gameManagerObj.bItem4ChoiceFlg && !bHandleSetFlg)
		{
			AudioMng.instance.playSE("asItemGetSE");
			bHandleSetFlg = true;
			//ここからズーム部に表示
			goOrugoruHandle = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View4/ZmOrugoruHandle", gameManagerObj.goPanelZoom.transform);
			uisaOrugoruHandle = (UISpriteAnimation)goOrugoruHandle.GetComponent("UISpriteAnimation");

			//アイテムアイコンを削除
			gameManagerObj.costItemIcon(gameManagerObj.item4IconObj, gameManagerObj.item4IconGbm);
			gameManagerObj.bItem4ChoiceFlg = false;
			Destroy(gameManagerObj.item4IconObj);
			gameManagerObj.item4IconObj = null;

			gameManagerObj.goOrugoruHandleOnView = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View4/OrugoruHandleOnView", gameManagerObj.goUIPanel.transform);
			gameManagerObj.bMoveOKFlg = false;
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(24, "Common");
		}
		else if (gameManagerObj.bItem5ChoiceFlg && !bDollSetFlg)
		{
			AudioMng.instance.playSE("asItemGetSE");
			bDollSetFlg = true;
			goOrugoruBear = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View4/ZmOrugoruBear", gameManagerObj.goPanelZoom.transform);
			uisaOrugoruBear = (UISpriteAnimation)goOrugoruBear.GetComponent("UISpriteAnimation");
			uisOrugoruBear = (UISprite)goOrugoruBear.GetComponent("UISprite");
			gameManagerObj.costItemIcon(gameManagerObj.item5IconObj, gameManagerObj.item5IconGbm);
			gameManagerObj.bItem5ChoiceFlg = false;
			Destroy(gameManagerObj.item5IconObj);
			gameManagerObj.item5IconObj = null;
			gameManagerObj.goOrugoruBearOnView = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View4/OrugoruBearOnView", gameManagerObj.goUIPanel.transform);
			gameManagerObj.bMoveOKFlg = false;
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(23, "Common");
		}
		else
		{
			if (!bDollSetFlg && !bHandleSetFlg)
			{
				gameManagerObj.baseOrgoruClick();
			}
		}
	}

	/*---クマの鍵--------------*/
	public IEnumerator releaseBearKey()
	{
		if (bOrugoruEndFlg) { yield break; }
		gameManagerObj.bMoveOKFlg = false;
		uisaOrugoruHandle.enabled = true;
		uisaOrugoruBear.enabled = true;
		AudioMng.instance.playBGM("Orugoru");
		gameManagerObj.bMoveOKFlg = false;
		yield return new WaitForSeconds(6f);
		uisOrugoruBear.spriteName = "bg4_ZmDesk_OrugoruKey";
		uisaOrugoruBear.enabled = false;
		uisaOrugoruHandle.enabled = false;
		AudioMng.instance.playSE("asDoorKeyOpentSE");
		gameManagerObj.bMoveOKFlg = true;
		bOrugoruEndFlg = true;
		AudioMng.instance.playBGM("Game");
		gameManagerObj.bMoveOKFlg = true;
		yield break;
	}
	/*-ここからBG4ゲーム--ここから-------------------*/

	/*-----本棚の扉-------------------------*/
	private void shelfUnderCoverClick()
	{
            // Always passes "Open"; any open or close decision is left to GameManager.
            gameManagerObj.baseShelfUnderCoverClick("Open");
	}

	/*-----シャベル-------------------------*/
	public void scoopClick()
	{
		if (!gameManagerObj.bMoveOKFlg) { return; }
		gameManagerObj.baseScoopClick();
	}

	/*-----本棚拡大-------------------------*/
	public void shelfClick()
	{
		gameManagerObj.baseShelfClick();
	}

	/*-----本棚の扉の南京錠-------------------------*/
	public void shelfLockClick()
	{
		gameManagerObj.baseShelfLockClick();
	}

	/*---本棚ネジ-棚---ここから--------------*/
	public void screwClick(int iTapNo)
	{
	}
	/*---本棚ネジ-棚---ここまで--------------*/
	/*-ここまでBG4ゲーム--ここまで-------------------*/
	/*--------------------*/
	public void wallClick()
	{
		gameManagerObj.baseWallClick();
	}

	/*--------------------*/
	public void watchClick()
	{
		gameManagerObj.baseWatchClick();
	}

	/*--------------------*/
	private void butteflyClick()
	{
		// With the bar item selected, the butterfly's Item2 close-up opens; otherwise talk 30
		// plays.
		if (gameManagerObj.bItem1ChoiceFlg)
		{
			zoomArr = new string[] { "1", "Item2" };
			zoomStartClick(zoomArr);
		}
		else
		{
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(30, "Common");
		}
	}

	/// <summary>
	/// Destroys the listed stage objects if present. The butterfly, pole, screws and floor objects
	/// are not included.
	/// </summary>
	public void allObjDestroy()
	{
		if (goBar)
		{
			Destroy(goBar);
			goBar = null;
		}
		if (goDoll)
		{
			Destroy(goDoll);
			goDoll = null;
		}
		if (goZmDoll)
		{
			Destroy(goZmDoll);
			goZmDoll = null;
		}
		if (goHandle)
		{
			Destroy(goHandle);
			goHandle = null;
		}
		if (goBear)
		{
			Destroy(goBear);
			goBear = null;
		}
		if (goOrugoruHandle)
		{
			Destroy(goOrugoruHandle);
			goOrugoruHandle = null;
		}
		if (goOrugoruBear)
		{
			Destroy(goOrugoruBear);
			goOrugoruBear = null;
		}
	}
}
