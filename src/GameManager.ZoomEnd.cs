/*
 * Tears down and sets up the zoomed close-up views of GameManager. baseZoomEndClick undoes a
 * close-up in a fixed order: it resets the zoom, move and water state, puts the header and footer
 * sprites back, and releases any selected item slot. It then hides both zoom backdrops, destroys
 * the objects that belong to the given zoomType, unloads unused assets and restores the footer
 * through setFotterButton. callZmBg and callZmBgItem each show one of two lazily created backdrops
 * under goPanelZoom and hide the other. setFotterButtonForZoom stores zoomType and itemNo on the
 * cancel button for its click.
 */
using UnityEngine;
using MyLibrary;

/// <summary>
/// ゲームのマスター
/// </summary>
public partial class GameManager : MonoBehaviour {

	private void setObjectForLockPanel(){

	}


	/// <summary>
	/// 閉じるボタンのクリック判定
	/// </summary>
	public void baseZoomEndClick(string zoomType, int itemNo){
		// Everything from here up to the switch runs for every zoomType, including strings that
		// match no case below.
		AudioMng.instance.playSE("asCancelSE"); 

		bZoomFlg = false;

		// 左右ボタンが矢印に変わる
		uisFooterBtnLeftImg.spriteName = "common_Left";
		uisFooterBtnRightImg.spriteName = "common_Right";

		// 移動フラグのリセット
		bPlanterMoveFlg = false;

		// ホーム戻りの判定
		uisHeaderHomeButton.spriteName = "common_header_home";
		uisHeaderHelpButton.spriteName = "common_header_help";
		uisHeaderHintButton.spriteName = "common_header_hint";

		// 水のストップ
		if(bWaterFlg){
			// stopWater is called only while bWaterFlg is set, and the flag is cleared with it, so
			// a second close does not stop the water sound again.
			AudioMng.instance.stopWater();
			bWaterFlg = false;
		}

		// ギャラリーのゾーム表示物をDestroy
		if(goGalleryZmItem){
			// The field is nulled after Destroy because Unity destroys objects at the end of the
			// frame, and until then the field would still point at the dying object. The switch
			// below uses the same Destroy-then-null pairing.
			Destroy(goGalleryZmItem);
			goGalleryZmItem = null;
		}

		//なにかのゾームが表示されている状態で戻るを押した場合
		//選んでいたアイテム関連の選択状態を解除
		if(bItem1ChoiceFlg && goZmItem1){
			// Each of the nine slot blocks runs only when that slot is marked chosen and its
			// close-up object still exists. It calls baseItemChoiceOff with the shared choice
			// background and that slot's icon, clears the flag and hides the close-up, before any
			// Destroy in the switch.
			baseItemChoiceOff(goItemChoiceBg,item1IconGbm);
			bItem1ChoiceFlg = false;
			goZmItem1.gameObject.SetActive(false);
			//Zoom内に表示されている会話を非表示
			if(goSerif){
				// goSerif is shared by slots 1 to 6, so whichever of those blocks runs hides it.
				goSerif.SetActive(false);
			}
		}
		if(bItem2ChoiceFlg && goZmItem2){
			baseItemChoiceOff(goItemChoiceBg,item2IconGbm);
			bItem2ChoiceFlg = false;
			goZmItem2.gameObject.SetActive(false);
			//Zoom内に表示されている会話を非表示
			if(goSerif){
				goSerif.SetActive(false);
			}
		}
		if(bItem3ChoiceFlg && goZmItem3){
			baseItemChoiceOff(goItemChoiceBg,item3IconGbm);
			bItem3ChoiceFlg = false;
			goZmItem3.gameObject.SetActive(false);
			//Zoom内に表示されている会話を非表示
			if(goSerif){
				goSerif.SetActive(false);
			}
		}
		if(bItem4ChoiceFlg && goZmItem4){
			baseItemChoiceOff(goItemChoiceBg,item4IconGbm);
			bItem4ChoiceFlg = false;
			goZmItem4.gameObject.SetActive(false);
			//Zoom内に表示されている会話を非表示
			if(goSerif){
				goSerif.SetActive(false);
			}
		}
		if(bItem5ChoiceFlg && goZmItem5){
			baseItemChoiceOff(goItemChoiceBg,item5IconGbm);
			bItem5ChoiceFlg = false;
			goZmItem5.gameObject.SetActive(false);
			//Zoom内に表示されている会話を非表示
			if(goSerif){
				goSerif.SetActive(false);
			}
		}
		if(bItem6ChoiceFlg && goZmItem6){
			baseItemChoiceOff(goItemChoiceBg,item6IconGbm);
			bItem6ChoiceFlg = false;
			goZmItem6.gameObject.SetActive(false);
			//Zoom内に表示されている会話を非表示
			if(goSerif){
				goSerif.SetActive(false);
			}
		}
		// Slots 7 to 9 are released the same way but leave goSerif as it is.
		if(bItem7ChoiceFlg && goZmItem7){
			baseItemChoiceOff(goItemChoiceBg,item7IconGbm);
			bItem7ChoiceFlg = false;
			goZmItem7.gameObject.SetActive(false);
		}
		if(bItem8ChoiceFlg && goZmItem8){
			baseItemChoiceOff(goItemChoiceBg,item8IconGbm);
			bItem8ChoiceFlg = false;
			goZmItem8.gameObject.SetActive(false);
		}
		if(bItem9ChoiceFlg && goZmItem9){
			baseItemChoiceOff(goItemChoiceBg,item9IconGbm);
			bItem9ChoiceFlg = false;
			goZmItem9.gameObject.SetActive(false);
		}


		// 背景の表示判定
		if(goZoomBg)
			goZoomBg.SetActive(false);

		// Both backdrops are only hidden here, so callZmBg and callZmBgItem can reactivate them
		// for the next close-up without loading the prefab again; destroyZmBg is what removes
		// goZoomBg.
		if(goZoomBgItem)
			goZoomBgItem.SetActive(false);

		// C# string switches are case-sensitive, so a zoomType with any other spelling falls to
		// default and destroys nothing. For example, "ShelfUpperCover" would not match
		// "shelfUpperCover".
		switch(zoomType){ // ゾーム別表示物のDestroy
		case "Item1":
			Destroy(goZmItem1);
			goZmItem1 = null;
			// Closing any of the nine item close-ups also ends the talk frame; the room close-ups
			// below do not call EndTalking.
			GCtalkingframemanager.EndTalking();
			break;
		case "Item2":
			Destroy(goZmItem2);
			goZmItem2 = null;
			GCtalkingframemanager.EndTalking();
			break;
		case "Item3":
			Destroy(goZmItem3);
			goZmItem3 = null;
			GCtalkingframemanager.EndTalking();
			break;
		case "Item4":
			Destroy(goZmItem4);
			goZmItem4 = null;
			GCtalkingframemanager.EndTalking();
			break;
		case "Item5":
			Destroy(goZmItem5);
			goZmItem5 = null;
			GCtalkingframemanager.EndTalking();
			break;
		case "Item6":
			Destroy(goZmItem6);
			goZmItem6 = null;
			GCtalkingframemanager.EndTalking();
			break;
		case "Item7":
			Destroy(goZmItem7);
			goZmItem7 = null;
			GCtalkingframemanager.EndTalking();
			break;
		case "Item8":
			Destroy(goZmItem8);
			goZmItem8 = null;
			GCtalkingframemanager.EndTalking();
			break;
		case "Item9":
			Destroy(goZmItem9);
			goZmItem9 = null;
			GCtalkingframemanager.EndTalking();
			break;
		case "Bed":
			Destroy(goZmBed);
			goZmBed = null;
			break;
		case "BedUnder":
			Destroy(goZmBedUnder);
			goZmBedUnder = null;
			break;
		case "Desk":
			Destroy(goZmDesk);
			goZmDesk = null;
			goZmDeskPullOut = null;
			break;
		case "DeskLock":
			Destroy(goZmDeskLock);
			goZmDeskLock = null;
			break;
		case "LuluPic":
			Destroy(goZmLuluPic);
			Destroy(goLuluWallScrew1);
			Destroy(goLuluWallScrew2);
			Destroy(goLuluWallScrew3);
			Destroy(goLuluWallScrew4);
			goZmLuluPic = null;
			goLuluWallScrew1 = null;
			goLuluWallScrew2 = null;
			goLuluWallScrew3 = null;
			goLuluWallScrew4 = null;
			break;
		case "LoloPic":
			Destroy(goZmLoloPic);
			goZmLoloPic = null;
			// Objects wrapped in an if, here and in later cases, are destroyed and cleared only
			// when the field still holds a live object. The main close-up object of each case is
			// passed to Destroy directly.
			if(goZmButterfly){
				Destroy(goZmButterfly);
				goZmButterfly = null;
			}
			break;
		case "WindowBg2":
			Destroy(goZmWindowBg2);
			goZmWindowBg2 = null;
			if(goMirrorOnGreenObj){
				Destroy(goMirrorOnGreenObj);
				goMirrorOnGreenObj = null;
			}
			if(goShineOnMirror2){
				Destroy(goShineOnMirror2);
				goShineOnMirror2 = null;
			}
			if(goSunShine){
				Destroy(goSunShine);
				goSunShine = null;
			}
			break;
		case "FloorBg2":
			Destroy(goZmFloorBg2);
			goZmFloorBg2 = null;
			if(goOpenFloor){
				Destroy(goOpenFloor);
				goOpenFloor = null;
			}
			break;
		case "BoxBg2":
			Destroy(goZmBoxBg2);
			goZmBoxBg2 = null;
			break;
		case "PictureBg3":
			Destroy(goZmPictureBg3);
			goZmPictureBg3 = null;
			break;
		case "DoorRock":
			Destroy(goZmDoorLockBg3);
			goZmDoorLockBg3 = null;
			break;
		case "DeskBg4":
			Destroy(goZmDeskBg4);
			goZmDeskBg4 = null;
			if(goScoop){
				Destroy(goScoop);
				goScoop = null;
			}
			break;
		case "Shelf":
			Destroy(goZmShelfBg4);
			goZmShelfBg4 = null;
			break;
		case "shelfUpperCover":
			Destroy(goZmShelfLockBg4);
			goZmShelfLockBg4 = null;
			break;
		case "Clock":
			Destroy(goZmClockBg4);
			goZmClockBg4 = null;
			break;
		case "Wall":
			Destroy(goZmWallBg4);
			goZmWallBg4 = null;
			if(goWallPass){
				Destroy(goWallPass);
				goWallPass = null;
			}
			break;
		case "Flowerbed":
			Destroy(goZmFlowerbed);
			goZmFlowerbed = null;
			if(goTsubomi){
				Destroy(goTsubomi);
				goTsubomi = null;
			}
			if(goFlower){
				Destroy(goFlower);
				goFlower= null;
			}
			if(goGround){
				Destroy(goGround);
				goGround = null;
			}
			if(goSoil){
				Destroy(goSoil);
				goSoil = null;
			}
			if(goHole){
				Destroy(goHole);
				goHole = null;
			}
			break;
		case "LaundryPole":
			Destroy(goZmPole);
			goZmPole = null;
			if(goZmPoleLaundryDry){
				Destroy(goZmPoleLaundryDry);
				goZmPoleLaundryDry = null;
			}
			if(goZmPoleLaundry){
				Destroy(goZmPoleLaundry);
				goZmPoleLaundry = null;
			}
			if(goZmPoleShirts){
				Destroy(goZmPoleShirts);
				goZmPoleShirts = null;
			}
			if(goZmPoleTShirts){
				Destroy(goZmPoleTShirts);
				goZmPoleTShirts = null;
			}
			if(goZmPoleSkirt){
				Destroy(goZmPoleSkirt);
				goZmPoleSkirt = null;
			}
			if(goZmPoleOnepiece){
				Destroy(goZmPoleOnepiece);
				goZmPoleOnepiece = null;
			}
			break;
		case "BlueBox":
			Destroy(goZmBlueBox);
			goZmBlueBox = null;
			break;
		case "WallPaint":
			Destroy(goZmWallPaint);
			goZmWallPaint = null;
			break;
		case "WashStand":
			Destroy(goZmWashStand);
			goZmWashStand = null;
			if(goZmWashStandHandle){
				Destroy(goZmWashStandHandle);
				goZmWashStandHandle = null;
			}
			if(goZmWashStandWater){
				Destroy(goZmWashStandWater);
				goZmWashStandWater = null;
			}
			break;
		case "Planter":
			Destroy(goZmPlanter);
			goZmPlanter = null;
			break;
		case "Post":
			Destroy(goZmPost);
			goZmPost = null;
			break;
		case "Washer":
			Destroy(goZmWahser);
			goZmWahser = null;
			break;
		case "GroundBg9":
			Destroy(goZmGroundBg9);
			goZmGroundBg9 = null;
			if(goZmGroundHoleBg9){
				Destroy(goZmGroundHoleBg9);
				goZmGroundHoleBg9 = null;
			}
			break;
		case "Refrigerator":
			Destroy(goZmRefrigerator);
			goZmRefrigerator = null;
			if(goZmRefrigeratorCover){
				Destroy(goZmRefrigeratorCover);
				goZmRefrigeratorCover = null;
			}
			break;
		case "RefrigeratorLock":
			Destroy(goZmRefrigeratorLock);
			goZmRefrigeratorLock = null;
			// Closing the lock close-up reopens the Refrigerator close-up with item number 1, so
			// the player goes back to the fridge view and not to the room. It returns here so the
			// footer buttons this call sets are not overwritten by setFotterButton below.
			baseZoomStartClick("Refrigerator",1);
			return;
		case "DeskBg11":
			Destroy(goZmDeskBg11);
			goZmDeskBg11 = null;
			break;
		case "ShelfBg12":
			Destroy(goZmShelfBg12);
			goZmShelfBg12 = null;
			if(goZmShelfBg12UpperCover){
				Destroy(goZmShelfBg12UpperCover);
				goZmShelfBg12UpperCover = null;
			}
			if(goZmShelfBg12UnderCover){
				Destroy(goZmShelfBg12UnderCover);
				goZmShelfBg12UnderCover = null;
			}
			break;
		case "ShelfBg12Lock":
			Destroy(goZmShelfBg12Lock);
			goZmShelfBg12Lock = null;
			break;
		case "Oven":
			Destroy(goZmOven);
			goZmOven = null;
			break;
		case "Bathtub":
			Destroy(goZmBathtub);
			goZmBathtub = null;
			break;
		case "WindowBg15":
			Destroy(goZmWindowBg15);
			goZmWindowBg15 = null;
			Destroy(goZmWindowBoxCover);
			goZmWindowBoxCover = null;
			break;
		case "FloorBg15":
			Destroy(goZmFloorBg15);
			goZmFloorBg15 = null;
			break;
		case "BoxBg15Lock":
			Destroy(goZmBoxBg15Lock);
			goZmBoxBg15Lock = null;
			break;
		case "Hook":
			Destroy(goZmHook);
			goZmHook = null;
			break;
		case "FireplaceBox":
			Destroy(goZmFireplaceBox);
			goZmFireplaceBox = null;
			if(goZmFireplaceBoxGreen){
				Destroy(goZmFireplaceBoxGreen);
				goZmFireplaceBoxGreen = null;
			}
			break;
		case "Carpet":
			Destroy(goZmCarpet);
			goZmCarpet = null;
			break;
		case "Sofa":
			Destroy(goZmSofa);
			goZmSofa = null;
			Destroy(goZmCusion);
			goZmCusion = null;
			break;
		case "TresureBox":
			Destroy(goZmTresureBox);
			goZmTresureBox = null;
			break;
		case "WallBg19":
			Destroy(goZmWallBg19);
			goZmWallBg19 = null;
			break;
		default:
			break;
		}

		// Asks Unity to release assets that nothing references any more. The fields nulled above
		// no longer hold this class's references to the closed view.
		Resources.UnloadUnusedAssets();

		// Reached by every case except RefrigeratorLock, which returns early.
		setFotterButton();
	}


