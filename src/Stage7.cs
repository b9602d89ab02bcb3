/*
 * Runs stage 7 of the room scenes as a MonoBehaviour on the same object as its GameManager. Awake
 * and Start set up the manager and spawn the view 17 panel and props, and later taps reach the
 * handlers below, some through GameButtonManager fields (functionName, strArgument, intArgument)
 * that this class rewrites. Most taps are handed to the manager's base methods. The puzzles of
 * this stage (bag, lamp, flashlight battery, toy car, three stars on the treasure box, wall
 * pictures, color lock) are kept here as boolean flags plus references to spawned prefabs. After
 * its guards, zoomStartClick clears the previous zoom through zmObjAllNoneActive; zoomEndClick
 * tears down what a zoom created and often reopens the parent zoom. Coroutines hold
 * gameManagerObj.bMoveOKFlg false while they animate, and the guarded entry points ignore input
 * until it is set again.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Stage7 : MonoBehaviour
{
	private GameObject goZmBathWater;
	private UISprite uisZmBag;
	/// <summary>
	/// Target sequence for wallPicClick, which appends one digit per tapped tile (1 upper left, 2
	/// upper right, 3 under left, 4 under right). Tapping under right, under left, upper right,
	/// upper left, then under right builds "43214" and opens the frame.
	/// </summary>
	private string correctStr = "43214";
	/// <summary>
	/// Code for the four-digit lock handled in inputLockPanel. It is compared with the concatenated
	/// values of the manager's iLockNumber1 to iLockNumber4, so dials standing at 1, 1, 6, 1 match.
	/// </summary>
	private string strLockWord = "1161";
	/// <summary>
	/// Code for the color lock in inputLockPanelColor. Each character is one dial's value in its 0
	/// to 2 cycle, so dials at 1, 2, 2, 1 match; changeColor draws those values as Black, Red, Red,
	/// Black.
	/// </summary>
	private string strLockWordColor = "1221";
	/// <summary>
	/// True while the faucet water prefab is shown and the water loop is playing. Each place that
	/// clears it while it is true (faucetClick, zoomEndClick for Bathtub, zmObjAllNoneActive) also
	/// calls AudioMng stopWater, so the sound ends with the water.
	/// </summary>
	private bool bBathWaterFlg;
	/// <summary>
	/// Starts true, so entering the Bathtub zoom spawns the handle prefab when none exists yet.
	/// </summary>
	private bool bBathFaucetSetFlg = true;
	/// <summary>
	/// Set once picTapStr matches correctStr. After that, wallPicClick only toggles the under-right
	/// frame, and reopening the WallBg19 zoom shows that frame open.
	/// </summary>
	private bool bWallPicCorrectFlg;
	/// <summary>
	/// Set by the fourth lamp tap. It stops lumpClick from dropping a second star, and view 17 uses
	/// it to respawn the fallen blue star on re-entry until Item3 is held.
	/// </summary>
	private bool bBlueStarDropFlg;
	/// <summary>
	/// Placement flags for the three stars on the treasure box, set in zmTresureBoxClick. They
	/// decide which star prefabs the TresureBox zoom and view 18 recreate. Once a star is placed,
	/// itemCount stops counting it.
	/// </summary>
	private bool bBlueStarSetFlg;
	private bool bRedStarSetFlg;
	private bool bYellowStarSetFlg;
	/// <summary>
	/// Set once all three stars are placed, so the completion sequence in zmTresureBoxClick runs
	/// only once. Afterwards entering view 18 hides the box cover, and the TresureBox zoom shows
	/// the keyhole.
	/// </summary>
	private bool bStarSetCompFlg;
	/// <summary>
	/// Starts true because the flashlight begins with its battery inside. Taking Item6 clears it,
	/// and putting the battery back through flashlightTailClick sets it again. flashlightClick
	/// lights the lamp only while it is true.
	/// </summary>
	private bool bBatterySetFlg = true;
	/// <summary>
	/// Set at the end of the first carSet run, when the car brings the box out from under the bed.
	/// Until then zoomStartClick refuses the Item7 zoom and itemGet ignores Item7.
	/// </summary>
	private bool bCarGetBoxFlg;
	/// <summary>
	/// Set at the end of the second carSet run, which brings out the gallery card. It blocks
	/// further runs and changes which props the BedUnder zoom builds.
	/// </summary>
	private bool bCarGetGalleryxFlg;
	/// <summary>
	/// Limits the lamp's gallery card to one drop per visit to the view; footerViewChangeClick
	/// resets it.
	/// </summary>
	private bool bGalleryCardDropFlg;
	private UISprite uisSetCar;
	/// <summary>
	/// Tapped tile digits, in order. Only zoomEndClick clears this string. Because it only grows, a
	/// wrong tap means the sequence must be restarted by leaving and reopening the zoom.
	/// </summary>
	private string picTapStr = string.Empty;
	private GameObject goZoomAttention;
	private GameObject masterObj;
	private GameManager gameManagerObj;
	public GameObject goItem2ClosePrefab;
	public GameObject goItem2OpenPrefab;
	public GameObject goBagClosePrefab;
	public GameObject goBagOpenPrefab;
	public GameObject goLumpOnPrefab;
	public GameObject goLumpOffPrefab;
	public GameObject goLumpBackClosePrefab;
	public GameObject goLumpBackOpenPrefab;
	public GameObject goUnderBedLightPrefab;
	public GameObject goCarPrefab;
	public GameObject goCarBackPrefab;
	public GameObject goCarBackOpenPrefab;
	public GameObject goCarBoxPrefab;
	private UIAtlas newItemAtlas;
	private GameObject goStarRed;
	private GameObject goStarBlue;
	private GameObject goStarYellow;
	private GameObject goWallBg19UnderLeft;
	private GameObject goWallBg19UnderRight;
	private UISprite uisWallBg19UnderRight;
	private GameObject goWallBg19UpperLeft;
	private GameObject goWallBg19UpperRight;
	private GameObject goLump;
	private GameObject goRedStarOnBox;
	private GameObject goBlueStarOnBox;
	private GameObject goYellowStarOnBox;
	private GameObject goRedStarOnBoxView;
	private GameObject goBlueStarOnBoxView;
	private GameObject goYellowStarOnBoxView;
	private GameObject goStarShine;
	private GameObject goKeyHoleOnBox;
	private GameObject goBoxCoverOnView;
	private GameObject goLumpOnSofa;
	private GameObject goBattery;
	private GameObject goItemBoxUnderBed;
	private GameObject goCar;
	private GameObject goCarBattery;
	private GameObject goSetCar;
	private GameObject goCarBox;
	private GameObject goLumpGallery;
	private GameObject goBathHandle;
	private GameObject goZmBathFaucetWater;
	private GameObject goBag;
	private GameObject goZmBag;
	private GameButtonManager gbmSetCar;
	private GameObject goKeyTresureBox;
	private int iLockNumber1Dummy;
	private int iLockNumber2Dummy;
	private int iLockNumber3Dummy;
	private int iLockNumber4Dummy;
	private int iLockNumber5Dummy;
	private UISprite uisZmLockNum1Dummy;
	private UISprite uisZmLockNum2Dummy;
	private UISprite uisZmLockNum3Dummy;
	private UISprite uisZmLockNum4Dummy;
	private UISprite uisZmLockNum5Dummy;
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
	private int iLockNumber1DummyBlue;
	private int iLockNumber2DummyBlue;
	private int iLockNumber3DummyBlue;
	private int iLockNumber4DummyBlue;
	private int iLockNumber5DummyBlue;
	private UISprite uisZmLockNum1DummyBlue;
	private UISprite uisZmLockNum2DummyBlue;
	private UISprite uisZmLockNum3DummyBlue;
	private UISprite uisZmLockNum4DummyBlue;
	private UISprite uisZmLockNum5DummyBlue;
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
	/// <summary>
	/// Shared argument array for internal zoom calls. Index 0 is the zoom number as a string and is
	/// read with int.Parse; index 1 is the zoom name.
	/// </summary>
	private string[] zoomArr;
	/// <summary>
	/// True after the first tap on the zoomed box in boxBg1Click. Every zoom start and end resets
	/// it, so the box must be opened again before the key can be taken.
	/// </summary>
	private bool bBoxOpenFlg;
	/// <summary>
	/// True once the battery sits in the toy car; the first carSet run needs it. Taking Item6
	/// clears it.
	/// </summary>
	private bool bCarBatterySetFlg;
	/// <summary>
	/// Set when the car zoom is first turned to its back, and no other assignment exists, so it
	/// stays true. The other carClick actions and the carSet trigger in underBedClick depend on it.
	/// </summary>
	private bool bCarBackFlg;
	/// <summary>
	/// True while the car's back cover is open. carClick can insert the battery only while it is
	/// set.
	/// </summary>
	private bool bCarOpenFlg;
	/// <summary>
	/// True while the flashlight zoom shows the tail view. flashlightClick returns at once while it
	/// is set, and zoom start and zoom end reset it.
	/// </summary>
	private bool bLumpBackFlg;
	/// <summary>
	/// True while the flashlight is lit. underBedClick needs it (with the flashlight chosen) to
	/// light the area under the bed, and the Item5 zoom uses it to restore the lit sprite.
	/// </summary>
	private bool bLumpRightFlg;
	/// <summary>
	/// Lamp taps since the last view change; lumpClick compares it with 4 and 9.
	/// </summary>
	private int iLumpTapNum;
	/// <summary>
	/// Whether the under-right frame is open after the picture puzzle is solved. Tapping tile 4
	/// toggles it.
	/// </summary>
	private bool bWallBg19UnderRightOpFlg;

	//  Awake :: 初期化処理
	private void Awake()
	{
		// ゲームマスターオブジェクトをシーンから取得
		masterObj = this.gameObject.transform.root.gameObject;
		// The GameManager sits on the same GameObject, and every method below goes through this
		// reference, so Awake must run before any tap handler. baseAwake runs before the
		// stage-specific fields are written.
		gameManagerObj = this.gameObject.GetComponent<GameManager>();
		gameManagerObj.baseAwake();
		//各部屋ごとに必要な処理をここへ記述↓
		// 各部屋の画像をセット
		GameinfoScript.challengeStageNum = 7;
		gameManagerObj.iChalengeStage = 7;
		// 表示している部屋 1～20
		gameManagerObj.iViewNum = 19;
		// iViewNum 19 and panelViewNumberMin 17 give the starting view range.
		// footerViewChangeClick rewrites both for each destination; for example, entering view 13
		// sets 10 and 14.
		gameManagerObj.panelViewNumberMin = 17;
		// bFaucetSetFlg is set false here and true again further down, so it is true when Awake
		// ends.
		gameManagerObj.bFaucetSetFlg = false;
		//各部屋ごとに必要な処理をここへ記述↑
		gameManagerObj.bButteflySetFlg = true;
		gameManagerObj.bMirrorShineFlg = true;
		gameManagerObj.bMirrorSetFlg = true;
		gameManagerObj.bLuluWallOpenFlg = true;
		gameManagerObj.bTriangleSetFlg = true;
		gameManagerObj.bSquareSetFlg = true;
		gameManagerObj.bCircleSetFlg = true;
		gameManagerObj.bBoxOpenFlg = true;
		gameManagerObj.bBlueBoxLockReleaseFlg = true;
		gameManagerObj.bGarndenOkFlg = true;
		gameManagerObj.bShelfUnderCoverOpenFlg = true;
		gameManagerObj.bShelfLockReleaseFlg = true;
		gameManagerObj.bClothDrySetFlg = true;
		gameManagerObj.bPostLockReleaseFlg = true;
		gameManagerObj.bFaucetSetFlg = true;
		gameManagerObj.bShelfLockBg12ReleaseFlg = true;
		gameManagerObj.bBathRoomReleaseFlg = true;
		gameManagerObj.bLivingDoorReleaseFlg = true;
		gameManagerObj.bShelfLockBg12UnderReleaseFlg = true;
		gameManagerObj.bRefrigeratorLockReleaseFlg = true;
		gameManagerObj.bwasherHandleCompFlg = true;
		gameManagerObj.bBoxBg15LockReleaseFlg = true;
		gameManagerObj.bScoopGetFlg = true;
		gameManagerObj.bFlowerbedCompFlg = true;
		gameManagerObj.bFloorOpenFlg = true;
		gameManagerObj.bGardenDoorReleaseFlg = true;
		gameManagerObj.bHoleBg9Flg = true;
		gameManagerObj.bLuluWallScrew1OpenFlg = true;
		gameManagerObj.bLuluWallScrew2OpenFlg = true;
		gameManagerObj.bLuluWallScrew3OpenFlg = true;
		gameManagerObj.bLuluWallScrew4OpenFlg = true;
		gameManagerObj.bDeskLockReleaseFlg = true;
	}


	//  Start :: 初期設定
	private void Start()
	{
		// baseStart runs first. View 17 is then instantiated under goUIPanel and stored as
		// goPanelView1, the panel that footerViewChangeClick and zmTresureBoxClick later search
		// for the treasure box cover.
		gameManagerObj.baseStart();
		//各部屋ごとに必要な処理をここへ記述↓
		gameManagerObj.goPanelView1 = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
			"Prefabs/GameSecne/View17",gameManagerObj.goUIPanel.transform);
		gameManagerObj.panelViewNumber = 17;
		// Footer arrows: the right one leads to view 18. The left argument is set to 19 here and
		// overwritten with 13 at the end of Start, so the left button carries 13.
		gameManagerObj.gbmFooterBtnRight.intArgument = 18;
		gameManagerObj.gbmFooterBtnLeft.intArgument = 19;
		gameManagerObj.iHintMaxPage = 1;
		gameManagerObj.iHintStartIndex = 28;
		gameManagerObj.keyFlg = true;
		// Starts conversation 0 and clears the four ending flags in GameinfoScript. goEnding later
		// sets bTrueEndFlg before it loads OpenningScene.
		gameManagerObj.GCtalkingframemanager.StartTalking(0);
		GameinfoScript.bBadEndFlg = false;
		GameinfoScript.bNomalEnd1Flg = false;
		GameinfoScript.bNomalEnd2Flg = false;
		GameinfoScript.bTrueEndFlg = false;

		//各部屋ごとに必要な処理をここへ記述↑
		//各部屋の背景	
		gameManagerObj.uiaBgPrefab = gameManagerObj.uiaBgView17;
		// The view 17 background atlas is assigned, then the header title is set from
		// panelViewNumber 17.
		gameManagerObj.uiaBg.replacement = gameManagerObj.uiaBgPrefab;
		gameManagerObj.changeHeaderTitle(gameManagerObj.panelViewNumber);
		// The lamp and bag props of view 17 are spawned at start. footerViewChangeClick destroys
		// them when leaving and rebuilds them on return to view 17; the bag comes back only while
		// Item1 is not held.
		goLump = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
			"Prefabs/GameSecne/View17/Lump",gameManagerObj.goUIPanel.transform);
		goBag = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
			"Prefabs/GameSecne/View17/Bag",gameManagerObj.goUIPanel.transform);
		gameManagerObj.gbmFooterBtnLeft.intArgument = 13;
		//各部屋ごとのオブジェクト設置ここまで
	}


	//  Update :: 各部屋のUpdate処理
	private void Update()
	{
	}

	//  footerViewChangeClick :: view切り替え
	private void footerViewChangeClick(int paramViewNumber)
	{
		// Ignored while a coroutine holds bMoveOKFlg false. moveSofa sets it true for just this
		// one call so the view change can pass.
		if(!gameManagerObj.bMoveOKFlg)
			return;			
		// Any view change resets the lamp counters, turns the right footer button back on (view 16
		// hides it again below) and removes the lamp, gallery item and blue star, so each view
		// starts without them.
		bGalleryCardDropFlg = false;
		iLumpTapNum = 0;
		gameManagerObj.goFooterBtnRight.SetActive(true);
		if(goLump){
			Destroy(goLump);
			goLump = null;
		}
		if(gameManagerObj.goGalleryZmItem){
			Destroy(gameManagerObj.goGalleryZmItem);
			gameManagerObj.goGalleryZmItem = null;
		}
		if(goStarBlue){
			Destroy(goStarBlue);
			goStarBlue = null;
		}
		// Each branch sets the view range for the destination and removes or spawns this stage's
		// props. Views 6 and 16 clear the lamp, star and bag; view 17 rebuilds them; view 18 shows
		// the placed stars on the box; view 19 removes those star views again.
		if(paramViewNumber == 3){
			gameManagerObj.panelViewNumberMin = 1;
			gameManagerObj.iViewNum = 4;
		}else if(paramViewNumber == 4){
			// goScoopOnView is held by the manager and is destroyed when entering view 4.
			Destroy(gameManagerObj.goScoopOnView);
			gameManagerObj.goScoopOnView = null;
		}else if(paramViewNumber == 6){
			gameManagerObj.panelViewNumberMin = 5;
			gameManagerObj.iViewNum = 9;
			if(goLump){
				Destroy(goLump);
				goLump = null;
			}
			if(goStarBlue){
				Destroy(goStarBlue);
				goStarBlue = null;
			}
			if(goBag){
				Destroy(goBag);
				goBag = null;
			}
		}else if(paramViewNumber == 7){
			gameManagerObj.panelViewNumberMin = 5;
			gameManagerObj.iViewNum = 9;
		}else if(paramViewNumber == 9){
			gameManagerObj.panelViewNumberMin = 5;
			gameManagerObj.iViewNum = 9;
		}else if(paramViewNumber == 10){
			gameManagerObj.panelViewNumberMin = 10;
			gameManagerObj.iViewNum = 14;
		}else if(paramViewNumber == 13){
			gameManagerObj.panelViewNumberMin = 10;
			gameManagerObj.iViewNum = 14;
		}else if(paramViewNumber == 14){
			gameManagerObj.panelViewNumberMin = 10;
			gameManagerObj.iViewNum = 14;
		}else if(paramViewNumber == 15){
			gameManagerObj.panelViewNumberMin = 14;
			gameManagerObj.iViewNum = 16;
			if(goBag){
				Destroy(goBag);
				goBag = null;
			}
		}else if(paramViewNumber == 16){
			// View 16 hides the right footer arrow that was switched on above.
			gameManagerObj.goFooterBtnRight.SetActive(false);
			gameManagerObj.panelViewNumberMin = 14;
			gameManagerObj.iViewNum = 16;
			if(goLump){
				Destroy(goLump);
				goLump = null;
			}
			if(goStarBlue){
				Destroy(goStarBlue);
				goStarBlue = null;
			}
			if(goBag){
				Destroy(goBag);
				goBag = null;
			}
		}else if(paramViewNumber == 17){
			gameManagerObj.panelViewNumberMin = 17;
			gameManagerObj.iViewNum = 19;
			if(goBag){
				Destroy(goBag);
				goBag = null;
			}
			// goLump was destroyed at the top of this method, so this always recreates it. The
			// blue star is respawned at its fallen position only if it dropped from the lamp and
			// has not been picked up.
			if(!goLump){
				goLump = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
					"Prefabs/GameSecne/View17/Lump",gameManagerObj.goUIPanel.transform);
			}
			if(!goStarBlue){
				if(bBlueStarDropFlg && !gameManagerObj.item3GetFlg){
					goStarBlue = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
						"Prefabs/GameSecne/Item/StarBlueDrop",gameManagerObj.goUIPanel.transform
						,new Vector3(1f,1f,1f),new Vector3(21f,0f,0f));
				}
			}
			// The star views belong to view 18 and are cleared when moving to view 17.
			if(goYellowStarOnBoxView){
				Destroy(goYellowStarOnBoxView);
				goYellowStarOnBoxView = null;
			}
			if(goBlueStarOnBoxView){
				Destroy(goBlueStarOnBoxView);
				goBlueStarOnBoxView = null;
			}
			if(goRedStarOnBoxView){
				Destroy(goRedStarOnBoxView);
				goRedStarOnBoxView = null;
			}
			// The bag prop comes back only while Item1 has not been taken. goBag was destroyed
			// just above, so no duplicate remains.
			if(!gameManagerObj.item1GetFlg){
				goBag = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
					"Prefabs/GameSecne/View17/Bag",gameManagerObj.goUIPanel.transform);
			}
		}else if(paramViewNumber == 18){
			if(goBag){
				Destroy(goBag);
				goBag = null;
			}
			if(goLump){
				Destroy(goLump);
				goLump = null;
			}
			if(goStarBlue){
				Destroy(goStarBlue);
				goStarBlue = null;
			}
			// For view 18, the view prefab of each placed star is spawned. These are removed when
			// moving to view 17 or 19.
			if(bYellowStarSetFlg){
				goYellowStarOnBoxView = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
					"Prefabs/GameSecne/View18/YellowStarOnBoxView",gameManagerObj.goUIPanel.transform);
			}
			if(bBlueStarSetFlg){
				goBlueStarOnBoxView = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
					"Prefabs/GameSecne/View18/BlueStarOnBoxView",gameManagerObj.goUIPanel.transform);
			}
			if(bRedStarSetFlg){
				goRedStarOnBoxView = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
					"Prefabs/GameSecne/View18/RedStarOnBoxView",gameManagerObj.goUIPanel.transform);
			}
		}else if(paramViewNumber == 19){
			gameManagerObj.panelViewNumberMin = 17;
			gameManagerObj.iViewNum = 19;
			if(goYellowStarOnBoxView){
				Destroy(goYellowStarOnBoxView);
				goYellowStarOnBoxView = null;
			}
			if(goBlueStarOnBoxView){
				Destroy(goBlueStarOnBoxView);
				goBlueStarOnBoxView = null;
			}
			if(goRedStarOnBoxView){
				Destroy(goRedStarOnBoxView);
				goRedStarOnBoxView = null;
			}
			if(goBag){
				Destroy(goBag);
				goBag = null;
			}
		}

		// The manager's switch runs after this stage's cleanup, and the cover lookup runs after it
		// against goPanelView1 as it stands then. Once all three stars are placed, entering view
		// 18 hides TresureBox/TresureBoxCover.
		gameManagerObj.baseFooterViewChangeClick(paramViewNumber);
		if(bStarSetCompFlg && paramViewNumber == 18){
			goBoxCoverOnView = (gameManagerObj.goPanelView1.transform.FindChild("TresureBox/TresureBoxCover")).gameObject;
			goBoxCoverOnView.SetActive(false);
		}
		// Frees assets that are no longer referenced after the props were destroyed.
		Resources.UnloadUnusedAssets();

	}

	//  doorMove :: ドアに対して行う処理
	public void doorMove(int moveNo)
	{
		// Changes view through the same guarded path, then plays the door sound. The sound plays
		// even if the guard refused the move.
		footerViewChangeClick(moveNo);
		AudioMng.instance.playSE("asDoorOpentSE");
	}

	//  doorClick :: ドアをタップしたら行う処理
	private void doorClick()
	{
		gameManagerObj.baseDoorClick();
	}

	//  itemGet :: 前画面のアイテム獲得
	private void itemGet(string itemType)
	{
		// アイテム類を獲得
		switch (itemType)
			{
				// Each case returns early when the item is already held, so repeated taps do
				// nothing. Otherwise the case picks the inventory icon and removes the prop from
				// the scene before the shared baseItemGet call.
				case "Item1":
					if(gameManagerObj.item1GetFlg) return;
					gameManagerObj.iconSpriteName = "Iconitem_Bag";
					Destroy(goZmBag);
					goZmBag = null;
					if(goBag){
						Destroy(goBag);
						goBag = null;
					}
					Resources.UnloadUnusedAssets();
					break;
				case "Item2":
					if(gameManagerObj.item2GetFlg) return;
					gameManagerObj.iconSpriteName = "Iconitem_StarYellow";
					Destroy(goStarYellow);
					goStarYellow = null;
					Resources.UnloadUnusedAssets();
					break;
				case "Item3":
					if(gameManagerObj.item3GetFlg) return;
					gameManagerObj.iconSpriteName = "Iconitem_StarBlue";
					Destroy(goStarBlue);
					goStarBlue = null;
					break;
				case "Item4":
					if(gameManagerObj.item4GetFlg) return;
					// Taking the red star uses up the bag: item1's icon, choice flag and zoom
					// object are released. itemCount also stops counting Item1 once Item4 is held.
					gameManagerObj.costItemIcon(gameManagerObj.item1IconObj,gameManagerObj.item1IconGbm);
					gameManagerObj.bItem1ChoiceFlg = false;
					Destroy(gameManagerObj.item1IconObj);
					gameManagerObj.item1IconObj = null;
					Destroy(gameManagerObj.goZmItem1);
					gameManagerObj.goZmItem1 = null;
					gameManagerObj.iconSpriteName = "Iconitem_StarRed";
					Destroy(goStarRed);
					goStarRed = null;
					Resources.UnloadUnusedAssets();
					break;
				case "Item5": //フラシュライト
					if(gameManagerObj.item5GetFlg) return;
					gameManagerObj.iconSpriteName = "Iconitem_LampOff";
					Destroy(goLumpOnSofa);
					goLumpOnSofa = null;
					Resources.UnloadUnusedAssets();
					break;
				case "Item6": //フラシュライトの単三電池
					if(gameManagerObj.item6GetFlg) return;
					// The battery and the car each add to the inventory, so both check capacity
					// first. When itemCount already reaches iItemGetMax, the attention prefab
					// opens in the zoom panel and nothing is taken; zoomEndClick or the next zoom
					// removes it.
					if(itemCount() >= gameManagerObj.iItemGetMax){
						goZoomAttention = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
							"Prefabs/GameSecne/Zoom/Attention",gameManagerObj.goPanelZoom.transform);
						return;
					}
					gameManagerObj.iconSpriteName = "Iconitem_Battery";
					Destroy(goBattery);
					goBattery = null;
					// Taking the battery empties both places it can be fitted, turns the
					// flashlight off and resets the flashlight's inventory icon to the unlit
					// sprite.
					bBatterySetFlg =false;
					bCarBatterySetFlg = false;
					bLumpRightFlg = false;
					gameManagerObj.uisItem5Icon.spriteName = "Iconitem_LampOff";
					Resources.UnloadUnusedAssets();
					break;
				case "Item7": //宝石箱
					// The box can be taken only after the car has brought it out (bCarGetBoxFlg).
					// Both the under-bed prop and the car's box prop are removed.
					if (gameManagerObj.item7GetFlg || !bCarGetBoxFlg) return;
					gameManagerObj.iconSpriteName = "Iconitem_Box";
					Destroy(goItemBoxUnderBed);
					goItemBoxUnderBed = null;
					Destroy(goCarBox);
					goCarBox = null;
					Resources.UnloadUnusedAssets();
					break;
				case "Item8": //ミニカー
					if(gameManagerObj.item8GetFlg) return;
					if(itemCount() >= gameManagerObj.iItemGetMax){
						goZoomAttention = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
							"Prefabs/GameSecne/Zoom/Attention",gameManagerObj.goPanelZoom.transform);
						return;
					}
					gameManagerObj.iconSpriteName = "Iconitem_Car";
					if(goSetCar){
						Destroy(goSetCar);
						goSetCar = null;
					}
					Resources.UnloadUnusedAssets();
					break;
				case "Item9": //宝石の鍵
					if(gameManagerObj.item9GetFlg) return;
					gameManagerObj.iconSpriteName = "Iconitem_KeyTreasure";
					// Taking the key uses up the box (Item7): its icon, choice flag and zoom
					// object are released.
					gameManagerObj.costItemIcon(gameManagerObj.item7IconObj,gameManagerObj.item7IconGbm);
					gameManagerObj.bItem7ChoiceFlg = false;
					Destroy(gameManagerObj.item7IconObj);
					gameManagerObj.item7IconObj = null;
					Destroy(gameManagerObj.goZmItem7);
					gameManagerObj.goZmItem7 = null;
					Resources.UnloadUnusedAssets();
					break;
			}
		//アイテム出現処理
		gameManagerObj.baseItemGet(itemType,gameManagerObj.iconSpriteName);
		//ズーム開始処理 通常アイテム獲得後のアイテム出現処理
		if(itemType == "Item1"){
			// After the item is registered, the place it came from is reopened, so the player
			// returns to the hook, wall, sofa, bed or fireplace zoom. For the sofa and fireplace,
			// the opened state is applied again through cusionClick and firePlaceBoxClick, because
			// the zoom was restarted.
			zoomArr = new string[] {""+1,"Hook"};
			zoomStartClick(zoomArr);
		}else if(itemType == "Item2"){
			zoomArr = new string[] {""+1,"WallBg19"};
			zoomStartClick(zoomArr);
		}else if(itemType == "Item5"){
			zoomArr = new string[] {""+1,"Sofa"};
			zoomStartClick(zoomArr);
			cusionClick("Up");
		}else if(itemType == "Item7"){
			zoomArr = new string[] {""+1,"BedUnder"};
			zoomStartClick(zoomArr);
		}else if(itemType == "Item8"){
			// Before the car has brought out the box, it is found in the fireplace box; afterwards
			// it is under the bed.
			if(bCarGetBoxFlg){
				zoomArr = new string[] {""+1,"BedUnder"};
				zoomStartClick(zoomArr);
			}else{
				zoomArr = new string[] {""+1,"FireplaceBox"};
				zoomStartClick(zoomArr);
				firePlaceBoxClick("Open");
			}
		}
		AudioMng.instance.playSE("asItemGetSE");
	}


	//  itemChoiceOn :: 獲得アイテムを使用する場合のチェックバル	
	private void itemChoiceOn(string[] argumentArr)
	{
		gameManagerObj.baseItemChoiceOn(argumentArr);
	}


	//  zoomStartClick :: ズーム
	public void zoomStartClick(string[] argumentArr)
	{
		// argumentArr[0] must parse as an integer and argumentArr[1] names the zoom; int.Parse
		// throws on any other text in index 0.
		if(!gameManagerObj.bMoveOKFlg)
			return;			
		int iZoomNumber = int.Parse(argumentArr[0]);
		string zoomName = argumentArr[1];
		//カーを取る前にカー使い用とした場合アクション発動させない
		if(!bCarGetBoxFlg && zoomName == "Item7" || zoomName == "FloorBg15"){
			return;
		}
		// Clears all props of the previous zoom and resets the per-zoom flags before the manager
		// opens the new zoom, so nothing spawned below is duplicated.
		zmObjAllNoneActive();
		gameManagerObj.baseZoomStartClick(zoomName,iZoomNumber);
			switch (zoomName)
			{
			// Each item zoom shows its dialogue line and sprite and points the dialogue footer at
			// zoomEndClick with the same number and name. Closing the dialogue therefore goes
			// through zoomEndClick's reopening logic.
			case "Item1":
				gameManagerObj.GCtalkingframemanager.StartTalkingSolo(45,"Item");
				if(gameManagerObj.item1GetFlg){
					// When the bag is held, tapping its zoom image calls bagClick with Open.
					gameManagerObj.gbmZmItem1.functionName = "bagClick";
					gameManagerObj.gbmZmItem1.strArgument = "Open";
					gameManagerObj.gbmZmItem1.intArgument = 0;
				}
				gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";
				gameManagerObj.gbmSerifFotter.strArgument = zoomName;
				gameManagerObj.gbmSerifFotter.intArgument = iZoomNumber;
				gameManagerObj.uisZmItem1Img.spriteName = "item_Bag";
				break;
			case "Item2":
				gameManagerObj.GCtalkingframemanager.StartTalkingSolo(46,"Item");
				//アイテム画像さしかえここから
				gameManagerObj.uisZmItem2Img.spriteName = "item_StarYellow";
				//アイテム画像さしかえここまで
				gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";
				gameManagerObj.gbmSerifFotter.strArgument = zoomName;
				gameManagerObj.gbmSerifFotter.intArgument = iZoomNumber;
				break;
			case "Item3":
				gameManagerObj.GCtalkingframemanager.StartTalkingSolo(47,"Item");
				gameManagerObj.uisZmItem3Img.spriteName = "item_StarBlue";
				gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";
				gameManagerObj.gbmSerifFotter.strArgument = zoomName;
				gameManagerObj.gbmSerifFotter.intArgument = iZoomNumber;
				break;
			case "Item4":
				gameManagerObj.GCtalkingframemanager.StartTalkingSolo(48,"Item");
				gameManagerObj.uisZmItem4Img.spriteName = "item_StarRed";
				gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";
				gameManagerObj.gbmSerifFotter.strArgument = zoomName;
				gameManagerObj.gbmSerifFotter.intArgument = iZoomNumber;
				if(goStarRed){
					Destroy(goStarRed);
					goStarRed = null;
				}
				break;
			case "Item5":
				gameManagerObj.uisZmItem5Img.spriteName = "item_LampOff";
				// A held flashlight gets a fresh ZmFlashlight zoom object, which replaces any tail
				// view left by flashlightTailClick, and its cached button and sprite are read
				// again. If bLumpRightFlg is set, the lit sprite and dialogue 50 are restored;
				// otherwise dialogue 49 plays.
				if(gameManagerObj.item5GetFlg){
					Destroy(gameManagerObj.goZmItem5);
					gameManagerObj.goZmItem5 = null;
					gameManagerObj.goZmItem5 = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
						"Prefabs/GameSecne/Item/ZmFlashlight",gameManagerObj.goPanelZoom.transform);
					gameManagerObj.gbmZmItem5 = (GameButtonManager)gameManagerObj.goZmItem5.GetComponent(typeof(GameButtonManager));
					gameManagerObj.uisZmItem5Img = (UISprite)gameManagerObj.goZmItem5.GetComponent(typeof(UISprite));
					if(bLumpRightFlg){
						newItemAtlas = (UIAtlas)goLumpOnPrefab.GetComponent(typeof(UIAtlas));
						gameManagerObj.uisZmItem5Img.atlas = newItemAtlas;
						gameManagerObj.uisZmItem5Img.spriteName = "item_LampOn";
						gameManagerObj.uisItem5Icon.spriteName = "Iconitem_LampOn";
						gameManagerObj.GCtalkingframemanager.StartTalkingSolo(50,"Item");
					}else{
						gameManagerObj.GCtalkingframemanager.StartTalkingSolo(49,"Item");
					}
				}else{
					gameManagerObj.GCtalkingframemanager.StartTalkingSolo(49,"Item");
				}
				gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";
				gameManagerObj.gbmSerifFotter.strArgument = zoomName;
				gameManagerObj.gbmSerifFotter.intArgument = iZoomNumber;
				break;
			case "Item6":
				gameManagerObj.GCtalkingframemanager.StartTalkingSolo(52,"Item");
				gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";
				gameManagerObj.gbmSerifFotter.strArgument = zoomName;
				gameManagerObj.gbmSerifFotter.intArgument = iZoomNumber;
				//アイテム画像さしかえここから
				gameManagerObj.uisZmItem6Img.spriteName = "item_Battery";
				//アイテム画像さしかえここまで
				break;
			case "Item7":
				gameManagerObj.GCtalkingframemanager.StartTalkingSolo(54,"Item");
				gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";
				gameManagerObj.gbmSerifFotter.strArgument = zoomName;
				gameManagerObj.gbmSerifFotter.intArgument = iZoomNumber;
				gameManagerObj.uisZmItem7Img.spriteName = "item_Box";
				// A held box becomes tappable through boxBg1Click.
				if(gameManagerObj.item7GetFlg){
					gameManagerObj.gbmZmItem7.functionName = "boxBg1Click";
					gameManagerObj.gbmZmItem7.strArgument = string.Empty;
					gameManagerObj.gbmZmItem7.intArgument = 0;
				}
				// Requires uisSetCar to have been assigned earlier by the BedUnder zoom or by
				// carSet.
				uisSetCar.spriteName = "bg1_ZmBedUnder_Car6";
				break;
			case "Item8":
				gameManagerObj.GCtalkingframemanager.StartTalkingSolo(53,"Item");
				gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";
				gameManagerObj.gbmSerifFotter.strArgument = zoomName;
				gameManagerObj.gbmSerifFotter.intArgument = iZoomNumber;
				gameManagerObj.uisZmItem8Img.spriteName = "item_Car";
				// A held car starts in its front view; tapping it calls carClick with Ura to turn
				// it around.
				if(gameManagerObj.item8GetFlg){
					gameManagerObj.gbmZmItem8.functionName = "carClick";
					gameManagerObj.gbmZmItem8.strArgument = "Ura";
					gameManagerObj.gbmZmItem8.intArgument = 0;
				}
				break;
			case "Item9":
				gameManagerObj.GCtalkingframemanager.StartTalkingSolo(55,"Item");
				gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";
				gameManagerObj.gbmSerifFotter.strArgument = zoomName;
				gameManagerObj.gbmSerifFotter.intArgument = iZoomNumber;
				gameManagerObj.uisZmItem9Img.spriteName = "item_KeyTreasure";
				break;
			//ズーム中のオブジェクト処理
			case "Desk":
				gameManagerObj.bcZmDeskLockCollider.enabled = false;
				break;
			case "BedUnder":
				// BedUnder rebuilds the car props from the flags. Before the box is taken, the car
				// sits beside the box and its button opens the Item7 zoom. After the box is taken
				// but before the car is picked up, the car sits alone. After the gallery run,
				// while iGalleryNo09 reads 0, the car sits with the gallery card.
				if(goItemBoxUnderBed){
					Destroy(goItemBoxUnderBed);
					goItemBoxUnderBed = null;
				}
				// Once Item9 is held, the car item's zoom sprite is set to the parked-car frame.
				if(gameManagerObj.item9GetFlg){
					gameManagerObj.uisZmItem8Img.spriteName = "bg1_ZmBedUnder_Car6";
				}
				if(bCarGetBoxFlg && !gameManagerObj.item7GetFlg && !bCarGetGalleryxFlg){
					goSetCar = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
						"Prefabs/GameSecne/View1/SetCar",gameManagerObj.goPanelZoom.transform); 
					uisSetCar = (UISprite)goSetCar.GetComponent(typeof(UISprite));
					gbmSetCar = (GameButtonManager)goSetCar.GetComponent(typeof(GameButtonManager));
					gbmSetCar.functionName = "zoomStartClick";
					gbmSetCar.intArgument = 1;
					gbmSetCar.strArgument = "Item7";
					uisSetCar.spriteName = "bg1_ZmBedUnder_Car6";
					goCarBox = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
						"Prefabs/GameSecne/View1/CarBox",gameManagerObj.goPanelZoom.transform); 
				}else if(bCarGetBoxFlg && gameManagerObj.item7GetFlg && !bCarGetGalleryxFlg && !gameManagerObj.item8GetFlg){
					// Box already taken and car not yet picked up: the parked car is shown and its
					// button is left as spawned.
					goSetCar = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
						"Prefabs/GameSecne/View1/SetCar",gameManagerObj.goPanelZoom.transform); 
					uisSetCar = (UISprite)goSetCar.GetComponent(typeof(UISprite));
					gbmSetCar = (GameButtonManager)goSetCar.GetComponent(typeof(GameButtonManager));
					uisSetCar.spriteName = "bg1_ZmBedUnder_Car6";
				}else if(bCarGetGalleryxFlg && PlayerPrefs.GetInt("iGalleryNo09") == 0){
					// Runs only while PlayerPrefs returns 0 for iGalleryNo09; GetInt also returns
					// 0 when the key does not exist. The SetCar button's functionName is cleared
					// here.
					goSetCar = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
						"Prefabs/GameSecne/View1/SetCar",gameManagerObj.goPanelZoom.transform); 
					uisSetCar = (UISprite)goSetCar.GetComponent(typeof(UISprite));
					gbmSetCar = (GameButtonManager)goSetCar.GetComponent(typeof(GameButtonManager));
					gbmSetCar.functionName = string.Empty;
					gameManagerObj.goGalleryZmItem = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
						"Prefabs/GameSecne/GalleryObj/Gallery9",gameManagerObj.goUIPanel.transform);
					uisSetCar.spriteName = "bg1_ZmBedUnder_Car6";
				}
				break;
			case "Clock":
				Destroy(gameManagerObj.goZmButterfly);
				gameManagerObj.goZmButterfly = null;
				break;
			case "FloorBg15":
				break;
			case "Bathtub":
				// The handle is spawned only when none exists; zmObjAllNoneActive has already
				// destroyed any earlier one.
				if(bBathFaucetSetFlg && !goBathHandle){ 
					goBathHandle = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
						"Prefabs/GameSecne/View15/BathHandle",gameManagerObj.goPanelZoom.transform);
				}
				break;
			case "Hook":
				// The zoomed bag on the hook exists only until Item1 is taken.
				if(!gameManagerObj.item1GetFlg){
					goZmBag = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
						"Prefabs/GameSecne/View17/ZmBag",gameManagerObj.goPanelZoom.transform);  
					uisZmBag = (UISprite)goZmBag.GetComponent(typeof(UISprite));
				}
				break;
			case "Sofa":
				if(goLumpOnSofa){
					Destroy(goLumpOnSofa);
					goLumpOnSofa = null;
				}
				break;
			case "FireplaceBox":
				// The four color dials are redrawn from the values stored on the manager, so their
				// state survives closing and reopening the zoom.
				gameManagerObj.uisZmLockColorNum1.spriteName = changeColor(gameManagerObj.iLockNumberColor1);
				gameManagerObj.uisZmLockColorNum2.spriteName = changeColor(gameManagerObj.iLockNumberColor2);
				gameManagerObj.uisZmLockColorNum3.spriteName = changeColor(gameManagerObj.iLockNumberColor3);
				gameManagerObj.uisZmLockColorNum4.spriteName = changeColor(gameManagerObj.iLockNumberColor4);
				break;
			case "TresureBox":
				// Placed stars are respawned on the box. After completion, the cover is hidden and
				// the keyhole shown. zmObjAllNoneActive and zoomEndClick destroy these props
				// again.
				if(bYellowStarSetFlg){
					goYellowStarOnBox = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
						"Prefabs/GameSecne/View18/YellowStarOnBox",gameManagerObj.goPanelZoom.transform);
				}
				if(bBlueStarSetFlg){
					goBlueStarOnBox = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
						"Prefabs/GameSecne/View18/BlueStarOnBox",gameManagerObj.goPanelZoom.transform);
				}
				if(bRedStarSetFlg){
					goRedStarOnBox = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
						"Prefabs/GameSecne/View18/RedStarOnBox",gameManagerObj.goPanelZoom.transform);
				}
				if(bStarSetCompFlg){
					gameManagerObj.goZmTresureBoxCover.SetActive(false);
					goKeyHoleOnBox = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
						"Prefabs/GameSecne/View18/KeyHoleOnBox",gameManagerObj.goPanelZoom.transform);
				}
				break;
			case "WallBg19":
				// The four wall tiles are looked up by child name each time the zoom opens, so
				// wallPicClick shakes the current objects. A missing child makes FindChild return
				// null, and .gameObject then throws.
				goWallBg19UpperLeft = (gameManagerObj.goZmWallBg19.transform.FindChild("UpperLeft")).gameObject;
				goWallBg19UpperRight = (gameManagerObj.goZmWallBg19.transform.FindChild("UpperRight")).gameObject;
				goWallBg19UnderLeft = (gameManagerObj.goZmWallBg19.transform.FindChild("UnderLeft")).gameObject;
				goWallBg19UnderRight = (gameManagerObj.goZmWallBg19.transform.FindChild("UnderRight")).gameObject;				
				// Once the puzzle is solved, the frame shows open straight away and the yellow
				// star is placed unless Item2 is already held.
				if(bWallPicCorrectFlg){
					uisWallBg19UnderRight = (UISprite)goWallBg19UnderRight.GetComponent(typeof(UISprite));
					uisWallBg19UnderRight.spriteName = "bg18_ZmWall_Flame4Open";
					if(!gameManagerObj.item2GetFlg){
						goStarYellow = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
							"Prefabs/GameSecne/Item/StarYellow",gameManagerObj.goPanelZoom.transform);
					}
				}
				break;
			case "BlueBox":
				// The BlueBox and Post zooms reuse the manager's lock digit objects: functionName
				// is cleared on each DownBtn child, and every digit shows its 0 sprite, blue for
				// BlueBox and brown for Post.
				goZmLockBtn1DummyBlue = (gameManagerObj.goZmBlueBoxCover.transform.FindChild("DownBtn1")).gameObject;
				goZmLockBtn2DummyBlue = (gameManagerObj.goZmBlueBoxCover.transform.FindChild("DownBtn2")).gameObject;
				goZmLockBtn3DummyBlue = (gameManagerObj.goZmBlueBoxCover.transform.FindChild("DownBtn3")).gameObject;
				goZmLockBtn4DummyBlue = (gameManagerObj.goZmBlueBoxCover.transform.FindChild("DownBtn4")).gameObject;
				gbmZmLockBtn1DummyBlue = (GameButtonManager)goZmLockBtn1DummyBlue.GetComponent(typeof(GameButtonManager));
				gbmZmLockBtn2DummyBlue = (GameButtonManager)goZmLockBtn2DummyBlue.GetComponent(typeof(GameButtonManager));
				gbmZmLockBtn3DummyBlue = (GameButtonManager)goZmLockBtn3DummyBlue.GetComponent(typeof(GameButtonManager));
				gbmZmLockBtn4DummyBlue = (GameButtonManager)goZmLockBtn4DummyBlue.GetComponent(typeof(GameButtonManager));
				gbmZmLockBtn1DummyBlue.functionName = string.Empty;
					gbmZmLockBtn2DummyBlue.functionName = string.Empty;
					gbmZmLockBtn3DummyBlue.functionName = string.Empty;
					gbmZmLockBtn4DummyBlue.functionName = string.Empty;
				uisZmLockNum1DummyBlue = (UISprite)gameManagerObj.goZmLockNum1.GetComponent(typeof(UISprite));
				uisZmLockNum2DummyBlue = (UISprite)gameManagerObj.goZmLockNum2.GetComponent(typeof(UISprite));
				uisZmLockNum3DummyBlue = (UISprite)gameManagerObj.goZmLockNum3.GetComponent(typeof(UISprite));
				uisZmLockNum4DummyBlue = (UISprite)gameManagerObj.goZmLockNum4.GetComponent(typeof(UISprite));
				uisZmLockNum1DummyBlue.spriteName = "NumberBlue0";
				uisZmLockNum2DummyBlue.spriteName = "NumberBlue0";
				uisZmLockNum3DummyBlue.spriteName = "NumberBlue0";
				uisZmLockNum4DummyBlue.spriteName = "NumberBlue0";
				break;
			case "Post":
				goZmLockBtn1Dummy = (gameManagerObj.goZmPostCover.transform.FindChild("DownBtn1")).gameObject;
				goZmLockBtn2Dummy = (gameManagerObj.goZmPostCover.transform.FindChild("DownBtn2")).gameObject;
				goZmLockBtn3Dummy = (gameManagerObj.goZmPostCover.transform.FindChild("DownBtn3")).gameObject;
				goZmLockBtn4Dummy = (gameManagerObj.goZmPostCover.transform.FindChild("DownBtn4")).gameObject;
				goZmLockBtn5Dummy = (gameManagerObj.goZmPostCover.transform.FindChild("DownBtn5")).gameObject;
				gbmZmLockBtn1Dummy = (GameButtonManager)goZmLockBtn1Dummy.GetComponent(typeof(GameButtonManager));
				gbmZmLockBtn2Dummy = (GameButtonManager)goZmLockBtn2Dummy.GetComponent(typeof(GameButtonManager));
				gbmZmLockBtn3Dummy = (GameButtonManager)goZmLockBtn3Dummy.GetComponent(typeof(GameButtonManager));
				gbmZmLockBtn4Dummy = (GameButtonManager)goZmLockBtn4Dummy.GetComponent(typeof(GameButtonManager));
				gbmZmLockBtn5Dummy = (GameButtonManager)goZmLockBtn5Dummy.GetComponent(typeof(GameButtonManager));
				gbmZmLockBtn1Dummy.functionName = string.Empty;
					gbmZmLockBtn2Dummy.functionName = string.Empty;
					gbmZmLockBtn3Dummy.functionName = string.Empty;
					gbmZmLockBtn4Dummy.functionName = string.Empty;
					gbmZmLockBtn5Dummy.functionName = string.Empty;
				uisZmLockNum1Dummy = (UISprite)gameManagerObj.goZmLockNum1.GetComponent(typeof(UISprite));
				uisZmLockNum2Dummy = (UISprite)gameManagerObj.goZmLockNum2.GetComponent(typeof(UISprite));
				uisZmLockNum3Dummy = (UISprite)gameManagerObj.goZmLockNum3.GetComponent(typeof(UISprite));
				uisZmLockNum4Dummy = (UISprite)gameManagerObj.goZmLockNum4.GetComponent(typeof(UISprite));
				uisZmLockNum5Dummy = (UISprite)gameManagerObj.goZmLockNum5.GetComponent(typeof(UISprite));
				uisZmLockNum1Dummy.spriteName = "NumberBrown0";
				uisZmLockNum2Dummy.spriteName = "NumberBrown0";
				uisZmLockNum3Dummy.spriteName = "NumberBrown0";
				uisZmLockNum4Dummy.spriteName = "NumberBrown0";
				uisZmLockNum5Dummy.spriteName = "NumberBrown0";
				break;
			}
			// Unloads assets released by the zoom change.
			Resources.UnloadUnusedAssets();
	}

	//  zoomEndClick :: ズーム終了
	public void zoomEndClick(string[] argumentArr)
	{
		// Same guard as zoomStartClick. opneKey and zmTresureBoxClick set bMoveOKFlg true before
		// calling this so that their close is not ignored.
		if(!gameManagerObj.bMoveOKFlg)
			return;			
		int iZoomNumber = int.Parse(argumentArr[0]);
		string zoomName = argumentArr[1];
		// The manager closes the zoom first. The per-zoom state (tap string, flashlight tail, box
		// and car open flags) is then reset, and any capacity notice is removed.
		gameManagerObj.baseZoomEndClick(zoomName,iZoomNumber);
		picTapStr = string.Empty;
		bLumpBackFlg = false;
		bBoxOpenFlg = false;
		bCarOpenFlg = false;
		if(goZoomAttention){
			Destroy(goZoomAttention);
			goZoomAttention = null;
		}

		//ズーム番号で場面分岐
		switch (zoomName)
		{
		// For an item that has not been taken, closing its zoom reopens the place it was found.
		// Cancelling a pickup therefore returns to the hook, wall, bag, sofa, bed or fireplace.
		case "Item1":
			if(!gameManagerObj.item1GetFlg){
				zoomArr = new string[] {""+1,"Hook"};
				zoomStartClick(zoomArr);
			}
			if(goStarRed){
				Destroy(goStarRed);
				goStarRed = null;
			}
			break;
		case "Item2":
			if(!gameManagerObj.item2GetFlg){
				zoomArr = new string[] {""+1,"WallBg19"};
				zoomStartClick(zoomArr);
			}
			break;
		case "Item4":
			if(!gameManagerObj.item4GetFlg){
				zoomArr = new string[] {""+1,"Item1"};
				zoomStartClick(zoomArr);
				bagClick("Open");
			}
			break;
		case "Item5":
			if(!gameManagerObj.item5GetFlg){
				zoomArr = new string[] {""+1,"Sofa"};
				zoomStartClick(zoomArr);
				cusionClick("Up");
			}
			// The battery shown inside the flashlight belongs to this zoom and is removed with it.
			if(goBattery){
				Destroy(goBattery);
				goBattery = null;
			}
			break;
		case "Item7":
			if(!gameManagerObj.item7GetFlg){
				zoomArr = new string[] {""+1,"BedUnder"};
				zoomStartClick(zoomArr);
			}
			break;
		case "Item8":
			if(!gameManagerObj.item8GetFlg){
				if(!bCarGetBoxFlg){
					zoomArr = new string[] {""+1,"FireplaceBox"};
					zoomStartClick(zoomArr);
					firePlaceBoxClick("Open");
				}else{
					zoomArr = new string[] {""+1,"BedUnder"};
					zoomStartClick(zoomArr);
				}
			}
			if(goCarBattery){
				Destroy(goCarBattery);
				goCarBattery = null;
			}
			break;
		// The under-bed props are removed; the BedUnder zoom rebuilds them from the flags on the
		// next visit.
		case "BedUnder":
			if(goItemBoxUnderBed){ 
				Destroy(goItemBoxUnderBed);
				goItemBoxUnderBed = null;
			}
			if(goSetCar){
				Destroy(goSetCar);
				goSetCar = null;
			}
			if(goCarBox){
				Destroy(goCarBox);
				goCarBox = null;
			}
			break;
		// DeskLock and ShelfBg12Lock close back into their parent zooms, Desk and ShelfBg12.
		case "DeskLock":
			zoomArr = new string[] {""+1,"Desk"};
			zoomStartClick(zoomArr);
			break;
		case "Clock":
			Destroy(gameManagerObj.goZmButterfly);
			gameManagerObj.goZmButterfly = null;
			break;
		case "ShelfBg12Lock":
			zoomArr = new string[] {""+1,"ShelfBg12"};
			zoomStartClick(zoomArr);
			break;
		// The water objects, the handle and the water sound are all stopped together.
		case "Bathtub":
			if(goZmBathWater){
				Destroy(goZmBathWater);
				goZmBathWater = null;
			}
			if(goZmBathFaucetWater){
				Destroy(goZmBathFaucetWater);
				goZmBathFaucetWater = null;
			}
			if(goBathHandle){
				Destroy(goBathHandle);
				goBathHandle = null;
			}
			if(goZmBathFaucetWater){
				Destroy(goZmBathFaucetWater);
				goZmBathFaucetWater = null;
			}
			if(bBathWaterFlg){
				bBathWaterFlg =false;
				AudioMng.instance.stopWater();
			}
			bBathWaterFlg = false;
			break;
		case "Hook":
			if(goZmBag){ 
				Destroy(goZmBag);
				goZmBag = null;
			}
			break;
		case "FireplaceBox":
			if(goCar){ 
				Destroy(goCar);
				goCar = null;
			}
			break;
		// Removes the shine, placed-star and keyhole props spawned by the TresureBox zoom or by
		// zmTresureBoxClick.
		case "TresureBox":
			if(goStarShine){
				Destroy(goStarShine);
				goStarShine = null;
			}
			if(goYellowStarOnBox){
				Destroy(goYellowStarOnBox);
				goYellowStarOnBox = null;
			}
			if(goBlueStarOnBox){
				Destroy(goBlueStarOnBox);
				goBlueStarOnBox = null;
			}
			if(goRedStarOnBox){
				Destroy(goRedStarOnBox);
				goRedStarOnBox = null;
			}
			if(goKeyHoleOnBox){
				Destroy(goKeyHoleOnBox);
				goKeyHoleOnBox = null;
			}
			break;
		case "Sofa":
			Destroy(goLumpOnSofa);
			goLumpOnSofa = null;
			break;
		case "WallBg19":
			if(goStarYellow){ 
				Destroy(goStarYellow);
				goStarYellow = null;
			}
			break;
		}
		Resources.UnloadUnusedAssets();
	}


	//  zmObjAllNoneActive :: ズーム中のアイテムオブジェクトを一旦全部消す処理
	private void zmObjAllNoneActive()
	{
		// Called by zoomStartClick before each zoom. It resets the per-zoom flags, lets the
		// manager clear its zoom objects, stops the water sound if it is playing and destroys this
		// class's props in the zoom panel. It leaves picTapStr and the view props (lamp, bag, blue
		// star, star views) untouched.
		bLumpBackFlg = false;
		bBoxOpenFlg = false;
		bCarOpenFlg = false;
		gameManagerObj.baseZmObjAllNoneActive();
		if(goZoomAttention){
			Destroy(goZoomAttention);
			goZoomAttention = null;
		}
		if(bBathWaterFlg){
			AudioMng.instance.stopWater();
			bBathWaterFlg = false;
		}
		if(goZmBathWater){ 
			Destroy(goZmBathWater);
			goZmBathWater = null;
		}
		if(goBathHandle){
			Destroy(goBathHandle);
			goBathHandle = null;
		}
		if(goStarYellow){
			Destroy(goStarYellow);
			goStarYellow = null;
		}
		if(goZmBag){ 
			Destroy(goZmBag);
			goZmBag = null;
		}
		if(goStarRed){
			Destroy(goStarRed);
			goStarRed = null;
		}
		if(goStarShine){
			Destroy(goStarShine);
			goStarShine = null;
		}
		if(goYellowStarOnBox){
			Destroy(goYellowStarOnBox);
			goYellowStarOnBox = null;
		}
		if(goBlueStarOnBox){
			Destroy(goBlueStarOnBox);
			goBlueStarOnBox = null;
		}
		if(goRedStarOnBox){
			Destroy(goRedStarOnBox);
			goRedStarOnBox = null;
		}
		if(goKeyHoleOnBox){
			Destroy(goKeyHoleOnBox);
			goKeyHoleOnBox = null;
		}
		if(goBattery){
			Destroy(goBattery);
			goBattery = null;
		}
		if(goItemBoxUnderBed){ 
			Destroy(goItemBoxUnderBed);
			goItemBoxUnderBed = null;
		}
		if(goCar){
			Destroy(goCar);
			goCar = null;
		}
		if(goCarBattery){
			Destroy(goCarBattery);
			goCarBattery = null;
		}
		if(goSetCar){
			Destroy(goSetCar);
			goSetCar = null;
		}
		if(goCarBox){
			Destroy(goCarBox);
			goCarBox = null;
		}
		if(goLumpOnSofa){
			Destroy(goLumpOnSofa);
			goLumpOnSofa = null;
		}
		if(goZmBathFaucetWater){
			Destroy(goZmBathFaucetWater);
			goZmBathFaucetWater = null;
		}
	}



	//  inputLockPanel :: ロックパネルにパスワードを入れると行う処理
	private void inputLockPanel(string[] argumentArr)
	{	
		// Once released, the lock ignores input. The manager's baseInputLockPanel handles the
		// pressed dial, using the brown digit sprites and the code.
		if(gameManagerObj.bBoxBg15LockReleaseFlg)
			return;		
		gameManagerObj.baseInputLockPanel(argumentArr,strLockWord,"NumberBrown");
		// The four dial values are concatenated into one string. With dials at 1, 1, 6, 1 it
		// equals "1161", so the unlock sound plays, the release flag is set and the manager's
		// changeLockPanel coroutine starts.
		gameManagerObj.strLockText = gameManagerObj.iLockNumber1.ToString()+gameManagerObj.iLockNumber2.ToString()+gameManagerObj.iLockNumber3.ToString()+gameManagerObj.iLockNumber4.ToString();
		if(strLockWord == gameManagerObj.strLockText && !gameManagerObj.bBoxBg15LockReleaseFlg){
			AudioMng.instance.playSE("asDoorKeyOpentSE");
			gameManagerObj.bBoxBg15LockReleaseFlg = true;
			gameManagerObj.StartCoroutine("changeLockPanel");
		}
	}

	//  inputLockPanelColor :: カラーロックパネルにパスワードを入れると行う処理
	private void inputLockPanelColor(string[] argumentArr)
	{
		// Once released, the color lock ignores input. argumentArr[0] selects dial 1 to 4; any
		// other number moves no dial, but the sound still plays and the code string is still
		// rebuilt.
		if(gameManagerObj.bFireplaceBoxReleaseFlg)
			return;			
		// Each press moves a dial forward by one and wraps after iMaxNumber, giving 0, 1, 2, 0.
		// For example, a dial at 2 becomes 3, which exceeds 2, so it is reset to 0.
		int iMaxNumber = 2;
		int iLockNumber = int.Parse(argumentArr[0]);
		string judgStr = argumentArr[1];
		AudioMng.instance.playSE("asSafeButtonSE");
		//カラーロック数字の変更とスプライトネームの作成
		switch (iLockNumber)
		{
		case 1:
			gameManagerObj.iLockNumberColor1++;
			if(gameManagerObj.iLockNumberColor1 >iMaxNumber){
				gameManagerObj.iLockNumberColor1 = 0;
			}
			//カラーロック数字とスプライトネームを連動させる処理
			gameManagerObj.uisZmLockColorNum1.spriteName = changeColor(gameManagerObj.iLockNumberColor1);
			break;
		case 2:
			gameManagerObj.iLockNumberColor2++;
			if(gameManagerObj.iLockNumberColor2 >iMaxNumber){
				gameManagerObj.iLockNumberColor2 = 0;
			}
			gameManagerObj.uisZmLockColorNum2.spriteName = changeColor(gameManagerObj.iLockNumberColor2);
			break;
		case 3:
			gameManagerObj.iLockNumberColor3++;
			if(gameManagerObj.iLockNumberColor3 >iMaxNumber){
				gameManagerObj.iLockNumberColor3 = 0;
			}
			gameManagerObj.uisZmLockColorNum3.spriteName = changeColor(gameManagerObj.iLockNumberColor3);
			break;
		case 4:
			gameManagerObj.iLockNumberColor4++;
			if(gameManagerObj.iLockNumberColor4 >iMaxNumber){
				gameManagerObj.iLockNumberColor4 = 0;
			}
			gameManagerObj.uisZmLockColorNum4.spriteName = changeColor(gameManagerObj.iLockNumberColor4);
			break;
		}
		//ロック文字列の作成 解除処理
		gameManagerObj.strLockColorText = gameManagerObj.iLockNumberColor1.ToString()+gameManagerObj.iLockNumberColor2.ToString()+gameManagerObj.iLockNumberColor3.ToString()+gameManagerObj.iLockNumberColor4.ToString();
		// The code string is rebuilt from all four dials after every press. When it equals "1221",
		// the lock releases, the green fireplace-box object is activated and changeLockPanel
		// starts.
		if(strLockWordColor == gameManagerObj.strLockColorText){
			AudioMng.instance.playSE("asDoorKeyOpentSE");
			gameManagerObj.bFireplaceBoxReleaseFlg = true;
			gameManagerObj.goZmFireplaceBoxGreen.SetActive(true);
			gameManagerObj.StartCoroutine("changeLockPanel");
		}
	}

	//  changeColor :: ロックの色変更
	private string changeColor(int iColorNo)
	{	//大文字小文字注意
		// Maps a dial value to its sprite: 1 is Black and 2 is Red. 0 and any other value return
		// the initial empty name. Sprite names are case-sensitive.
		string strSprite = string.Empty;
		switch (iColorNo)
		{
		case 0:
			strSprite = string.Empty;
			break;
		case 1:
			strSprite = "bg16_ZmBox_Black";
			break;
		case 2:
			strSprite = "bg16_ZmBox_Red";
			break;
		}
		return strSprite;
	}

	//  boxBg1Click :: ボックスをタップしたら行う処理
	private void boxBg1Click()
	{
		// When the box is closed, or once the key is held, a tap shows the open box image. A tap
		// on the already-open box while the key is not held opens the Item9 pickup zoom. The open
		// state lasts only until the next zoom change.
		if(bBoxOpenFlg && !gameManagerObj.item9GetFlg){
			//開いた時は獲得処理を行う
			zoomArr = new string[] {""+1,"Item9"};
			zoomStartClick(zoomArr);
		}else{
			//開閉処理
			AudioMng.instance.playSE("asBoxOpenSE");
			bBoxOpenFlg = true;
			newItemAtlas = (UIAtlas)goCarBoxPrefab.GetComponent(typeof(UIAtlas));
			gameManagerObj.uisZmItem7Img.atlas = newItemAtlas;
			gameManagerObj.uisZmItem7Img.spriteName = "item_BoxOpen";
		}
	}

	//  carClick :: カーに対して行う処理
	private void carClick(string actType)
	{
		// The car zoom cycles through states by rewriting strArgument on its own button: Ura shows
		// the back, then Open, Close and Front follow, and Front leads back to Ura. Only Ura does
		// anything before bCarBackFlg is set.
		if(actType == "Ura"){
			newItemAtlas = (UIAtlas)goCarBackPrefab.GetComponent(typeof(UIAtlas));
			gameManagerObj.uisZmItem8Img.atlas = newItemAtlas;
			gameManagerObj.uisZmItem8Img.spriteName = "item_CarBack";
			gameManagerObj.gbmZmItem8.strArgument = "Open";
			bCarBackFlg = true;
			AudioMng.instance.playSE("asButtonSE");
		}else if(bCarBackFlg){
			//電池付け
			if(!bCarBatterySetFlg && gameManagerObj.bItem6ChoiceFlg && bCarOpenFlg){
				// Fitting the battery is checked before the state cycle, so while the back is open
				// and Item6 is chosen, a tap inserts the battery instead of closing the cover. The
				// battery leaves the inventory, and its icon and zoom object are released.
				AudioMng.instance.playSE("asItemGetSE");
				bCarBatterySetFlg = true;
				goCarBattery = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
					"Prefabs/GameSecne/Item/CarBattery",gameManagerObj.goPanelZoom.transform);
				gameManagerObj.item6GetFlg = false;
				gameManagerObj.costItemIcon(gameManagerObj.item6IconObj,gameManagerObj.item6IconGbm);
				gameManagerObj.bItem6ChoiceFlg = false;
				Destroy(gameManagerObj.item6IconObj);
				gameManagerObj.item6IconObj = null;
				Destroy(gameManagerObj.goZmItem6);
				gameManagerObj.goZmItem6 = null;
			}
			else if(actType == "Open"){
				newItemAtlas = (UIAtlas)goCarBackOpenPrefab.GetComponent(typeof(UIAtlas));
				gameManagerObj.uisZmItem8Img.atlas = newItemAtlas;
				gameManagerObj.uisZmItem8Img.spriteName = "item_CarBackOpen";
				gameManagerObj.gbmZmItem8.strArgument = "Close";
				bCarOpenFlg = true;
				// Reopening the cover shows the fitted battery again; Close and Front remove its
				// prop.
				if(bCarBatterySetFlg && !goCarBattery){
					goCarBattery = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
						"Prefabs/GameSecne/Item/CarBattery",gameManagerObj.goPanelZoom.transform);
				}
			}else if(actType == "Close"){
				newItemAtlas = (UIAtlas)goCarBackPrefab.GetComponent(typeof(UIAtlas));
				gameManagerObj.uisZmItem8Img.atlas = newItemAtlas;
				gameManagerObj.uisZmItem8Img.spriteName = "item_CarBack";
				gameManagerObj.gbmZmItem8.strArgument = "Front";
				bCarOpenFlg = false;
				if(goCarBattery){
					Destroy(goCarBattery);
					goCarBattery = null;
				}
			}else if(actType == "Front"){
				newItemAtlas = (UIAtlas)goCarPrefab.GetComponent(typeof(UIAtlas));
				gameManagerObj.uisZmItem8Img.atlas = newItemAtlas;
				gameManagerObj.uisZmItem8Img.spriteName = "item_Car";
				gameManagerObj.gbmZmItem8.strArgument = "Ura";
				bCarOpenFlg = false;
				if(goCarBattery){
					Destroy(goCarBattery);
					goCarBattery = null;
				}
			}
		}
	}

	//  flashlightClick :: フラシュライトに対して行う処理
	private void flashlightClick(string actType)
	{
		// Ignored while the tail view is shown. On lights the lamp only when a battery is fitted,
		// but it always switches the button to Off, so the next tap runs the Off branch, which
		// turns the light off and restores the unlit sprites.
		if(bLumpBackFlg)
			return;
		if(actType == "On"){
			if(bBatterySetFlg){
				AudioMng.instance.playSE("asSafeButtonSE");
				bLumpRightFlg = true;
				newItemAtlas = (UIAtlas)goLumpOnPrefab.GetComponent(typeof(UIAtlas));
				gameManagerObj.uisZmItem5Img.atlas = newItemAtlas;
				gameManagerObj.uisZmItem5Img.spriteName = "item_LampOn";
				gameManagerObj.uisItem5Icon.spriteName = "Iconitem_LampOn";
				gameManagerObj.GCtalkingframemanager.StartTalkingSolo(50,"Item");
			}
			gameManagerObj.gbmZmItem5.strArgument = "Off";
		}else{
			bLumpRightFlg = false;
			newItemAtlas = (UIAtlas)goLumpOffPrefab.GetComponent(typeof(UIAtlas));
			gameManagerObj.uisZmItem5Img.atlas = newItemAtlas;
			gameManagerObj.uisZmItem5Img.spriteName = "item_LampOff";
			gameManagerObj.uisItem5Icon.spriteName = "Iconitem_LampOff";
			gameManagerObj.gbmZmItem5.strArgument = "On";
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(49,"Item");
		}
		// After either branch, the dialogue footer is pointed at zoomEndClick for the Item5 zoom
		// with number 1.
		gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";
		gameManagerObj.gbmSerifFotter.strArgument = "Item5";
		gameManagerObj.gbmSerifFotter.intArgument = 1;
	}


	//  flashlightTailClick :: フラシュライトの後ろだけをみた時に行う処理
	private void flashlightTailClick(string actType)
	{
		// The first tap replaces the flashlight zoom with the tail view and refreshes the cached
		// button and sprite. After that the button argument decides: On opens the cover and shows
		// a fitted battery, Off closes it. An Off tap (cover open) while Item6 is chosen inserts
		// the battery instead of closing.
		if(!bLumpBackFlg){
			Destroy(gameManagerObj.goZmItem5);
			gameManagerObj.goZmItem5 = null;
			gameManagerObj.goZmItem5 = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
				"Prefabs/GameSecne/Item/ZmFlashlightBack",gameManagerObj.goPanelZoom.transform);
			gameManagerObj.gbmZmItem5 = (GameButtonManager)gameManagerObj.goZmItem5.GetComponent(typeof(GameButtonManager));
			gameManagerObj.uisZmItem5Img = (UISprite)gameManagerObj.goZmItem5.GetComponent(typeof(UISprite));
			AudioMng.instance.playSE("asItemGetSE");
			bLumpBackFlg = true;
		}else if(gameManagerObj.bItem6ChoiceFlg && actType == "Off"){
			goBattery = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
				"Prefabs/GameSecne/Item/Battery",gameManagerObj.goPanelZoom.transform);
			bBatterySetFlg = true;
			// The battery leaves the inventory; clearing item6GetFlg also removes it from
			// itemCount.
			gameManagerObj.item6GetFlg = false;
			gameManagerObj.costItemIcon(gameManagerObj.item6IconObj,gameManagerObj.item6IconGbm);
			gameManagerObj.bItem6ChoiceFlg = false;
			Destroy(gameManagerObj.item6IconObj);
			gameManagerObj.item6IconObj = null;
			Destroy(gameManagerObj.goZmItem6);
			gameManagerObj.goZmItem6 = null;
		}else if(actType == "On"){
			newItemAtlas = (UIAtlas)goLumpBackOpenPrefab.GetComponent(typeof(UIAtlas));
			gameManagerObj.uisZmItem5Img.atlas = newItemAtlas;
			gameManagerObj.uisZmItem5Img.spriteName = "item_LampBackOpen";
			gameManagerObj.gbmZmItem5.strArgument = "Off";
			AudioMng.instance.playSE("asScrewSE");
			if(bBatterySetFlg){
				goBattery = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
					"Prefabs/GameSecne/Item/Battery",gameManagerObj.goPanelZoom.transform);
			}
		}else{
			newItemAtlas = (UIAtlas)goLumpBackClosePrefab.GetComponent(typeof(UIAtlas));
			gameManagerObj.uisZmItem5Img.atlas = newItemAtlas;
			gameManagerObj.uisZmItem5Img.spriteName = "item_LampBackClose";
			gameManagerObj.gbmZmItem5.strArgument = "On";
			if(goBattery){
				Destroy(goBattery);
				goBattery = null;
			}
		}
		
	}

	//  bagClick :: バッグに対して行う処理
	private void bagClick(string actType)
	{
		// Opening switches the bag to the open atlas and shows the red star until Item4 is taken;
		// the !goStarRed check stops a second star from being spawned. Closing removes the star
		// prop. The button argument alternates between Open and Close.
		if(actType == "Open"){
			AudioMng.instance.playSE("asClothSE");
			newItemAtlas = (UIAtlas)goBagOpenPrefab.GetComponent(typeof(UIAtlas));
			gameManagerObj.uisZmItem1Img.atlas = newItemAtlas;
			gameManagerObj.uisZmItem1Img.spriteName = "item_BagOpen";
			gameManagerObj.gbmZmItem1.strArgument = "Close";
			if(!gameManagerObj.item4GetFlg && !goStarRed){
				goStarRed = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
					"Prefabs/GameSecne/Item/StarRed",gameManagerObj.goPanelZoom.transform);
			}
		}else{
			AudioMng.instance.playSE("asClothSE");
			if(goStarRed){ 
				Destroy(goStarRed);
				goStarRed = null;
			}
			newItemAtlas = (UIAtlas)goBagClosePrefab.GetComponent(typeof(UIAtlas));
			gameManagerObj.uisZmItem1Img.atlas = newItemAtlas;
			gameManagerObj.uisZmItem1Img.spriteName = "item_Bag";
			gameManagerObj.gbmZmItem1.strArgument = "Open";
		}
	}


	//  moveSofa :: ソファをどがすアクション処理
	public IEnumerator moveSofa()
	{
		// Locks input and switches the header buttons to their off sprites, fades a white overlay
		// in over one second, changes to view 18 behind it, fades out, and after a further 1.5
		// seconds starts conversation 5 and unlocks. The whole sequence takes about 4 seconds.
		gameManagerObj.bMoveOKFlg = false;
		gameManagerObj.uisHeaderHomeButton.spriteName = "common_header_homeOff";
		gameManagerObj.uisHeaderHelpButton.spriteName = "common_header_helpOff";
		gameManagerObj.uisHeaderHintButton.spriteName = "common_header_hintOff";
		float fWaitTime = 1f;
		yield return new WaitForSeconds(0.5f);
		gameManagerObj.goWhite = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
			"Prefabs/White",gameManagerObj.goUIPanel.transform);
		TweenAlpha.Begin(gameManagerObj.goWhite,fWaitTime,1f);
		yield return new WaitForSeconds(fWaitTime);
		// bMoveOKFlg is set true only for the footerViewChangeClick call, whose guard would
		// otherwise return, and is set false again for the rest of the fade.
		gameManagerObj.bMoveOKFlg = true;
		footerViewChangeClick(18);
		gameManagerObj.bMoveOKFlg = false;
		TweenAlpha.Begin(gameManagerObj.goWhite,fWaitTime,0f);
		yield return new WaitForSeconds(fWaitTime);
		yield return new WaitForSeconds(1.5f);
		Destroy(gameManagerObj.goWhite);
		gameManagerObj.goWhite = null;
		gameManagerObj.GCtalkingframemanager.StartTalking(5);
		gameManagerObj.bMoveOKFlg = true;
	}


	//  bedClick :: はすをめくる事が出来るか否か出来なければカテゴリをセットする達
	private void bedClick(string actType)
	{
		if(!gameManagerObj.bMoveOKFlg)
			return;
		gameManagerObj.baseBedClick(actType);
	}

	//  underBedClick :: ベッドの下に対して行う処理
	private void underBedClick()
	{
		//凹みの所にカーを近づけた時出すカーがある時だけ処理
		if(!gameManagerObj.bMoveOKFlg)
			return;
		// Checked in this order. With the car's back shown and the car chosen, carSet starts. With
		// the lit flashlight chosen, the area lights up and shows the box, or after the box run
		// the gallery card. With the unlit flashlight chosen, only a line is spoken. Anything else
		// goes to the manager.
		if(bCarBackFlg && gameManagerObj.bItem8ChoiceFlg){
			StartCoroutine("carSet");
		}else if(gameManagerObj.bItem5ChoiceFlg && bLumpRightFlg){
			AudioMng.instance.playSE("asSafeButtonSE");
			newItemAtlas = (UIAtlas)goUnderBedLightPrefab.GetComponent(typeof(UIAtlas));
			gameManagerObj.uisZmBedUnder.atlas = newItemAtlas;
			gameManagerObj.uisZmBedUnder.spriteName = "bg1_ZmBedUnderRight";
			// Both revealed props are stored in goItemBoxUnderBed, so the BedUnder zoom, itemGet
			// and zoomEndClick clean up either one.
			if(!gameManagerObj.item7GetFlg && !goItemBoxUnderBed){
				goItemBoxUnderBed = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
					"Prefabs/GameSecne/View1/ItemBoxUnderBed",gameManagerObj.goPanelZoom.transform); 
				gameManagerObj.GCtalkingframemanager.StartTalkingSolo(2,"Common");
			}else if(bCarGetBoxFlg && !goItemBoxUnderBed && !bCarGetGalleryxFlg && PlayerPrefs.GetInt("iGalleryNo09") == 0){
				goItemBoxUnderBed = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
					"Prefabs/GameSecne/View1/GalleryUnderBed",gameManagerObj.goPanelZoom.transform); 
				gameManagerObj.GCtalkingframemanager.StartTalkingSolo(2,"Common");
			}
		}else if(gameManagerObj.bItem5ChoiceFlg && !bLumpRightFlg){
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(1,"Common");
		}else{
			gameManagerObj.baseUnderBedClick();
		}
	}


	//  carSet :: 2度あしげりを使う時のカクカク移動
	IEnumerator carSet()
	{
		// Two one-shot runs share the frame timing: 1+1+1+2+1+1 = 7 seconds with input locked. The
		// first run needs the car's battery and ends with the box beside the car. The second needs
		// the box already brought out, iGalleryNo09 at 0 and no earlier gallery run, and ends with
		// the card. In both runs the car leaves the inventory.
		float fWaitTime = 1f;
		if(!bCarGetBoxFlg && bCarBatterySetFlg ){
			gameManagerObj.bMoveOKFlg = false;
			gameManagerObj.costItemIcon(gameManagerObj.item8IconObj,gameManagerObj.item8IconGbm);
			Destroy(gameManagerObj.item8IconObj);
			gameManagerObj.item8IconObj = null;
			Destroy(gameManagerObj.goZmItem8);
			gameManagerObj.goZmItem8 = null;
			gameManagerObj.bItem8ChoiceFlg = false;
			AudioMng.instance.playSE("asItemGetSE");
			// SetCar is spawned only when the BedUnder zoom has not already created one; a newly
			// spawned one has its button disabled for the run.
			if(!goSetCar){
				goSetCar = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
					"Prefabs/GameSecne/View1/SetCar",gameManagerObj.goPanelZoom.transform); 
				uisSetCar = (UISprite)goSetCar.GetComponent(typeof(UISprite));
				gbmSetCar = (GameButtonManager)goSetCar.GetComponent(typeof(GameButtonManager));
				gbmSetCar.enabled = false;
			}
			// Clearing item8GetFlg makes itemCount stop counting the car.
			gameManagerObj.item8GetFlg = false;
			//例:5種類位の画像を用意しアニメーションカクカクさせます
			uisSetCar.spriteName = "bg1_ZmBedUnder_Car1";
			yield return new WaitForSeconds(fWaitTime);
			//サウンドはここをエンジンをかける音のサウンドを設定
			AudioMng.instance.playCar();
			uisSetCar.spriteName = "bg1_ZmBedUnder_Car2";
			yield return new WaitForSeconds(fWaitTime);
			uisSetCar.spriteName = "bg1_ZmBedUnder_Car3";
			yield return new WaitForSeconds(fWaitTime);
			// The sprite is hidden for two seconds between the third and fourth frames.
			uisSetCar.enabled = false;
			yield return new WaitForSeconds(fWaitTime * 2);
			uisSetCar.spriteName = "bg1_ZmBedUnder_Car4";
			uisSetCar.enabled = true;
			yield return new WaitForSeconds(fWaitTime);
			uisSetCar.spriteName = "bg1_ZmBedUnder_Car5";
			yield return new WaitForSeconds(fWaitTime);
			uisSetCar.spriteName = "bg1_ZmBedUnder_Car6";
			//サウンド時やエンジンをかける音をとめる
			AudioMng.instance.stopCar();
			// CarBox appears and bCarGetBoxFlg is set only at the very end, so the Item7 zoom and
			// pickup stay refused until the animation finishes.
			goCarBox = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
				"Prefabs/GameSecne/View1/CarBox",gameManagerObj.goPanelZoom.transform); 
			gameManagerObj.bMoveOKFlg = true;
			bCarGetBoxFlg = true;
		}else if(bCarGetBoxFlg && PlayerPrefs.GetInt("iGalleryNo09") == 0 && !bCarGetGalleryxFlg){
			gameManagerObj.bMoveOKFlg = false;
			gameManagerObj.item8GetFlg = false;
			AudioMng.instance.playCar();
			gameManagerObj.costItemIcon(gameManagerObj.item8IconObj,gameManagerObj.item8IconGbm);
			Destroy(gameManagerObj.item8IconObj);
			gameManagerObj.item8IconObj = null;
			Destroy(gameManagerObj.goZmItem8);
			gameManagerObj.goZmItem8 = null;
			gameManagerObj.bItem8ChoiceFlg = false;
			if(!goSetCar){
				goSetCar = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
					"Prefabs/GameSecne/View1/SetCar",gameManagerObj.goPanelZoom.transform); 
				uisSetCar = (UISprite)goSetCar.GetComponent(typeof(UISprite));
				gbmSetCar = (GameButtonManager)goSetCar.GetComponent(typeof(GameButtonManager));
				gbmSetCar.enabled = false;
			}
			//例:5種類位の画像を用意しアニメーションカクカクさせます
			uisSetCar.spriteName = "bg1_ZmBedUnder_Car1";
			yield return new WaitForSeconds(fWaitTime);
			uisSetCar.spriteName = "bg1_ZmBedUnder_Car2";
			yield return new WaitForSeconds(fWaitTime);
			uisSetCar.spriteName = "bg1_ZmBedUnder_Car3";
			yield return new WaitForSeconds(fWaitTime);
			uisSetCar.enabled = false;
			yield return new WaitForSeconds(fWaitTime * 2);
			// The gallery run uses frames 7 and 8 for the return instead of 4 and 5, and spawns
			// Gallery9 in the UI panel.
			uisSetCar.spriteName = "bg1_ZmBedUnder_Car7";
			uisSetCar.enabled = true;
			yield return new WaitForSeconds(fWaitTime);
			uisSetCar.spriteName = "bg1_ZmBedUnder_Car8";
			yield return new WaitForSeconds(fWaitTime);
			uisSetCar.spriteName = "bg1_ZmBedUnder_Car6";
			//サウンド時やエンジンをかける音をとめる
			gameManagerObj.goGalleryZmItem = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
				"Prefabs/GameSecne/GalleryObj/Gallery9",gameManagerObj.goUIPanel.transform); 
			AudioMng.instance.stopCar();
			gameManagerObj.bMoveOKFlg = true;
			// Marks the gallery run as done. The BedUnder zoom then shows the card while
			// iGalleryNo09 still reads 0.
			bCarGetGalleryxFlg = true;
		}
	}


	//  deskClick :: 机をタップしたら行う処理
	private void deskClick()
	{
		gameManagerObj.baseDeskClick();
	}

	//  deskLockClick :: 机のカバーをタップしたら行う処理
	private void deskLockClick()
	{
	}

	//  luluPicClick :: ルル母の絵をタップしたら行う処理
	private void luluPicClick(string actType)
	{
		gameManagerObj.baseLuluPicClick(actType);
	}

	//  loloPicClick :: ロロ母の絵をタップしたら行う処理
	private void loloPicClick()
	{
		gameManagerObj.baseLoloPicClick();
	}

	//  boxClick :: 箱をタップしたら行う処理
	private void boxClick(string actType)
	{
		gameManagerObj.baseBoxClick(actType);
	}
	//  windowClick :: 窓をタップしたら行う処理
	private void windowClick()
	{
		gameManagerObj.baseWindowClick();
	}

	//  floorClick :: 床をタップしたら行う処理
	private void floorClick()
	{
		gameManagerObj.baseFloorClick();
	}

	//  greenObjClick :: 緑のオブジェクトをタップしたら行う処理
	public void greenObjClick()
	{
		gameManagerObj.baseGreenObjClick();
	}

	//  pictureBg3Click :: 絵画をタップしたら行う処理
	private void pictureBg3Click()
	{
		gameManagerObj.basePictureBg3Click();
	}

	//  redRockBg3Click :: 赤い石をタップしたら行う処理
	private void redRockBg3Click()
	{
		// Only plays a sound.
		AudioMng.instance.playSE("asMetalSE");
	}

	//  blueRockBg3Click :: 青い石をタップしたら行う処理
	private void blueRockBg3Click()
	{
		gameManagerObj.baseBlueRockBg3Click();
	}

	//  orgoruClick :: オルゴールをタップしたら行う処理
	private void orgoruClick()
	{
	}

	//  shelfClick :: 棚をタップしたら行う処理
	public void shelfClick()
	{
		gameManagerObj.baseShelfClick();
	}


	//  shelfLockClick :: 棚にカギをかけたときに行う処理
	public void shelfLockClick()
	{
		gameManagerObj.baseShelfLockClick();
	}	

	//  shelfUpperCoverClick :: 棚のふた（上）タップしたら行う処理
	public void shelfUpperCoverClick(string actType)
	{
		gameManagerObj.baseShelfUpperCoverClick(actType);
	}	

	//  shelfUnderCoverClick :: 棚のふた（下）タップしたら行う処理
	public void shelfUnderCoverClick(string actType)
	{
		gameManagerObj.baseShelfUnderCoverClick(actType);
	}	

	//  wallClick :: 壁タップしたら行う処理
	public void wallClick()
	{
		gameManagerObj.baseWallClick();
	}	

	//  watchClick :: 時計タップしたら行う処理
	public void watchClick()
	{
		gameManagerObj.baseWatchClick();
	}	

	//  flowerbedClick :: 庭の花壇タップしたら行う処理
	public void flowerbedClick()
	{
	}	

	//  holeClick :: 庭の凹みタップしたら行う処理
	public void holeClick()
	{
	}

	//  poleClick :: 庭の手すりタップしたら行う処理
	private void poleClick()
	{
		gameManagerObj.GCtalkingframemanager.StartTalkingSolo(50,"Common");
	}	

	//  livingDoorClick :: リビングのドアをタップしたら行う処理
	public void livingDoorClick()
	{
		// doorMove goes through footerViewChangeClick, so door taps obey the same bMoveOKFlg
		// guard.
		doorMove(17);
	}

	//  kumadeClick :: くまでをタップしたら行う処理
	public void kumadeClick()
	{
		// Opens the Item2 zoom directly.
		zoomArr = new string[] {""+1,"Item2"};
		zoomStartClick(zoomArr);		
	}

	//  buleBoxClick :: 青い箱タップしたら行う処理
	public void buleBoxClick(string actType)
	{
		gameManagerObj.baseBuleBoxClick(actType);
	}	

	//  bathDoorClick :: 風呂ドアタップしたら行う処理
	public void bathDoorClick()
	{
		// Moves to view 16 when the bath room flag is set; Awake sets it true, so in this stage
		// the move happens at once.
		if(gameManagerObj.bBathRoomReleaseFlg){
			doorMove(16);
		}else{
			gameManagerObj.baseBathDoorClick();
		}
	}		

	//  washStandClick :: 洗面台タップしたら行う処理
	public void washStandClick()
	{
		gameManagerObj.baseWashStandClick();
	}		

	//  wallPaintClick :: 絵の具タップしたら行う処理
	public void wallPaintClick()
	{
		gameManagerObj.baseWallPaintClick();
	}		

	//  planterClick :: 塀際の花壇タップしたら行う処理
	public void planterClick()
	{
		gameManagerObj.basePlanterClick();
	}	

	//  otherPlanterClick :: 庭の花壇タップしたら行う処理
	public void otherPlanterClick()
	{
		gameManagerObj.baseOhterPlanterClick();
	}		

	//  jyoroClick :: 道具入れタップしたら行う処理
	public void jyoroClick()
	{
		zoomArr = new string[] {""+1,"Item5"};
		zoomStartClick(zoomArr);		
	}		

	//  postClick :: ポストタップしたら行う処理
	public void postClick(string actType)
	{
		gameManagerObj.basePostClick(actType);	
	}

	//  roomDoorClick :: 部屋のドアタップしたら行う処理
	public void roomDoorClick()
	{
		doorMove(10);
	}	

	//  washerClick :: 洗濯機のレバーに対して行う処理
	public void washerClick(string actType)
	{
		gameManagerObj.baseWasherClick(actType);	
	}

	//  washerHandleClick :: 洗濯機のハンドルに対して行う処理
	public void washerHandleClick(int iHandleNo)
	{
	}

	//  groundBg9Click :: 庭の穴タップしたら行う処理
	public void groundBg9Click()
	{
	}	

	//  refrigeratorClick :: 冷蔵庫タップしたら行う処理
	public void refrigeratorClick(string actType)
	{
		gameManagerObj.baseRefrigeratorClick(actType);
	}	

	//  shelfBg12LockClick :: 棚にカギをかけたときに行う処理
	private void shelfBg12LockClick()
	{
		gameManagerObj.baseShelfBg12LockClick();
	}

	//  shelfBg12UpperClick :: 棚のふたに対して行う処理
	private void shelfBg12UpperClick(string actType)
	{
		gameManagerObj.baseShelfBg12UpperClick(actType);
	}

	//  ovenClick :: オーブンタップしたら行う処理
	private void ovenClick(string actType)
	{
		gameManagerObj.baseOvenClick(actType);
	}

	//  shelfBg12UnderClick :: 棚の下段ふたに対して行う処理
	public void shelfBg12UnderClick(string actType)
	{
		gameManagerObj.baseShelfBg12UnderClick(actType);
	}

	//  toasterClick :: トースターのレバーに対して行う処理
	public void toasterClick()
	{
	}

	//  bathRoomDoorClick :: 風呂場ドアタップしたら行う処理
	public void bathRoomDoorClick()
	{
		// Same pattern as bathDoorClick, leading to view 15.
		if(gameManagerObj.bBathRoomReleaseFlg){
			doorMove(15);
		}else{
			gameManagerObj.baseBathRoomDoorClick();
		}
	}

	//  livingDoorBg14Click :: リビングドアタップしたら行う処理
	public void livingDoorBg14Click()
	{
		doorMove(19);
	}	

	//  bathWaterClick :: 風呂場の水に対して行う処理
	public void bathWaterClick()
	{
		AudioMng.instance.playSE("asPityanSE");
		gameManagerObj.GCtalkingframemanager.StartTalkingSolo(88,"Common");
	}	
	//  boxBg15Click :: 風呂場コンテナをタップしたら行う処理
	public void boxBg15Click()
	{
		gameManagerObj.baseBoxBg15Click();
	}	

	//  bathtubClick :: 風呂おけをカタップしたら行う処理
	public void bathtubClick()
	{
	}	

	//  boxBg15CoverClick :: 風呂場コンテナの蓋タップしたら行う処理
	public void boxBg15CoverClick(string actType)
	{
		gameManagerObj.baseBoxBg15CoverClick(actType);
	}	

	//  faucetClick :: 蛇口タップしたら行う処理
	private void faucetClick()
	{
		// Toggles the faucet. Turning it on spawns the water prefab and starts the water loop;
		// turning it off destroys the prefab and stops the loop. Both play the handle sound first.
		if(bBathWaterFlg){
			AudioMng.instance.playSE("asHandleSE");
			Destroy(goZmBathFaucetWater);
			goZmBathFaucetWater = null;
			bBathWaterFlg = false;
			AudioMng.instance.stopWater();
		}else{
			AudioMng.instance.playSE("asHandleSE");
			goZmBathFaucetWater = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
				"Prefabs/GameSecne/View15/ZmBathFaucetWater",gameManagerObj.goPanelZoom.transform);
			bBathWaterFlg = true;
			AudioMng.instance.playWater();
		}
	}	
	//  gardenDoorClick :: 庭ドアタップしたら行う処理
	public void gardenDoorClick()
	{
		// While the flag is false, a tap runs the manager's handler and sets the flag, so the next
		// tap moves to view 7. Awake sets the flag true, so here the door moves at once.
		if(gameManagerObj.bGardenDoorReleaseFlg){
			doorMove(7);
		}else{
			gameManagerObj.baseGardenDoorClick();
			gameManagerObj.bGardenDoorReleaseFlg = true;
		}
	}	

	//  lumpClick :: ランプをクリックしたら行う処理
	private void lumpClick()
	{
		//ランタンを揺らす ギミック
		float fShakeRange = 0.006f;
		// Each tap shakes the lamp by 0.006 along x for 0.5 seconds and adds to the count. For
		// example, taps 1 to 3 only shake, and the fourth drops the blue star if it never dropped
		// before. Once Item3 is held, a ninth or later tap drops gallery card 5, once per visit,
		// while iGalleryNo05 reads 0. Leaving the view resets the count.
		float fShakeTime = 0.5f;
		AudioMng.instance.playSE("asFrameSE");
		iTween.ShakePosition(goLump,iTween.Hash(
			"x",fShakeRange,
			"time",fShakeTime));
		iLumpTapNum++;
		if(iLumpTapNum >= 4 && !goStarBlue && !bBlueStarDropFlg){
			//アイテム3　獲得
			AudioMng.instance.playSE("asItemGetSE");
			bBlueStarDropFlg = true;
			// The falling star is placed at (21.65, 140) with depth 4. When the player returns to
			// view 17, it is respawned through StarBlueDrop at (21, 0).
			goStarBlue = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
				"Prefabs/GameSecne/Item/StarBlue",gameManagerObj.goUIPanel.transform
				,new Vector3(1f,1f,1f),new Vector3(21.65f,140f,0f));
			UISprite uisStarBlue = (UISprite)goStarBlue.GetComponent(typeof(UISprite));
			uisStarBlue.depth = 4 ;
		}else if(iLumpTapNum >= 9 && bBlueStarDropFlg &&  PlayerPrefs.GetInt("iGalleryNo05") == 0 && !bGalleryCardDropFlg && gameManagerObj.item3GetFlg){
			bGalleryCardDropFlg = true;
			gameManagerObj.goGalleryZmItem = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
				"Prefabs/GameSecne/GalleryObj/Gallery5",gameManagerObj.goUIPanel.transform
				,new Vector3(1f,1f,1f),new Vector3(0f,159f,0f));		
		}
	}

	//  firePlaceBoxClick :: ロロ族の箱タップしたら行う処理
	private void firePlaceBoxClick(string actType)
	{
		// The manager handles the box first. Opening shows the car only after the color lock is
		// released and before Item8 is taken. Closing removes the car and, once the lock is
		// released, keeps the green object active.
		gameManagerObj.baseFirePlaceBoxClick(actType);
		//開いた時に鍵
		//開いた時にアクションして解除した場合は開けない時用のカーの画像が出てくる。
		if(actType == "Open"){
			AudioMng.instance.playSE("asBoxOpenSE");
			if(!gameManagerObj.item8GetFlg  && gameManagerObj.bFireplaceBoxReleaseFlg){
				goCar = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View17/Car",gameManagerObj.goPanelZoom.transform);
			}
		}else{
			AudioMng.instance.playSE("asBoxOpenSE");
			Destroy (goCar);
			goCar = null;
			if(gameManagerObj.bFireplaceBoxReleaseFlg){
				gameManagerObj.goZmFireplaceBoxGreen.SetActive(true);
			}
		}
	}	

	//  gardenDoorBg17Click :: 庭への部屋成ドアタップしたら行う処理
	public void gardenDoorBg17Click()
	{
		// Guarded version of the gardenDoorClick pattern. While the flag is false, a tap runs the
		// manager handler, plays the unlock sound and sets the flag; the next tap moves to view 6.
		if(!gameManagerObj.bMoveOKFlg)
			return;			
		if(gameManagerObj.bGardenDoorBg17ReleaseFlg){
			doorMove(6);
		}else{
			gameManagerObj.baseGardenDoorBg17Click();
			AudioMng.instance.playSE("asDoorKeyOpentSE");
			gameManagerObj.bGardenDoorBg17ReleaseFlg = true;
		}
	}	

	//  cusionClick :: クッションタップしたら行う処理
	public void cusionClick(string actType)
	{
		// The cushion toggles through its own button argument, Up and Down. Lifting it shows the
		// flashlight until Item5 is taken, and gallery card 20 while iGalleryNo20 reads 0;
		// lowering it removes both.
		if(actType == "Up"){
			AudioMng.instance.playSE("asClothSE");
			gameManagerObj.uisZmCusion.spriteName = "bg17_ZmSofaa_CushionUp";
			gameManagerObj.gbmZmCusion.strArgument = "Down";
			if(!gameManagerObj.item5GetFlg && !goLumpOnSofa){
				goLumpOnSofa = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
					"Prefabs/GameSecne/View18/LumpOnSofa",gameManagerObj.goPanelZoom.transform);
			}
			if(PlayerPrefs.GetInt("iGalleryNo20") == 0){
				gameManagerObj.goGalleryZmItem = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
					"Prefabs/GameSecne/GalleryObj/Gallery20",gameManagerObj.goUIPanel.transform);
			}
		}else{
			AudioMng.instance.playSE("asClothSE");
			gameManagerObj.uisZmCusion.spriteName = "bg17_ZmSofaa_Cushion";
			gameManagerObj.gbmZmCusion.strArgument = "Up";
			if(gameManagerObj.goGalleryZmItem){
				Destroy(gameManagerObj.goGalleryZmItem);
				gameManagerObj.goGalleryZmItem = null;
			}
			if(goLumpOnSofa){
				Destroy (goLumpOnSofa);
				goLumpOnSofa = null;
			}
		}
	}	

	//  tresureBoxClick :: 宝箱をクリックしたら行うこと
	public void tresureBoxClick()
	{
		zoomArr = new string[] {""+1,"TresureBox"};
		zoomStartClick(zoomArr);		
	}		

	//  keyHoleClick :: 鍵穴タップしたら行う処理
	public void keyHoleClick()
	{
		// The key works only while Item9 is chosen; opneKey is started by name.
		if(gameManagerObj.bItem9ChoiceFlg){
			AudioMng.instance.playSE("asDoorKeyOpentSE");
			StartCoroutine("opneKey");
		}
	}

	//  opneKey :: 宝箱が開く処理
	public IEnumerator opneKey()
	{
		// A 0.2-second white flash at depth 3000 (fade in, then fade out). Input is unlocked
		// before zoomEndClick, whose guard would otherwise ignore the call, and after another 0.2
		// seconds conversation 23 starts.
		gameManagerObj.bMoveOKFlg = false;
		float fWaitTime = 0.2f;
		gameManagerObj.goWhite = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
			"Prefabs/White",gameManagerObj.goUIPanel.transform);
		UISprite uisWhite = (UISprite)gameManagerObj.goWhite.GetComponent(typeof(UISprite));
		uisWhite.depth = 3000;
		TweenAlpha.Begin(gameManagerObj.goWhite,fWaitTime,1f);
		yield return new WaitForSeconds(fWaitTime);
		TweenAlpha.Begin(gameManagerObj.goWhite,fWaitTime,0f);
		yield return new WaitForSeconds(fWaitTime);
		Destroy(gameManagerObj.goWhite);
		gameManagerObj.goWhite = null;
		gameManagerObj.bMoveOKFlg = true;
		zoomArr = new string[] {""+1,"TresureBox"};
		zoomEndClick(zoomArr);
		yield return new WaitForSeconds(fWaitTime);
		gameManagerObj.GCtalkingframemanager.StartTalking(23);
	}

	//  goEnding :: エンディング遷移
	public IEnumerator goEnding()
	{
		// After a half-second wait, fades to white over one second, sets bTrueEndFlg and loads
		// OpenningScene with Application.LoadLevel.
		gameManagerObj.bMoveOKFlg = false;
		float fWaitTime = 1f;
		yield return new WaitForSeconds(0.5f);
		gameManagerObj.goWhite = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
			"Prefabs/White",gameManagerObj.goUIPanel.transform);
		TweenAlpha.Begin(gameManagerObj.goWhite,fWaitTime,1f);
		yield return new WaitForSeconds(fWaitTime);
		GameinfoScript.bTrueEndFlg = true;
		Application.LoadLevel("OpenningScene");
		gameManagerObj.bMoveOKFlg = true;
		yield return new WaitForSeconds(fWaitTime);
		Destroy(gameManagerObj.goWhite);
		gameManagerObj.goWhite = null;
		//オブジェクト削除処理
		allObjDestroy();
	}

	//  zmTresureBoxClick :: 宝箱の中をタップしたら行う処理
	public IEnumerator zmTresureBoxClick()
	{
		//星を置く処理　順番「黄色⇒黄色view⇒青⇒青view⇒赤⇒赤view」
		if(!bYellowStarSetFlg && gameManagerObj.bItem2ChoiceFlg){
			AudioMng.instance.playSE("asDoorKeyOpentSE");
			bYellowStarSetFlg = true;
			goYellowStarOnBox = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
				"Prefabs/GameSecne/View18/YellowStarOnBox",gameManagerObj.goPanelZoom.transform);
			goYellowStarOnBoxView = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
				"Prefabs/GameSecne/View18/YellowStarOnBoxView",gameManagerObj.goUIPanel.transform);
			gameManagerObj.costItemIcon(gameManagerObj.item2IconObj,gameManagerObj.item2IconGbm);
			gameManagerObj.bItem2ChoiceFlg = false;
			Destroy(gameManagerObj.item2IconObj); 
			gameManagerObj.item2IconObj = null;
			Destroy(gameManagerObj.goZmItem2); 
			gameManagerObj.goZmItem2 = null;
		}else if(!bBlueStarSetFlg && gameManagerObj.bItem3ChoiceFlg){
			AudioMng.instance.playSE("asDoorKeyOpentSE");
			bBlueStarSetFlg = true;
			goBlueStarOnBox = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
				"Prefabs/GameSecne/View18/BlueStarOnBox",gameManagerObj.goPanelZoom.transform);
			goBlueStarOnBoxView = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
				"Prefabs/GameSecne/View18/BlueStarOnBoxView",gameManagerObj.goUIPanel.transform);
			gameManagerObj.costItemIcon(gameManagerObj.item3IconObj,gameManagerObj.item3IconGbm);
			gameManagerObj.bItem3ChoiceFlg = false;
			Destroy(gameManagerObj.item3IconObj);
			gameManagerObj.item3IconObj = null;
			Destroy(gameManagerObj.goZmItem3);
			gameManagerObj.goZmItem3 = null;
		}else if(!bRedStarSetFlg && gameManagerObj.bItem4ChoiceFlg){
			AudioMng.instance.playSE("asDoorKeyOpentSE");
			bRedStarSetFlg = true;
			goRedStarOnBox = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
				"Prefabs/GameSecne/View18/RedStarOnBox",gameManagerObj.goPanelZoom.transform);
			goRedStarOnBoxView = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
				"Prefabs/GameSecne/View18/RedStarOnBoxView",gameManagerObj.goUIPanel.transform);
			gameManagerObj.costItemIcon(gameManagerObj.item4IconObj,gameManagerObj.item4IconGbm);
			gameManagerObj.bItem4ChoiceFlg = false;
			Destroy(gameManagerObj.item4IconObj);
			gameManagerObj.item4IconObj = null;
			Destroy(gameManagerObj.goZmItem4);
			gameManagerObj.goZmItem4 = null;
		}else{
			AudioMng.instance.playSE("asWoodSE");
			if(bStarSetCompFlg){
				gameManagerObj.GCtalkingframemanager.StartTalkingSolo(104,"Common");
			}else{
				gameManagerObj.GCtalkingframemanager.StartTalkingSolo(103,"Common");
			}
		}
		//星を置きセリフ言おうここまで
		//三つ星を置いた時の処理
		if(bYellowStarSetFlg && bBlueStarSetFlg && bRedStarSetFlg && !bStarSetCompFlg){
			// Runs once, on the tap that places the third star. It locks input, adds the keyhole
			// and shine, hides the view 18 cover, fades the shine in over one second, then slides
			// the zoom cover to local y 160 linearly over one second. After 3 seconds in total it
			// unlocks, removes the shine, closes the zoom and starts conversation 18.
			gameManagerObj.bMoveOKFlg = false;
			bStarSetCompFlg = true;
			goKeyHoleOnBox = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
				"Prefabs/GameSecne/View18/KeyHoleOnBox",gameManagerObj.goPanelZoom.transform);
			goStarShine = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
				"Prefabs/GameSecne/View18/StarShine",gameManagerObj.goPanelZoom.transform); 
			goBoxCoverOnView = (gameManagerObj.goPanelView1.transform.FindChild("TresureBox/TresureBoxCover")).gameObject;
			goBoxCoverOnView.SetActive(false);
			AudioMng.instance.playSE("asItemGetSE");
			TweenAlpha.Begin(goStarShine,1f,1f);
			yield return new WaitForSeconds(1.5f);
			AudioMng.instance.playSE("asShineSE");
			iTween.MoveTo(gameManagerObj.goZmTresureBoxCover,iTween.Hash(
				"y",160,
				"easeType", "linear",
				"isLocal", true,
				"time",1f));
			yield return new WaitForSeconds(1.5f);
			// Unlocking comes before zoomEndClick because that method returns while bMoveOKFlg is
			// false.
			gameManagerObj.bMoveOKFlg = true;
			Destroy(goStarShine);
			goStarShine = null;
			zoomArr = new string[] {""+1,"TresureBox"};
			zoomEndClick(zoomArr);
			gameManagerObj.GCtalkingframemanager.StartTalking(18);
		}
	}

	//  carpetClick :: じゅうたんをタップしたら行う処理
	public void carpetClick()
	{
		AudioMng.instance.playSE("asButtonSE");
		gameManagerObj.GCtalkingframemanager.StartTalkingSolo(105,"Common");
	}	

	//  kitchenDoorClick :: キッチンドアタップしたら行う処理
	public void kitchenDoorClick()
	{
		doorMove(14);
	}	

	//  kitchenGardenDoorClick :: キッチンから庭へのドア
	public void kitchenGardenDoorClick()
	{
		doorMove(8);
	}

	//  wallPicClick :: 絵画のコマを順番にタップしたときに行う処理
	public IEnumerator wallPicClick(int iTapPos)
	{
		//解除した状態でパネルをタップさせない
		if(bWallPicCorrectFlg){
			// After the solution only tile 4 responds, toggling its frame between closed and open
			// with the box sound; the other tiles do nothing.
			if(iTapPos == 4){
				AudioMng.instance.playSE("asBoxOpenSE");
				if(bWallBg19UnderRightOpFlg){
					uisWallBg19UnderRight = (UISprite)goWallBg19UnderRight.GetComponent(typeof(UISprite));
					uisWallBg19UnderRight.spriteName = "bg18_ZmWall_Flame4";
					bWallBg19UnderRightOpFlg = false;
				}else{
					uisWallBg19UnderRight = (UISprite)goWallBg19UnderRight.GetComponent(typeof(UISprite));
					uisWallBg19UnderRight.spriteName = "bg18_ZmWall_Flame4Open";
					bWallBg19UnderRightOpFlg = true;
				}
			}
			yield break;
		}
		//絵を揺らす ギミック
		float fShakeRange = 0.006f;
		// While unsolved, each tile shakes by 0.006 along x for 0.5 seconds and appends its digit
		// to picTapStr.
		float fShakeTime = 0.5f;
		//タップした位置で文字列を足す
		switch (iTapPos)
		{
		case 1:
			AudioMng.instance.playSE("asFrameSE");
			iTween.ShakePosition(goWallBg19UpperLeft,iTween.Hash(
				"x",fShakeRange,
				"time",fShakeTime));
			picTapStr = picTapStr + "1";
			break;
		case 2:
			AudioMng.instance.playSE("asFrameSE");
			iTween.ShakePosition(goWallBg19UpperRight,iTween.Hash(
				"x",fShakeRange,
				"time",fShakeTime));
			picTapStr = picTapStr + "2";
			break;
		case 3:
			AudioMng.instance.playSE("asFrameSE");
			iTween.ShakePosition(goWallBg19UnderLeft,iTween.Hash(
				"x",fShakeRange,
				"time",fShakeTime));
			picTapStr = picTapStr + "3";
			break;
		case 4:
			AudioMng.instance.playSE("asFrameSE");
			iTween.ShakePosition(goWallBg19UnderRight,iTween.Hash(
				"x",fShakeRange,
				"time",fShakeTime));
			picTapStr = picTapStr + "4";
			break;
		}
		//文字列から解除判定をする
		if(picTapStr == correctStr && !bWallPicCorrectFlg){
			// On an exact match, input is locked for 1.5 seconds, then the frame opens, its open
			// state is recorded and the yellow star is spawned in the zoom.
			gameManagerObj.bMoveOKFlg = false;
			bWallPicCorrectFlg = true;
			yield return new WaitForSeconds(1.5f);
			uisWallBg19UnderRight = (UISprite)goWallBg19UnderRight.GetComponent(typeof(UISprite));
			uisWallBg19UnderRight.spriteName = "bg18_ZmWall_Flame4Open";
			bWallBg19UnderRightOpFlg = true;
			AudioMng.instance.playSE("asBoxOpenSE");
			goStarYellow = MyLibrary.MyMethod._ObjectInstanceStartRetrun(
				"Prefabs/GameSecne/Item/StarYellow",gameManagerObj.goPanelZoom.transform);
			gameManagerObj.bMoveOKFlg = true;
		}
	}

	//  allObjDestroy :: オブジェクト削除処理
	public void allObjDestroy()
	{
		// Destroys every prop this class tracks, including the view 18 star views and the box
		// cover found in goPanelView1. goEnding calls it after its final wait.
		if(goLump){
			Destroy(goLump);
			goLump = null;
		}
		if(goBag){
			Destroy(goBag);
			goBag = null;
		}
		if(goStarRed){
			Destroy(goStarRed);
			goStarRed = null;
		}
		if(goStarBlue){
			Destroy(goStarBlue);
			goStarBlue = null;
		}
		if(goStarYellow){
			Destroy(goStarYellow);
			goStarYellow = null;
		}
		if(goRedStarOnBox){
			Destroy(goRedStarOnBox);
			goRedStarOnBox = null;
		}
		if(goBlueStarOnBox){
			Destroy(goBlueStarOnBox);
			goBlueStarOnBox = null;
		}
		if(goYellowStarOnBox){
			Destroy(goYellowStarOnBox);
			goYellowStarOnBox = null;
		}
		if(goRedStarOnBoxView){
			Destroy(goRedStarOnBoxView);
			goRedStarOnBoxView = null;
		}
		if(goBlueStarOnBoxView){
			Destroy(goBlueStarOnBoxView);
			goBlueStarOnBoxView = null;
		}
		if(goYellowStarOnBoxView){
			Destroy(goYellowStarOnBoxView);
			goYellowStarOnBoxView = null;
		}
		if(goStarShine){
			Destroy(goStarShine);
			goStarShine = null;
		}
		if(goKeyHoleOnBox){
			Destroy(goKeyHoleOnBox);
			goKeyHoleOnBox = null;
		}
		if(goBoxCoverOnView){
			Destroy(goBoxCoverOnView);
			goBoxCoverOnView = null;
		}
		if(goLumpOnSofa){
			Destroy(goLumpOnSofa);
			goLumpOnSofa = null;
		}
		if(goBattery){
			Destroy(goBattery);
			goBattery = null;
		}
		if(goItemBoxUnderBed){
			Destroy(goItemBoxUnderBed);
			goItemBoxUnderBed = null;
		}
		if(goLumpOnSofa){
			Destroy(goLumpOnSofa);
			goLumpOnSofa = null;
		}
		if(goCar){
			Destroy(goCar);
			goCar = null;
		}
		if(goCarBattery){
			Destroy(goCarBattery);
			goCarBattery = null;
		}
		if(goKeyTresureBox){
			Destroy(goKeyTresureBox);
			goKeyTresureBox = null;
		}
	}

	//  itemCount :: アイテム数をカウント
	private int itemCount()
	{
		// Counts the items that occupy inventory slots, using pairs of flags so that an item stops
		// counting once it is used up. For example, holding the bag before taking the red star
		// gives 1; after taking the star, the bag drops out and the star counts until it is
		// placed, so the total is still 1. The box counts until the key is held.
		int iNowItemCount = 0;
		if(gameManagerObj.item1GetFlg && !gameManagerObj.item4GetFlg){
			iNowItemCount++;
		}
		if(gameManagerObj.item2GetFlg && !bYellowStarSetFlg){
			iNowItemCount++;
		}
		if(gameManagerObj.item3GetFlg && !bBlueStarSetFlg){
			iNowItemCount++;
		}
		if(gameManagerObj.item4GetFlg && !bRedStarSetFlg){
			iNowItemCount++;
		}
		if(gameManagerObj.item5GetFlg){
			iNowItemCount++;
		}
		if(gameManagerObj.item6GetFlg){
			iNowItemCount++;
		}
		if(gameManagerObj.item7GetFlg && !gameManagerObj.item9GetFlg){
			iNowItemCount++;
		}
		if(gameManagerObj.item8GetFlg){
			iNowItemCount++;
		}
		if(gameManagerObj.item9GetFlg){
			iNowItemCount++;
		}
		// itemGet compares this count with iItemGetMax before taking Item6 or Item8.
		return iNowItemCount;
	}
}
