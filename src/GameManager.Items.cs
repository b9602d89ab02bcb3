/*
 * Handles the item bar and zoom views of GameManager. It can clear every zoom-view object, place a
 * picked-up item's icon in the first free header slot, mark one icon as chosen with a shared
 * highlight background, and free a slot when an item is used. Header slots 1 to 6 are tracked by
 * bItemGetFlg1 to bItemGetFlg6. itemGetNo claims a slot, itemIconPosition places an icon by it,
 * and costItemIcon releases it using the slot stored in the icon's GameButtonManager.intArgument.
 * Each icon button's functionName switches between "itemChoiceOn" and "zoomStartClick" as icons
 * are chosen and unchosen, and bItem1ChoiceFlg to bItem9ChoiceFlg record which icon is chosen.
 * goItemChoiceBg is first created by baseItemChoiceOn, so the methods that show or hide it need
 * that call to have run.
 */
using UnityEngine;

public partial class GameManager : MonoBehaviour {
    //--------------------------------------
	//	Base Mrthod
	//--------------------------------------
    public void baseZmObjAllNoneActive()
    {
        // The water sound is stopped only when bWaterFlg is set, and the flag itself is left as it
        // is. After that, each zoom-view object that still exists is destroyed and its field set
        // to null. The null matters because Destroy only takes effect at the end of the frame, so
        // without it a check such as if (goZmItem1) in baseItemGet could still see the object
        // within the same frame.
        if (bWaterFlg) { AudioMng.instance.stopWater(); }
        if (goGalleryZmItem) { 
            Destroy(goGalleryZmItem);
            goGalleryZmItem = null;
        }
        if (goZmItem1) { 
            Destroy(goZmItem1);
            goZmItem1 = null; 
        }
        if (goZmDeskLock) { 
            Destroy(goZmDeskLock);
            goZmDeskLock = null;
        }
        if (goZmItem2) { 
            Destroy(goZmItem2);
            goZmItem2 = null; 
        }
        if (goZmItem3) { 
            Destroy(goZmItem3);
            goZmItem3 = null; 
        }
        if (goZmItem4) { 
            Destroy(goZmItem4);
            goZmItem4 = null; 
        }
        // Each block stands alone: Unity's bool check is false for a null or already destroyed
        // object. Calling this method when nothing is open, or twice in a row, does nothing beyond
        // the audio check.
        if (goZmItem5) { 
            Destroy(goZmItem5);
            goZmItem5 = null;
        }
        if (goZmItem6) { 
            Destroy(goZmItem6);
            goZmItem6 = null;
        }
        if (goZmItem7) { 
            Destroy(goZmItem7);
            goZmItem7 = null;
        }
        if (goZmItem8) { 
            Destroy(goZmItem8);
            goZmItem8 = null;
        }
        if (goZmItem9) { 
            Destroy(goZmItem9);
            goZmItem9 = null;
        }
        if (goZmBed) {
            Destroy(goZmBed);
            goZmBed = null;
        }
        if (goZmDesk) {
            Destroy(goZmDesk);
            goZmDesk = null;
        }
        if (goZmBedUnder) {
            Destroy(goZmBedUnder);
            goZmBedUnder = null;
        }
        if (goZmLuluPic) {
            Destroy(goZmLuluPic);
            goZmLuluPic = null;
        }
        if (goLuluWallScrew1) {
            Destroy(goLuluWallScrew1);
            goLuluWallScrew1 = null;
        }
        if (goLuluWallScrew2) {
            Destroy(goLuluWallScrew2); 
            goLuluWallScrew2 = null;
        }
        if (goLuluWallScrew3) {
            Destroy(goLuluWallScrew3); 
            goLuluWallScrew3 = null;
        }
        if (goLuluWallScrew4) {
            Destroy(goLuluWallScrew4); 
            goLuluWallScrew4 = null;
        }
        if (goZmLoloPic) {
            Destroy(goZmLoloPic);
            goZmLoloPic = null;
        }
        if (goZmWindowBg2) {
            Destroy(goZmWindowBg2);
            goZmWindowBg2 = null;
        }
        if (goMirrorOnGreenObj) {
            Destroy(goMirrorOnGreenObj);
            goMirrorOnGreenObj = null;
        }
        if (goShineOnMirror2) {
            Destroy(goShineOnMirror2);
            goShineOnMirror2 = null;
        }
        if (goSunShine) {
            Destroy(goSunShine);
            goSunShine = null;
        }
        if (goZmFloorBg2) {
            Destroy(goZmFloorBg2);
            goZmFloorBg2 = null;
        }
        if (goOpenFloor) {
            Destroy(goOpenFloor);
            goOpenFloor = null;
        }
        if (goZmWindowBg2) {
            Destroy(goZmWindowBg2);
            goZmWindowBg2 = null;
        }
        if (goZmBoxBg2) {
            Destroy(goZmBoxBg2);
            goZmBoxBg2 = null;
        }
        if (goZmPictureBg3) {
            Destroy(goZmPictureBg3);
            goZmPictureBg3 = null;
        }
        if (goZmDoorLockBg3) {
            Destroy(goZmDoorLockBg3);
            goZmDoorLockBg3 = null;
        }
        if (goZmDeskBg4) {
            Destroy(goZmDeskBg4);
            goZmDeskBg4 = null;
        }
        if (goScoop) {
            Destroy(goScoop);
            goScoop = null;
        }
        if (goZmShelfBg4) {
            Destroy(goZmShelfBg4);
            goZmShelfBg4 = null;
        }
        if (goZmShelfLockBg4) {
            Destroy(goZmShelfLockBg4);
            goZmShelfLockBg4 = null;
        }
        if (goZmClockBg4) {
            Destroy(goZmClockBg4);
            goZmClockBg4 = null;
        }
        if (goZmWallBg4) {
            Destroy(goZmWallBg4);
            goZmWallBg4 = null;
        }
        if (goZmButterfly) {
            Destroy(goZmButterfly);
            goZmButterfly = null;
        }
        if (goWallPass) {
            Destroy(goWallPass);
            goWallPass = null;
        }
        if (goZmPole) {
            Destroy(goZmPole);
            goZmPole = null;
        }
        if (goZmPoleLaundryDry) {
            Destroy(goZmPoleLaundryDry);
            goZmPoleLaundryDry = null;
        }
        if (goZmPoleLaundry) {
            Destroy(goZmPoleLaundry);
            goZmPoleLaundry = null;
        }
        if (goZmFlowerbed) {
            Destroy(goZmFlowerbed);
            goZmFlowerbed = null;
        }
        if (goTsubomi) {
            Destroy(goTsubomi);
            goTsubomi = null;
        }
        if (goFlower) {
            Destroy(goFlower);
            goFlower = null;
        }
        if (goFlower) {
            Destroy(goFlower);
            goFlower = null;
        }
        if (goGround) {
            Destroy(goGround);
            goGround = null;
        }
        if (goSoil) {
            Destroy(goSoil);
            goSoil = null;
        }
        if (goHole) {
            Destroy(goHole);
            goHole = null;
        }
        if (goZmBlueBox) {
            Destroy(goZmBlueBox);
            goZmBlueBox = null;
        }
        if (goZmWallPaint) {
            Destroy(goZmWallPaint);
            goZmWallPaint = null;
        }
        if (goZmWashStand) {
            Destroy(goZmWashStand);
            goZmWashStand = null;
        }
        if (goZmWashStandHandle) {
            Destroy(goZmWashStandHandle);
            goZmWashStandHandle = null;
        }
        if (goZmWashStandWater) {
            Destroy(goZmWashStandWater);
            goZmWashStandWater = null;
        }
        if (goZmPlanter) {
            Destroy(goZmPlanter);
            goZmPlanter = null;
        }
        if (goZmPost) {
            Destroy(goZmPost);
            goZmPost = null;
        }
        if (goZmWahser) {
            Destroy(goZmWahser);
            goZmWahser = null;
        }
        if (goZmGroundHoleBg9) {
            Destroy(goZmGroundHoleBg9);
            goZmGroundHoleBg9 = null;
        }
        if (goZmGroundBg9) {
            Destroy(goZmGroundBg9);
            goZmGroundBg9 = null;
        }
        if (goZmDeskBg11) {
            Destroy(goZmDeskBg11);
            goZmDeskBg11 = null;
        }
        // Lock, body and cover of the same piece of furniture are separate fields, so each is
        // cleared here on its own; destroying one never sets another field to null.
        if (goZmRefrigeratorLock) {
            Destroy(goZmRefrigeratorLock);
            goZmRefrigeratorLock = null;
        }
        if (goZmRefrigerator) {
            Destroy(goZmRefrigerator);
            goZmRefrigerator = null;
        }
        if (goZmRefrigeratorCover) {
            Destroy(goZmRefrigeratorCover);
            goZmRefrigeratorCover = null;
        }
        if (goZmShelfBg12) {
            Destroy(goZmShelfBg12);
            goZmShelfBg12 = null;
        }
        if (goZmShelfBg12Lock) {
            Destroy(goZmShelfBg12Lock);
            goZmShelfBg12Lock = null;
        }
        if (goZmShelfBg12UpperCover) {
            Destroy(goZmShelfBg12UpperCover);
            goZmShelfBg12UpperCover = null;
        }
        if (goZmShelfBg12UnderCover) {
            Destroy(goZmShelfBg12UnderCover);
            goZmShelfBg12UnderCover = null;
        }
        if (goZmOven) {
            Destroy(goZmOven);
            goZmOven = null;
        }
        if (goZmBathtub) {
            Destroy(goZmBathtub);
            goZmBathtub = null;
        }
        if (goZmWindowBg15) {
            Destroy(goZmWindowBg15);
            goZmWindowBg15 = null;
        }
        if (goZmWindowBoxCover) {
            Destroy(goZmWindowBoxCover);
            goZmWindowBoxCover = null;
        }
        if (goZmFloorBg15) {
            Destroy(goZmFloorBg15);
            goZmFloorBg15 = null;
        }
        if (goZmBoxBg15Lock) {
            Destroy(goZmBoxBg15Lock);
            goZmBoxBg15Lock = null;
        }
        if (goZmHook) {
            Destroy(goZmHook);
            goZmHook = null;
        }
        if (goZmFireplaceBox) {
            Destroy(goZmFireplaceBox);
            goZmFireplaceBox = null;
        }
        if (goZmCarpet) {
            Destroy(goZmCarpet);
            goZmCarpet = null;
        }
        if (goZmCusion) {
            Destroy(goZmCusion);
            goZmCusion = null;
        }
        if (goZmTresureBox) {
            Destroy(goZmTresureBox);
            goZmTresureBox = null;
        }
        if (goZmWallBg19) {
            Destroy(goZmWallBg19);
            goZmWallBg19 = null;
        }
        if (goZmSofa) {
            Destroy(goZmSofa);
            goZmSofa = null;
        }
        if (goZmCusion) {
            Destroy(goZmCusion);
            goZmCusion = null;
        }
    }
    //--------------------------------------
	//	以下 Item群
	//	★Item★
	//--------------------------------------
    public void baseItemGet(string itemType, string spriteName)
    {
        // The first free header slot is claimed before anything else, and its number drives the
        // icon's position and button arguments. It is 0 when every slot is taken, which matches no
        // case in itemIconPosition. The slot is claimed even when itemType matches no case below.
        int itemNo = itemGetNo();

        // Each case runs the same steps on its own fields: set the got flag, create the ItemIcon
        // prefab through MyLibrary.MyMethod._ObjectInstanceStartRetrun with
        // goHeaderItemBox.transform, show spriteName on its UISprite, keep its GameButtonManager,
        // then store the slot and item name on that button. Example: with slots 1 and 2 taken,
        // picking up Item5 gives itemNo 3, so item5IconGbm.intArgument becomes 3, strArgument
        // becomes Item5, and the icon goes to v3IconPosition3.
        switch (itemType) {
            case "Item1": 
                // The per-item got flag is separate from the slot flags, which only track which
                // header positions are in use.
                item1GetFlg = true;

                // All nine cases load the same prefab path, so icons differ only by the sprite
                // name and the arguments set on their button.
                item1IconObj = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Item/ItemIcon", goHeaderItemBox.transform);
                uisItem1Icon = (UISprite)item1IconObj.GetComponent("UISprite");
                uisItem1Icon.spriteName = spriteName;
                item1IconGbm = (GameButtonManager)item1IconObj.GetComponent("GameButtonManager");

                // When this item's zoom view is still open, baseZoomEndClick gets the item name
                // and slot before the button arguments and position are set.
                if (goZmItem1) {
                    baseZoomEndClick("Item1", itemNo);
                }
                // costItemIcon later reads this intArgument to know which slot to free.
                item1IconGbm.intArgument = itemNo;
                item1IconGbm.strArgument = itemType;

                // Position and scale are applied last, after the button holds its slot.
                itemIconPosition(item1IconObj, itemNo);
                break;

            case "Item2": 
                item2GetFlg = true;

                item2IconObj = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Item/ItemIcon", goHeaderItemBox.transform);
                item2IconGbm = (GameButtonManager)item2IconObj.GetComponent("GameButtonManager");
                uisItem2Icon = (UISprite)item2IconObj.GetComponent("UISprite");
                uisItem2Icon.spriteName = spriteName;

                if (goZmItem2) {
                    baseZoomEndClick("Item2", itemNo);
                }
                item2IconGbm.intArgument = itemNo;
                item2IconGbm.strArgument = itemType;

                itemIconPosition(item2IconObj, itemNo);
                break;

            case "Item3": 
                item3GetFlg = true;

                item3IconObj = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Item/ItemIcon", goHeaderItemBox.transform);
                uisItem3Icon = (UISprite)item3IconObj.GetComponent("UISprite");
                uisItem3Icon.spriteName = spriteName;
                item3IconGbm = (GameButtonManager)item3IconObj.GetComponent("GameButtonManager");

                if (goZmItem3) {
                    baseZoomEndClick("Item3", itemNo);
                }
                item3IconGbm.intArgument = itemNo;
                item3IconGbm.strArgument = itemType;

                itemIconPosition(item3IconObj, itemNo);
                break;

            case "Item4": 
                item4GetFlg = true;

                item4IconObj = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Item/ItemIcon", goHeaderItemBox.transform);
                uisItem4Icon = (UISprite)item4IconObj.GetComponent("UISprite");
                uisItem4Icon.spriteName = spriteName;
                item4IconGbm = (GameButtonManager)item4IconObj.GetComponent("GameButtonManager");

                if (goZmItem4) {
                    baseZoomEndClick("Item4", itemNo);
                }
                item4IconGbm.intArgument = itemNo;
                item4IconGbm.strArgument = itemType;

                itemIconPosition(item4IconObj, itemNo);
                break;

            case "Item5": 
                item5GetFlg = true;

                item5IconObj = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Item/ItemIcon", goHeaderItemBox.transform);
                uisItem5Icon = (UISprite)item5IconObj.GetComponent("UISprite");
                uisItem5Icon.spriteName = spriteName;
                item5IconGbm = (GameButtonManager)item5IconObj.GetComponent("GameButtonManager");

                if (goZmItem5) {
                    baseZoomEndClick("Item5", itemNo);
                }
                item5IconGbm.intArgument = itemNo;
                item5IconGbm.strArgument = itemType;

                itemIconPosition(item5IconObj, itemNo);
                break;

            case "Item6": 
                item6GetFlg = true;

                item6IconObj = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Item/ItemIcon", goHeaderItemBox.transform);
                uisItem6Icon = (UISprite)item6IconObj.GetComponent("UISprite");
                uisItem6Icon.spriteName = spriteName;
                item6IconGbm = (GameButtonManager)item6IconObj.GetComponent("GameButtonManager");

                if (goZmItem6) {
                    baseZoomEndClick("Item6", itemNo);
                }
                item6IconGbm.intArgument = itemNo;
                item6IconGbm.strArgument = itemType;

                itemIconPosition(item6IconObj, itemNo);
                break;

            case "Item7": 
                item7GetFlg = true;

                item7IconObj = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Item/ItemIcon", goHeaderItemBox.transform);
                uisItem7Icon = (UISprite)item7IconObj.GetComponent("UISprite");
                uisItem7Icon.spriteName = spriteName;
                item7IconGbm = (GameButtonManager)item7IconObj.GetComponent("GameButtonManager");

                if (goZmItem7) {
                    baseZoomEndClick("Item7", itemNo);
                }
                item7IconGbm.intArgument = itemNo;
                item7IconGbm.strArgument = itemType;

                itemIconPosition(item7IconObj, itemNo);
                break;

            case "Item8": 
                item8GetFlg = true;

                item8IconObj = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Item/ItemIcon", goHeaderItemBox.transform);
                uisItem8Icon = (UISprite)item8IconObj.GetComponent("UISprite");
                uisItem8Icon.spriteName = spriteName;
                item8IconGbm = (GameButtonManager)item8IconObj.GetComponent("GameButtonManager");

                if (goZmItem8) {
                    baseZoomEndClick("Item8", itemNo);
                }
                item8IconGbm.intArgument = itemNo;
                item8IconGbm.strArgument = itemType;

                itemIconPosition(item8IconObj, itemNo);
                break;

            case "Item9": 
                item9GetFlg = true;

                item9IconObj = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Item/ItemIcon", goHeaderItemBox.transform);
                uisItem9Icon = (UISprite)item9IconObj.GetComponent("UISprite");
                uisItem9Icon.spriteName = spriteName;
                item9IconGbm = (GameButtonManager)item9IconObj.GetComponent("GameButtonManager");

                if (goZmItem9) {
                    baseZoomEndClick("Item9", itemNo);
                }
                item9IconGbm.intArgument = itemNo;
                item9IconGbm.strArgument = itemType;

                itemIconPosition(item9IconObj, itemNo);
                break;
        }
    }
    /// <summary>
    /// Marks one item icon as chosen. argumentArr[0] holds the slot number as text and
    /// argumentArr[1] the item name, such as Item3. int.Parse throws if the first entry is not a
    /// whole number, and an array with fewer than two entries throws before anything changes.
    /// </summary>
    public void baseItemChoiceOn(string[] argumentArr)
    {
        int itemNo = int.Parse(argumentArr[0]);
        string itemIconName = argumentArr[1];

        // On first use the highlight background is created from Resources at this manager's
        // position and rotation; later calls only reactivate it, so one shared object serves every
        // icon.
        if (!goItemChoiceBg) {
            GameObject resObj = (GameObject)Resources.Load("Prefabs/GameSecne/Item/ItemChoiceBg", typeof(GameObject));
            goItemChoiceBg = (GameObject)Instantiate(resObj, transform.position, transform.rotation);
        } else {
            goItemChoiceBg.SetActive(true);
        }

        // 他アイコンをクリックした場合は、もとに戻す。
        if (bItem1ChoiceFlg && itemIconName != "Item1") {
			// Any other icon that is chosen gets reset: baseItemChoiceOff gives its button back
			// the itemChoiceOn function name and hides the shared background, then its flag is
			// cleared. The icon being tapped is skipped. Example: with Item1 chosen and
			// {"4","Item3"} passed in, item1IconGbm.functionName becomes itemChoiceOn and
			// bItem1ChoiceFlg becomes false.
			baseItemChoiceOff(goItemChoiceBg, item1IconGbm);
			bItem1ChoiceFlg = false;
		}
		if (bItem2ChoiceFlg && itemIconName != "Item2") {
			baseItemChoiceOff(goItemChoiceBg, item2IconGbm);
			bItem2ChoiceFlg = false;
		}
		if (bItem3ChoiceFlg && itemIconName != "Item3") {
			baseItemChoiceOff(goItemChoiceBg, item3IconGbm);
			bItem3ChoiceFlg = false;
		}
		if (bItem4ChoiceFlg && itemIconName != "Item4") {
			baseItemChoiceOff(goItemChoiceBg, item4IconGbm);
			bItem4ChoiceFlg = false;
		}
		if (bItem5ChoiceFlg && itemIconName != "Item5") {
			baseItemChoiceOff(goItemChoiceBg, item5IconGbm);
			bItem5ChoiceFlg = false;
		}
		if (bItem6ChoiceFlg && itemIconName != "Item6") {
			baseItemChoiceOff(goItemChoiceBg, item6IconGbm);
			bItem6ChoiceFlg = false;
		}
		if (bItem7ChoiceFlg && itemIconName != "Item7") {
			baseItemChoiceOff(goItemChoiceBg, item7IconGbm);
			bItem7ChoiceFlg = false;
		}
		if (bItem8ChoiceFlg && itemIconName != "Item8") {
			baseItemChoiceOff(goItemChoiceBg, item8IconGbm);
			bItem8ChoiceFlg = false;
		}
		if (bItem9ChoiceFlg && itemIconName != "Item9") {
			baseItemChoiceOff(goItemChoiceBg, item9IconGbm);
			bItem9ChoiceFlg = false;
        }

		// The tapped icon's button gets the zoomStartClick function name along with its slot and
		// name, and its choice flag is set. An item name outside Item1 to Item9 changes no button.
		switch (itemIconName) {
            case "Item1": 
                bItem1ChoiceFlg = true;
                item1IconGbm.functionName = "zoomStartClick";
                item1IconGbm.intArgument = itemNo;
                item1IconGbm.strArgument = itemIconName;
                break;
            case "Item2": 
                bItem2ChoiceFlg = true;
                item2IconGbm.functionName = "zoomStartClick";
                item2IconGbm.intArgument = itemNo;
                item2IconGbm.strArgument = itemIconName;
                break;
            case "Item3": 
                bItem3ChoiceFlg = true;
                item3IconGbm.functionName = "zoomStartClick";
                item3IconGbm.intArgument = itemNo;
                item3IconGbm.strArgument = itemIconName;
                break;
            case "Item4": 
                bItem4ChoiceFlg = true;
                item4IconGbm.functionName = "zoomStartClick";
                item4IconGbm.intArgument = itemNo;
                item4IconGbm.strArgument = itemIconName;
                break;
            case "Item5": 
                bItem5ChoiceFlg = true;
                item5IconGbm.functionName = "zoomStartClick";
                item5IconGbm.intArgument = itemNo;
                item5IconGbm.strArgument = itemIconName;
                break;
            case "Item6": 
                bItem6ChoiceFlg = true;
                item6IconGbm.functionName = "zoomStartClick";
                item6IconGbm.intArgument = itemNo;
                item6IconGbm.strArgument = itemIconName;
                break;
            case "Item7": 
                bItem7ChoiceFlg = true;
                item7IconGbm.functionName = "zoomStartClick";
                item7IconGbm.intArgument = itemNo;
                item7IconGbm.strArgument = itemIconName;
                break;
            case "Item8": 
                bItem8ChoiceFlg = true;
                item8IconGbm.functionName = "zoomStartClick";
                item8IconGbm.intArgument = itemNo;
                item8IconGbm.strArgument = itemIconName;
                break;
            case "Item9": 
                bItem9ChoiceFlg = true;
                item9IconGbm.functionName = "zoomStartClick";
                item9IconGbm.intArgument = itemNo;
                item9IconGbm.strArgument = itemIconName;
                break;
        }
        // This line is needed because each baseItemChoiceOff call above hides the same shared
        // background that was just shown.
        goItemChoiceBg.SetActive(true);

        // 選択されたら、背景の丸の位置調整
        switch (itemNo) {
            // The background moves to the chosen slot through ajustInstantiateObj with
            // goHeaderItemBox; a slot outside 1 to 6 leaves it where it was.
            case 1: ajustInstantiateObj(goItemChoiceBg, goHeaderItemBox, v3ChoiceBgPosition1); break;  // itemNo1 のIconの時
            case 2: ajustInstantiateObj(goItemChoiceBg, goHeaderItemBox, v3ChoiceBgPosition2); break;  // itemNo2 のIconの時
            case 3: ajustInstantiateObj(goItemChoiceBg, goHeaderItemBox, v3ChoiceBgPosition3); break;  // itemNo3 のIconの時
            case 4: ajustInstantiateObj(goItemChoiceBg, goHeaderItemBox, v3ChoiceBgPosition4); break;  // itemNo4 のIconの時
            case 5: ajustInstantiateObj(goItemChoiceBg, goHeaderItemBox, v3ChoiceBgPosition5); break;  // itemNo5 のIconの時
            case 6: ajustInstantiateObj(goItemChoiceBg, goHeaderItemBox, v3ChoiceBgPosition6); break;  // itemNo6 のIconの時
        }
        // The button sound plays on every call, including a tap on the icon that is already
        // chosen.
        AudioMng.instance.playSE("asButtonSE");
    }
    /// <summary>
    /// Gives the button back the itemChoiceOn function name and hides the shared goItemChoiceBg.
    /// The caller clears the matching choice flag itself.
    /// </summary>
    public void baseItemChoiceOff(GameObject targetObj, GameButtonManager targetGbm)
    {
        targetGbm.functionName = "itemChoiceOn";
        goItemChoiceBg.gameObject.SetActive(false);
    }
    /// <summary>
    /// Scans slots from 1 up to iItemGetMax and claims the first one whose bItemGetFlg is false,
    /// setting that flag before returning. Only slots 1 to 6 have cases, so a limit above 6 adds no
    /// slots. Returns 0 when no slot is free. Example: with flags 1 and 2 set and 3 clear it
    /// returns 3 and sets bItemGetFlg3; after costItemIcon frees slot 1, the next call returns 1
    /// again.
    /// </summary>
    public int itemGetNo()
    {
        for (int i = 1; i <= iItemGetMax; i++) {
            switch (i) {
                case 1: 
                    if (!bItemGetFlg1) {
                        bItemGetFlg1 = true;
                        return i;
                    }
                    break;
                case 2:
                    if (!bItemGetFlg2) {
                        bItemGetFlg2 = true;
                        return i;
                    }
                    break;
                case 3:
                    if (!bItemGetFlg3) {
                        bItemGetFlg3 = true;
                        return i;
                    }
                    break;
                case 4:
                    if (!bItemGetFlg4) {
                        bItemGetFlg4 = true;
                        return i;
                    }
                    break;
                case 5:
                    if (!bItemGetFlg5) {
                        bItemGetFlg5 = true;
                        return i;
                    }
                    break;
                case 6:
                    if (!bItemGetFlg6) {
                        bItemGetFlg6 = true;
                        return i;
                    }
                    break;
            }
        }
        return 0;
    }
    /// <summary>
    /// Places the icon at the local position kept for its slot, relative to its parent; slot 0 or a
    /// slot above 6 leaves the position as created. The scale is set in every case.
    /// </summary>
    public void itemIconPosition(GameObject targetObj, int itemNo)
    {
        switch (itemNo) {
            case 1: targetObj.transform.localPosition = v3IconPosition1;break;
            case 2: targetObj.transform.localPosition = v3IconPosition2; break;
            case 3: targetObj.transform.localPosition = v3IconPosition3; break;
            case 4: targetObj.transform.localPosition = v3IconPosition4; break;
            case 5: targetObj.transform.localPosition = v3IconPosition5; break;
            case 6: targetObj.transform.localPosition = v3IconPosition6; break;
        }
        targetObj.transform.localScale = v3IconScale;
    }
    /// <summary>
    /// Shows or hides the shared background. goItemChoiceBg must already exist from
    /// baseItemChoiceOn, otherwise this access throws.
    /// </summary>
    public void chgItemChoiceBg(bool bActive, int itemNo)
    {
        goItemChoiceBg.gameObject.SetActive(bActive);
    }
	/// <summary>
	/// Hides the shared background, with the same precondition as chgItemChoiceBg; choice flags and
	/// button function names stay unchanged.
	/// </summary>
	public void ofItemIconChoiceOtherBg(int itemNo)
	{
		goItemChoiceBg.gameObject.SetActive(false);
	}
	/// <summary>
	/// Uses up an item icon. The slot comes from the intArgument that baseItemGet stored on its
	/// button, the icon is deactivated rather than destroyed, and the slot flag is cleared so
	/// itemGetNo can hand the slot out again. The item's got flag and choice flag are not touched
	/// here.
	/// </summary>
	public void costItemIcon(GameObject targetObj, GameButtonManager targetGbm)
	{
        int itemNo = targetGbm.intArgument;
		targetObj.gameObject.SetActive(false);
		goItemChoiceBg.SetActive(false);		// アイコン使用時には背景を非表示。
        // A slot of 0, from an icon made when no slot was free, matches no case and frees nothing.
        switch (itemNo) {
            case 1:bItemGetFlg1 = false;break;
            case 2:bItemGetFlg2 = false;break;
            case 3:bItemGetFlg3 = false;break;
            case 4:bItemGetFlg4 = false;break;
            case 5:bItemGetFlg5 = false;break;
            case 6:bItemGetFlg6 = false;break;
        }
	}
}