	/// <summary>
	/// ゾーム表示物別の台詞を表示
	/// </summary>
	public void zoomText(string[] argumentArr){
		// argumentArr[0] must be an integer string, or int.Parse throws, and argumentArr[1] is the
		// message. For example, {"4", text} plays the crystal sound and then opens talk frame 4
		// with text.
		int iFrame = int.Parse(argumentArr[0]);
		string sMessage = argumentArr[1];

		// Only frames 3, 4 and 5 get the extra sound effect before the talk starts.
		if(iFrame == 3 || iFrame == 4 || iFrame == 5){
			AudioMng.instance.playSE("asCrystalSE");
		}
		GCtalkingframemanager.StartTalkingSolo(iFrame,sMessage);
	}

	/// <summary>
	/// ゾーム何もない（背景のみ）
	/// </summary>
	public void callZmBg(){
		if(!goZoomBg){
			// The backdrop prefab is instantiated under goPanelZoom only the first time; later
			// calls just reactivate the kept instance.
			goZoomBg = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Zoom/ZmBg",goPanelZoom.transform);
			// The UISprite is looked up only when the object is created, so uisZoomBg stays tied
			// to that instance until destroyZmBg removes it.
			uisZoomBg = (UISprite)goZoomBg.GetComponent("UISprite");
		}else{
			goZoomBg.SetActive(true);
		}

		if(goZoomBgItem){
			// Hiding the item backdrop means that, of the two backdrops, only this one is left
			// showing after the call.
			goZoomBgItem.SetActive(false);
		}
	}

	/// <summary>
	/// ゾーム何もない（背景のみ(黒枠大きく茶台紙)）
	/// </summary>
	public void callZmBgItem(){
		if(!goZoomBgItem){
			// Same lazy pattern as callZmBg, with the item backdrop prefab and without caching a
			// sprite component.
			goZoomBgItem = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Zoom/ZmBgItem",goPanelZoom.transform);
		}else{
			goZoomBgItem.SetActive(true);
		}

		if(goZoomBg){
			// Mirrors callZmBg: the plain backdrop is hidden so that only the item backdrop is
			// left showing.
			goZoomBg.SetActive(false);
		}
	}

	/// <summary>
	/// 背景をDestroy(資源の開放用)
	/// </summary>
	public void destroyZmBg(){
		// Nulling goZoomBg makes the next callZmBg instantiate the prefab again. goZoomBgItem is
		// not touched here.
		Destroy(goZoomBg);
		goZoomBg = null;
		// goZmBgLoad is cleared together with the backdrop, although this method does not destroy
		// it.
		goZmBgLoad = null;
	}

	/// <summary>
	/// ゾーム終了時のフッターボタン
	/// </summary>
	public void setFotterButton(){
		// Reverses setFotterButtonForZoom: the footer and left arrow come back and the cancel
		// button goes away.
		goFooter.SetActive(true);
		goCancelBtn.SetActive(false);

		goFooterBtnLeft.SetActive(true);

		// The right arrow is turned on only when panelViewNumber is not 16. At 16, once
		// setFotterButtonForZoom has turned it off, nothing here turns it back on.
		if(panelViewNumber != 16){
			goFooterBtnRight.SetActive(true);
		}

	}

	/// <summary>
	/// ゾーム中のフッターボタンの設定
	/// </summary>
	public void setFotterButtonForZoom(string zoomType, int itemNo){
		// During a close-up only the cancel button is offered; both arrows are hidden.
		goCancelBtn.SetActive(true);
		goFooterBtnLeft.SetActive(false);
		goFooterBtnRight.SetActive(false);

		// Configures the cancel button's click to call zoomEndClick with the same zoomType and
		// itemNo this method received.
		gbmCancelBtn.functionName = "zoomEndClick";
		gbmCancelBtn.strArgument = zoomType;
		gbmCancelBtn.intArgument = itemNo;

	}
}
