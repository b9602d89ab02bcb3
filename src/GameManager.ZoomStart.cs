/*
 * Opens a zoomed close-up for the clicked scene object. It plays a sound, sets bZoomFlg, raises
 * the zoom backdrop and dims the three header buttons, then switches on zoomType to build or
 * reactivate that close-up's objects under goPanelZoom. Many cases keep the built object in a
 * GameManager field and only reactivate it on later opens, caching child lookups and components in
 * fields along the way. Several lock cases share the goZmLockNum and uisZmLockNum fields and read
 * the shared iLockNumber values, and each of those cases reassigns the fields it uses. After the
 * switch, the zoom name and footer are set and goPanelZoom is shown.
 */
using UnityEngine;
using MyLibrary;

public partial class GameManager : MonoBehaviour {

	#region 拡大共通ボタン処理
	/// <summary>
	/// zoomType picks the close-up by exact, case-sensitive case label. itemNo is read only by the
	/// Item cases, which hand it to gbmSerifFotter, and by setFotterButtonForZoom at the end.
	/// </summary>
	public void baseZoomStartClick(string zoomType,int itemNo){
		
		// The sound plays before zoomType is looked at, so it plays for any call, including names
		// that no case matches.
		AudioMng.instance.playSE("asZoomSE");
		// Set unconditionally before the switch and not reset anywhere in this method.
		bZoomFlg=true;

		// 拡大BaseのDepthを上げる
		if(uisZoomBg){
			// In NGUI a widget with higher depth draws above lower-depth widgets in the same
			// panel, so 500 lifts the zoom backdrop over them.
			uisZoomBg.depth=500;
		}
		//ヘッダーボタンの画像変更
		uisHeaderHomeButton.spriteName="common_header_homeOff";
		uisHeaderHelpButton.spriteName="common_header_helpOff";
		uisHeaderHintButton.spriteName="common_header_hintOff";

		// An unknown zoomType matches no case, so nothing is built, but the flag, header,
		// sZoomObjName, footer and panel steps below still run.
		switch (zoomType) {		//View1
		// Item1 to Item9 run the same steps with their own numbered fields. Each points the footer
		// button at zoomEndClick, builds or reshows its item object, then calls callZmBgItem.
		case "Item1":
			callSerifFotter ();
			// These three fields are written after callSerifFotter returns, so they replace
			// whatever that call leaves in gbmSerifFotter. The footer then carries this call's
			// zoomType and itemNo, for example "Item1" with the number the caller passed.
			gbmSerifFotter.functionName = "zoomEndClick";
			gbmSerifFotter.strArgument = zoomType;
			gbmSerifFotter.intArgument = itemNo;
			// !goZmItem1 uses Unity's null-or-destroyed test. The object is built on the first
			// open or after it was destroyed. Otherwise the kept object is only reactivated and
			// keeps the state it had before.
			if (!goZmItem1) {
				// Every item slot builds from this same ZmItem1 prefab path. In this method the
				// slots differ only in the strArgument tag and the atlas set below.
				goZmItem1=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Item/ZmItem1",goPanelZoom.transform);
				// The button and sprite components are cached in fields at build time, so later
				// code can use them without another lookup.
				gbmZmItem1=(GameButtonManager)goZmItem1.GetComponent("GameButtonManager");		
				uisZmItem1Img=(UISprite)goZmItem1.GetComponent("UISprite");
				// Each copy of the shared prefab gets its own slot name in strArgument.
				gbmZmItem1.strArgument="Item1";
				// The atlas is taken from the goZmItem1Atlas object and assigned only on the first
				// build. A reactivated item keeps whichever atlas it already has.
				newAtlas1 = (UIAtlas)goZmItem1Atlas.GetComponent ("UIAtlas");
				uisZmItem1Img.atlas = newAtlas1;
			}else{
				goZmItem1.gameObject.SetActive(true);
			}
			// The Item cases call callZmBgItem. The scene-object cases below call callZmBg
			// instead.
			callZmBgItem ();
			break;
		// Same steps as Item1, using the Item2 fields and goZmItem2Atlas. Item3 to Item9 follow
		// the same way.
		case "Item2":
			callSerifFotter ();
			gbmSerifFotter.functionName = "zoomEndClick";
			gbmSerifFotter.strArgument = zoomType;
			gbmSerifFotter.intArgument = itemNo;
			if (!goZmItem2) {
				goZmItem2=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Item/ZmItem1",goPanelZoom.transform);
				gbmZmItem2=(GameButtonManager)goZmItem2.GetComponent("GameButtonManager");
				uisZmItem2Img=(UISprite)goZmItem2.GetComponent("UISprite");
				gbmZmItem2.strArgument="Item2";
				newAtlas2 = (UIAtlas)goZmItem2Atlas.GetComponent ("UIAtlas");
				uisZmItem2Img.atlas = newAtlas2;
			}else{
				goZmItem2.gameObject.SetActive(true);
			}
			callZmBgItem ();
			break;
		case "Item3":
			callSerifFotter ();
			gbmSerifFotter.functionName = "zoomEndClick";
			gbmSerifFotter.strArgument = zoomType;
			gbmSerifFotter.intArgument = itemNo;
			if (!goZmItem3) {
				goZmItem3=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Item/ZmItem1",goPanelZoom.transform);
				gbmZmItem3=(GameButtonManager)goZmItem3.GetComponent("GameButtonManager");
				uisZmItem3Img=(UISprite)goZmItem3.GetComponent("UISprite");
				gbmZmItem3.strArgument="Item3";
				newAtlas3 = (UIAtlas)goZmItem3Atlas.GetComponent ("UIAtlas");
				uisZmItem3Img.atlas = newAtlas3;
			}else{
				goZmItem3.gameObject.SetActive(true);
			}
			callZmBgItem ();
			break;
		case "Item4":
			callSerifFotter ();
			gbmSerifFotter.functionName = "zoomEndClick";
			gbmSerifFotter.strArgument = zoomType;
			gbmSerifFotter.intArgument = itemNo;
			if (!goZmItem4) {
				goZmItem4=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Item/ZmItem1",goPanelZoom.transform);
				gbmZmItem4=(GameButtonManager)goZmItem4.GetComponent("GameButtonManager");
				uisZmItem4Img=(UISprite)goZmItem4.GetComponent("UISprite");
				gbmZmItem4.strArgument="Item4";
				newAtlas4 = (UIAtlas)goZmItem4Atlas.GetComponent ("UIAtlas");
				uisZmItem4Img.atlas = newAtlas4;
			}else{
				goZmItem4.gameObject.SetActive(true);
			}
			callZmBgItem ();
			break;
		case "Item5":
			callSerifFotter ();
			gbmSerifFotter.functionName = "zoomEndClick";
			gbmSerifFotter.strArgument = zoomType;
			gbmSerifFotter.intArgument = itemNo;
			if (!goZmItem5) {
				goZmItem5=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Item/ZmItem1",goPanelZoom.transform);
				gbmZmItem5=(GameButtonManager)goZmItem5.GetComponent("GameButtonManager");
				uisZmItem5Img=(UISprite)goZmItem5.GetComponent("UISprite");
				gbmZmItem5.strArgument="Item5";
				newAtlas5 = (UIAtlas)goZmItem5Atlas.GetComponent ("UIAtlas");
				uisZmItem5Img.atlas = newAtlas5;
			}else{
				goZmItem5.gameObject.SetActive(true);
			}
			callZmBgItem ();
			break;
		case "Item6":
			callSerifFotter ();
			gbmSerifFotter.functionName = "zoomEndClick";
			gbmSerifFotter.strArgument = zoomType;
			gbmSerifFotter.intArgument = itemNo;
			if (!goZmItem6) {
				goZmItem6=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Item/ZmItem1",goPanelZoom.transform);
				gbmZmItem6=(GameButtonManager)goZmItem6.GetComponent("GameButtonManager");
				uisZmItem6Img=(UISprite)goZmItem6.GetComponent("UISprite");
				gbmZmItem6.strArgument="Item6";
				newAtlas6 = (UIAtlas)goZmItem6Atlas.GetComponent ("UIAtlas");
				uisZmItem6Img.atlas = newAtlas6;
			}else{
				goZmItem6.gameObject.SetActive(true);
			}
			callZmBgItem ();
			break;
		case "Item7":
			callSerifFotter ();
			gbmSerifFotter.functionName = "zoomEndClick";
			gbmSerifFotter.strArgument = zoomType;
			gbmSerifFotter.intArgument = itemNo;
			if (!goZmItem7) {
				goZmItem7=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Item/ZmItem1",goPanelZoom.transform);
				gbmZmItem7=(GameButtonManager)goZmItem7.GetComponent("GameButtonManager");
				uisZmItem7Img=(UISprite)goZmItem7.GetComponent("UISprite");
				gbmZmItem7.strArgument="Item7";
				newAtlas7 = (UIAtlas)goZmItem7Atlas.GetComponent ("UIAtlas");
				uisZmItem7Img.atlas = newAtlas7;
			}else{
				goZmItem7.gameObject.SetActive(true);
			}
			callZmBgItem ();
			break;
		case "Item8":
			callSerifFotter ();
			gbmSerifFotter.functionName = "zoomEndClick";
			gbmSerifFotter.strArgument = zoomType;
			gbmSerifFotter.intArgument = itemNo;
			if (!goZmItem8) {
				goZmItem8=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Item/ZmItem1",goPanelZoom.transform);
				gbmZmItem8=(GameButtonManager)goZmItem8.GetComponent("GameButtonManager");
				uisZmItem8Img=(UISprite)goZmItem8.GetComponent("UISprite");
				gbmZmItem8.strArgument="Item8";
				newAtlas8 = (UIAtlas)goZmItem8Atlas.GetComponent ("UIAtlas");
				uisZmItem8Img.atlas = newAtlas8;
			}else{
				goZmItem8.gameObject.SetActive(true);
			}
			callZmBgItem ();
			break;
		case "Item9":
			callSerifFotter ();
			gbmSerifFotter.functionName = "zoomEndClick";
			gbmSerifFotter.strArgument = zoomType;
			gbmSerifFotter.intArgument = itemNo;
			if (!goZmItem9) {
				goZmItem9=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Item/ZmItem1",goPanelZoom.transform);
				gbmZmItem9=(GameButtonManager)goZmItem9.GetComponent("GameButtonManager");
				uisZmItem9Img=(UISprite)goZmItem9.GetComponent("UISprite");
				gbmZmItem9.strArgument="Item9";
				newAtlas9 = (UIAtlas)goZmItem9Atlas.GetComponent ("UIAtlas");
				uisZmItem9Img.atlas = newAtlas9;
			}else{
				goZmItem9.gameObject.SetActive(true);
			}
			callZmBgItem ();
			break;
		// Bed skips the footer setup of the Item cases and goes straight to building or
		// reactivating its close-up.
		case "Bed":
			if (!goZmBed) {
				goZmBed=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View1/ZmBed",goPanelZoom.transform);
				// FindChild looks up the child by name. If the prefab has no ZmBedCover child, the
				// result is null and reading .gameObject throws.
				goZmBedCover =goZmBed.transform.FindChild("ZmBedCover").gameObject;
				uisZmBedCover=(UISprite)goZmBedCover.GetComponent("UISprite");
				// The cover's sprite and button are cached once, at build time, and are reused
				// across later opens.
				gbmZmBedCover=(GameButtonManager)goZmBedCover.GetComponent("GameButtonManager");
			}else{
				goZmBed.gameObject.SetActive(true);
			}
			callZmBg ();
			break;
		case "BedUnder":
			if (!goZmBedUnder) {
				goZmBedUnder=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View1/ZmBedUnder",goPanelZoom.transform);
				// Only the sprite is cached for BedUnder. callZmBg runs after either the build or
				// the reactivation.
				uisZmBedUnder=(UISprite)goZmBedUnder.GetComponent("UISprite");
			}else{
				goZmBedUnder.gameObject.SetActive(true);
			}
			callZmBg ();
			break;
		case "LoloPic":
			if (!goZmLoloPic) {
				goZmLoloPic=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View1/ZmLoloPic",goPanelZoom.transform);
			}else{
				goZmLoloPic.gameObject.SetActive(true);
			}
			callZmBg ();
			// The butterfly piece is added only while bButteflySetFlg is set, and only when
			// goZmButterfly is not already held, so repeat opens do not build another one.
			if(bButteflySetFlg){
				if (!goZmButterfly) {
					goZmButterfly=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View1/ZmLoloPicButterfly",goPanelZoom.transform);
				}
			}
			break;
		case "LuluPic":
			if (!goZmLuluPic) {
				goZmLuluPic=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View1/ZmLuluPic",goPanelZoom.transform);
				uisZmLuluPic=(UISprite)goZmLuluPic.GetComponent("UISprite");
				gbmZmLuluPic=(GameButtonManager)goZmLuluPic.GetComponent("GameButtonManager");
				// The four screws are considered only together with the first LuluPic build. Each
				// screw is skipped when its own OpenFlg is set, and each is placed with its own
				// vector, for example (-166.5, 24.5, 0) for the first screw.
				if(!bLuluWallScrew1OpenFlg){
					goLuluWallScrew1=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View1/LuluWallScrew1",goPanelZoom.transform,new Vector3(1f,1f,1f),new Vector3(-166.5f,24.5f,0));
				}
				if(!bLuluWallScrew2OpenFlg){
					goLuluWallScrew2=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View1/LuluWallScrew2",goPanelZoom.transform,new Vector3(1f,1f,1f),new Vector3(175f,28f,0));
				}
				if(!bLuluWallScrew3OpenFlg){
					goLuluWallScrew3=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View1/LuluWallScrew3",goPanelZoom.transform,new Vector3(1f,1f,1f),new Vector3(-168f,-157f,0));
				}
				if(!bLuluWallScrew4OpenFlg){
					goLuluWallScrew4=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View1/LuluWallScrew4",goPanelZoom.transform,new Vector3(1f,1f,1f),new Vector3(171f,-155f,0));
				}
			}else{
				goZmLuluPic.gameObject.SetActive(true);
			}
			callZmBg();
			break;
		case "Desk":
			// Cleared on every Desk open, before the build-or-reactivate step, so each Desk open
			// starts with bDeskOpenFlg false.
			bDeskOpenFlg = false;
			if (!goZmDesk) {
				goZmDesk=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View1/ZmDesk",goPanelZoom.transform);
				// The PullOut child, the DeskLock child and that child's BoxCollider are cached on
				// the first build only. bcZmDeskLockCollider gives direct access to the lock's
				// collider.
				goZmDeskPullOut=goZmDesk.transform.FindChild("PullOut").gameObject;
				goZmDeskLockCollider=goZmDesk.transform.FindChild("DeskLock").gameObject;
				bcZmDeskLockCollider =(BoxCollider)goZmDeskLockCollider.GetComponent("BoxCollider");
			}else{
				goZmDesk.gameObject.SetActive(true);
			}
			callZmBg();
			break;
		case "DeskLock":
			if (!goZmDeskLock) {
				goZmDeskLock=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View1/ZmDeskLock",goPanelZoom.transform);
			}else{
				goZmDeskLock.gameObject.SetActive(true);
			}
			// Re-read on every open, as with the other shared lock digit fields, so the digits
			// point at this lock's children and show the stored numbers.
			goZmLockNum1=goZmDeskLock.transform.FindChild("ImgNum1").gameObject;
			goZmLockNum2=goZmDeskLock.transform.FindChild("ImgNum2").gameObject;
			goZmLockNum3=goZmDeskLock.transform.FindChild("ImgNum3").gameObject;
			goZmLockNum4=goZmDeskLock.transform.FindChild("ImgNum4").gameObject;
			uisZmLockNum1=(UISprite)goZmLockNum1.GetComponent("UISprite");
			uisZmLockNum2=(UISprite)goZmLockNum2.GetComponent("UISprite");
			uisZmLockNum3=(UISprite)goZmLockNum3.GetComponent("UISprite");
			uisZmLockNum4=(UISprite)goZmLockNum4.GetComponent("UISprite");
			// Each digit sprite name is the colour prefix plus the stored digit. For example,
			// iLockNumber1 = 7 gives "NumberBlue7".
			uisZmLockNum1.spriteName="NumberBlue"+iLockNumber1.ToString();
			uisZmLockNum2.spriteName="NumberBlue"+iLockNumber2.ToString();
			uisZmLockNum3.spriteName="NumberBlue"+iLockNumber3.ToString();
			uisZmLockNum4.spriteName="NumberBlue"+iLockNumber4.ToString();
			callZmBg();
			break;
			//View2
		case "WindowBg2":
			if (!goZmWindowBg2) {
				goZmWindowBg2=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View2/ZmWindowBg2",goPanelZoom.transform);
			}else{
				goZmWindowBg2.gameObject.SetActive(true);
			}
			callZmBg();
			// With bMirrorSetFlg set, the three mirror pieces are built after callZmBg under
			// goPanelZoom, and SunShine is given its own placement vector (181, 154, 0).
			if(bMirrorSetFlg){
				goMirrorOnGreenObj=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View2/MirrorOnGreenObj",goPanelZoom.transform);
				goShineOnMirror2=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View2/ShineOnMirror2",goPanelZoom.transform);
				goSunShine=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View2/SunShine",goPanelZoom.transform,new Vector3(1f,1f,1f),new Vector3(181f,154f,0));
			}
			break;
		case "FloorBg2":
			if (!goZmFloorBg2) {
				goZmFloorBg2=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View2/ZmFloorBg2",goPanelZoom.transform);
				// The floor sprite is cached once. goOpenFloor is added below only when
				// bFloorOpenFlg is set.
				uisZmFloorBg2=(UISprite)goZmFloorBg2.GetComponent("UISprite");
			}else{
				goZmFloorBg2.gameObject.SetActive(true);
			}
			callZmBg();
			if(bFloorOpenFlg){
				goOpenFloor=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View2/ZmFloorOpenBg2",goPanelZoom.transform);
			}
			break;
		case "BoxBg2":
			if (!goZmBoxBg2) {
				goZmBoxBg2=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View2/ZmBoxBg2",goPanelZoom.transform);
				// The cover, its sprite and button, and the four mark children are found by name
				// on the first build. Each of these children must exist in the ZmBoxBg2 prefab.
				goZmBoxBg2Cover =goZmBoxBg2.transform.FindChild("ZmBoxCoverBg2").gameObject;
				uisZmBoxBg2=(UISprite)goZmBoxBg2Cover.GetComponent("UISprite");
				gbmZmBoxBg2=(GameButtonManager)goZmBoxBg2Cover.GetComponent("GameButtonManager");
				goCircleOnBox=goZmBoxBg2.transform.FindChild("CircleOnBox").gameObject;
				goSquareOnBox=goZmBoxBg2.transform.FindChild("SquareOnBox").gameObject;
				goTriangleOnBox=goZmBoxBg2.transform.FindChild("TriangleOnBox").gameObject;
				goGreenOnBox=goZmBoxBg2.transform.FindChild("MarkOnBox").gameObject;
				// The four marks are switched on only inside the first-build branch, so
				// bBoxOpenFlg is read when the box is first built. A reactivated box keeps the
				// marks' earlier state.
				if(bBoxOpenFlg){
					goCircleOnBox.SetActive(true);
					goSquareOnBox.SetActive(true);
					goTriangleOnBox.SetActive(true);
					goGreenOnBox.SetActive(true);
				}
			}else{
				goZmBoxBg2.gameObject.SetActive(true);
			}
			callZmBg();
			break;
			
			//View3
		case "PictureBg3":
			if (!goZmPictureBg3) {
				goZmPictureBg3=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View3/ZmPictureBg3",goPanelZoom.transform);
			}else{
				goZmPictureBg3.gameObject.SetActive(true);
			}
			callZmBg();
			break;
		case "DoorRock":
			if (!goZmDoorLockBg3) {
				goZmDoorLockBg3=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View3/ZmDoorLockBg3",goPanelZoom.transform);
				// The red and blue lock parts and their bars are each cached with their sprites,
				// so four child names must exist in ZmDoorLockBg3.
				goZmDoorLockRedBg3=goZmDoorLockBg3.transform.FindChild("DoorLockRedBg3").gameObject;
				uisZmDoorLockRedBg3=(UISprite)goZmDoorLockRedBg3.GetComponent("UISprite");
				goZmDoorLockBarRedBg3=goZmDoorLockBg3.transform.FindChild("DoorLockBarRedBg3").gameObject;
				uisZmDoorLockBarRedBg3=(UISprite)goZmDoorLockBarRedBg3.GetComponent("UISprite");
				goZmDoorLockBlueBg3=goZmDoorLockBg3.transform.FindChild("DoorLockBlueBg3").gameObject;
				uisZmDoorLockBlueBg3=(UISprite)goZmDoorLockBlueBg3.GetComponent("UISprite");
				goZmDoorLockBarBlueBg3=goZmDoorLockBg3.transform.FindChild("DoorLockBarBlueBg3").gameObject;
				uisZmDoorLockBarBlueBg3=(UISprite)goZmDoorLockBarBlueBg3.GetComponent("UISprite");
				// With challengeStageNum at 2 or more, the first build hides the red lock and
				// changes the red bar's sprite. At 1, both keep their prefab settings.
				if(GameinfoScript.challengeStageNum>=2){
					goZmDoorLockRedBg3.SetActive(false);
					uisZmDoorLockBarRedBg3.spriteName="bg3_ZmDoorLockUeOpen";
				}
			}else{
				goZmDoorLockBg3.gameObject.SetActive(true);
			}
			callZmBg();
			break;
			
		case "DeskBg4":
			if (!goZmDeskBg4) {
				goZmDeskBg4=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View4/ZmDeskBg4",goPanelZoom.transform);
				// The scoop is built with the first desk build unless bScoopGetFlg is set. It is a
				// sibling under goPanelZoom, not a child of the desk.
				if(!bScoopGetFlg){
					goScoop=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View4/Scoop",goPanelZoom.transform);
				}
			}else{
				goZmDeskBg4.gameObject.SetActive(true);
			}
			callZmBg();
			break;
		case "Shelf":
			if (!goZmShelfBg4) {
				goZmShelfBg4=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View4/ZmShelfBg4",goPanelZoom.transform);
				goZmShelfUnderBg4 =goZmShelfBg4.transform.FindChild("ShelfUnderCover").gameObject;
				uisZmShelfUnderBg4=(UISprite)goZmShelfUnderBg4.GetComponent("UISprite");
				gbmZmShelfUnderBg4=(GameButtonManager)goZmShelfUnderBg4.GetComponent("GameButtonManager");
				goZmShelfUpperBg4 =goZmShelfBg4.transform.FindChild("ShelfUpperCover").gameObject;
				uisZmShelfUpperBg4=(UISprite)goZmShelfUpperBg4.GetComponent("UISprite");
				gbmZmShelfUpperBg4=(GameButtonManager)goZmShelfUpperBg4.GetComponent("GameButtonManager");
				// With the shelf lock released, the upper cover's button is pointed at
				// shelfUpperCoverClick with 0 and "Open". Otherwise it keeps the prefab's own
				// settings. This also happens only on the first build.
				if(bShelfLockReleaseFlg){
					gbmZmShelfUpperBg4.functionName="shelfUpperCoverClick";
					gbmZmShelfUpperBg4.intArgument=0;
					gbmZmShelfUpperBg4.strArgument="Open";
				}
			}else{
				goZmShelfBg4.gameObject.SetActive(true);
			}
			callZmBg();
			break;
		// This label starts with a lowercase letter and is separate from "Shelf". A string switch
		// is case-sensitive, so callers must pass this exact spelling.
		case "shelfUpperCover":
			if (!goZmShelfLockBg4) {
				goZmShelfLockBg4=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View4/ZmShelfLock",goPanelZoom.transform);
			}else{
				goZmShelfLockBg4.gameObject.SetActive(true);
			}
			callZmBg();
			// Only three digits are re-pointed here, so goZmLockNum4 and uisZmLockNum4 still hold
			// whatever an earlier lock case set.
			goZmLockNum1=goZmShelfLockBg4.transform.FindChild("ImgNum1").gameObject;
			goZmLockNum2=goZmShelfLockBg4.transform.FindChild("ImgNum2").gameObject;
			goZmLockNum3=goZmShelfLockBg4.transform.FindChild("ImgNum3").gameObject;
			uisZmLockNum1=(UISprite)goZmLockNum1.GetComponent("UISprite");
			uisZmLockNum2=(UISprite)goZmLockNum2.GetComponent("UISprite");
			uisZmLockNum3=(UISprite)goZmLockNum3.GetComponent("UISprite");
			// Brown digits use the same iLockNumber fields as the blue locks. For example,
			// iLockNumber2 = 0 gives "NumberBrown0".
			uisZmLockNum1.spriteName="NumberBrown"+iLockNumber1.ToString();
			uisZmLockNum2.spriteName="NumberBrown"+iLockNumber2.ToString();
			uisZmLockNum3.spriteName="NumberBrown"+iLockNumber3.ToString();
			break;
		case "Clock":
			if (!goZmClockBg4) {
				goZmClockBg4=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View4/ZmClockBg4",goPanelZoom.transform);
			}else{
				goZmClockBg4.gameObject.SetActive(true);
			}
			callZmBg();
			break;
		case "Wall":
			if (!goZmWallBg4) {
				goZmWallBg4=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View4/ZmWallBg4",goPanelZoom.transform);
			}else{
				goZmWallBg4.gameObject.SetActive(true);
			}
			// WallPass is added when bMirrorShineFlg is set, and it is built before callZmBg runs
			// for this case.
			if(bMirrorShineFlg){
				goWallPass=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View4/WallPass",goPanelZoom.transform);
			}
			callZmBg();
			break;
		case "LaundryPole":
			if (!goZmPole) {
				goZmPole=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View5/ZmPole",goPanelZoom.transform);
			}else{
				goZmPole.gameObject.SetActive(true);
			}
			callZmBg();
			// PlayerPrefs.GetInt returns 0 for a missing key, so the gallery piece appears until
			// iGalleryNo06 is stored as non-zero. It goes under goUIPanel rather than the zoom
			// panel.
			if(PlayerPrefs.GetInt("iGalleryNo06")==0){
				goGalleryZmItem=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/GalleryObj/Gallery6",goUIPanel.transform);
			}
			// Either the dried laundry or the plain laundry object is built, depending on
			// bClothDrySetFlg, so exactly one of the two is added on each LaundryPole open.
			if(bClothDrySetFlg){
				goZmPoleLaundryDry=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View5/ZmPoleLaundryDry",goPanelZoom.transform);
				//最終チャレンジのみ
				if(GameinfoScript.challengeStageNum>=4){
					// Each garment is built and its sprite cached in a field right away, so the
					// four sprites can be set straight after creation.
					goZmPoleTShirts=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View5/ZmPoleTShirts",goPanelZoom.transform);
					uisZmPoleTShirts=(UISprite)goZmPoleTShirts.GetComponent("UISprite");
					uisZmPoleTShirts.spriteName="";
					goZmPoleSkirt=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View5/ZmPoleSkirt",goPanelZoom.transform);
					uisZmPoleSkirt=(UISprite)goZmPoleSkirt.GetComponent("UISprite");
					uisZmPoleSkirt.spriteName="";
					goZmPoleShirts=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View5/ZmPoleShirt",goPanelZoom.transform);
					uisZmPoleShirts=(UISprite)goZmPoleShirts.GetComponent("UISprite");
					uisZmPoleShirts.spriteName="";
					goZmPoleOnepiece=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View5/ZmPoleOnepiece",goPanelZoom.transform);
					uisZmPoleOnepiece=(UISprite)goZmPoleOnepiece.GetComponent("UISprite");
					uisZmPoleOnepiece.spriteName="";
				}
			}else{
				goZmPoleLaundry=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View5/ZmPoleLaundry",goPanelZoom.transform);
			}
			break;
		case "Flowerbed":
			if (!goZmFlowerbed) {
				goZmFlowerbed=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View5/ZmFlowerbed",goPanelZoom.transform);
			}else{
				goZmFlowerbed.gameObject.SetActive(true);
			}
			callZmBg();
			// With bFlowerbedCompFlg set, five pieces are built and each sprite's alpha is set to
			// 1, so they show at full opacity. uisGround and uisHole are kept in fields, while the
			// other three sprites stay local.
			if(bFlowerbedCompFlg){
				goTsubomi=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View5/Tsubomi",goPanelZoom.transform);
				UISprite usTsubomi = (UISprite)goTsubomi.GetComponent ("UISprite");
				usTsubomi.alpha = 1;
				goFlower=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View5/Flower",goPanelZoom.transform);
				UISprite usFlower = (UISprite)goFlower.GetComponent ("UISprite");
				usFlower.alpha = 1;
				goGround=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View5/Ground",goPanelZoom.transform);
				uisGround =(UISprite)goGround.GetComponent("UISprite");
				uisGround.alpha = 1;
				goHole=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View5/Hole",goPanelZoom.transform);
				uisHole=(UISprite)goHole.GetComponent("UISprite");
				uisHole.alpha = 1;
				goSoil=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View5/Soil",goPanelZoom.transform);
				UISprite usSoil = (UISprite)goSoil.GetComponent ("UISprite");
				usSoil.alpha = 1;
			}
			break;
		case "BlueBox":
			if (!goZmBlueBox) {
				goZmBlueBox=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View6/ZmBlueBox",goPanelZoom.transform);
				// The cover and its sprite and button are cached on the first build. The digit
				// lookups below rely on goZmBlueBoxCover already being set.
				goZmBlueBoxCover=goZmBlueBox.transform.FindChild("BlueBoxCover").gameObject;
				uisZmBlueBoxCover=(UISprite)goZmBlueBoxCover.GetComponent("UISprite");
				gbmZmBlueBoxCover=(GameButtonManager)goZmBlueBoxCover.GetComponent("GameButtonManager");
			}else{
				goZmBlueBox.gameObject.SetActive(true);
			}
			// As with the desk lock, the shared goZmLockNum fields are re-read on every open, so
			// they point at this lock's children even after another lock was opened.
			goZmLockNum1=goZmBlueBoxCover.transform.FindChild("ImgNum1").gameObject;
			goZmLockNum2=goZmBlueBoxCover.transform.FindChild("ImgNum2").gameObject;
			goZmLockNum3=goZmBlueBoxCover.transform.FindChild("ImgNum3").gameObject;
			goZmLockNum4=goZmBlueBoxCover.transform.FindChild("ImgNum4").gameObject;
			uisZmLockNum1=(UISprite)goZmLockNum1.GetComponent("UISprite");
			uisZmLockNum2=(UISprite)goZmLockNum2.GetComponent("UISprite");
			uisZmLockNum3=(UISprite)goZmLockNum3.GetComponent("UISprite");
			uisZmLockNum4=(UISprite)goZmLockNum4.GetComponent("UISprite");
			uisZmLockNum1.spriteName="NumberBlue"+iLockNumber1.ToString();
			uisZmLockNum2.spriteName="NumberBlue"+iLockNumber2.ToString();
			uisZmLockNum3.spriteName="NumberBlue"+iLockNumber3.ToString();
			uisZmLockNum4.spriteName="NumberBlue"+iLockNumber4.ToString();
			// When bBlueBoxLockReleaseFlg is set, the cover's four DownBtn children are found and
			// hidden. Without the flag they are left as they are.
			if(bBlueBoxLockReleaseFlg){
				goZmBlueBoxCoverBtn1=goZmBlueBoxCover.transform.FindChild("DownBtn1").gameObject;
				goZmBlueBoxCoverBtn2=goZmBlueBoxCover.transform.FindChild("DownBtn2").gameObject;
				goZmBlueBoxCoverBtn3=goZmBlueBoxCover.transform.FindChild("DownBtn3").gameObject;
				goZmBlueBoxCoverBtn4=goZmBlueBoxCover.transform.FindChild("DownBtn4").gameObject;
				goZmBlueBoxCoverBtn1.SetActive(false);
				goZmBlueBoxCoverBtn2.SetActive(false);
				goZmBlueBoxCoverBtn3.SetActive(false);
				goZmBlueBoxCoverBtn4.SetActive(false);
			}
			callZmBg();
			break;
		case "WallPaint":
			if (!goZmWallPaint) {
				goZmWallPaint=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View7/ZmWallPaint",goPanelZoom.transform);
			}else{
				goZmWallPaint.gameObject.SetActive(true);
			}
			callZmBg();
			break;
		case "WashStand":
			if (!goZmWashStand) {
				goZmWashStand=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View7/ZmWashStand",goPanelZoom.transform);
			}else{
				goZmWashStand.gameObject.SetActive(true);
			}
			// With bFaucetSetFlg set, the handle is added and its BoxCollider kept in
			// bcZmWashStandHandle. This step runs on each WashStand open, outside the reuse check
			// above.
			if(bFaucetSetFlg){
				goZmWashStandHandle=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View7/ZmWashStandHandle",goPanelZoom.transform);
				bcZmWashStandHandle=(BoxCollider)goZmWashStandHandle.GetComponent("BoxCollider");
			}
			callZmBg();
			break;
		case "Planter":
			if (!goZmPlanter) {
				goZmPlanter=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View8/ZmPlanter",goPanelZoom.transform);
				// The movable Planter child, its sprite and its BoxCollider are cached on the
				// first build only.
				goZmMovePlanter=goZmPlanter.transform.FindChild("Planter").gameObject;
				uisZmMovePlanter=(UISprite)goZmMovePlanter.GetComponent("UISprite");
				bcZmMovePlanter=(BoxCollider)goZmMovePlanter.GetComponent("BoxCollider");
			}else{
				goZmPlanter.gameObject.SetActive(true);
			}
			// Same gallery rule as the laundry pole: Gallery17 is added under goUIPanel while
			// iGalleryNo17 reads 0, including when the key was never stored.
			if(PlayerPrefs.GetInt("iGalleryNo17")==0){
				goGalleryZmItem=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/GalleryObj/Gallery17",goUIPanel.transform);
			}
			callZmBg();
			break;
		case "Post":
			if (!goZmPost) {
				goZmPost=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View8/ZmPost",goPanelZoom.transform);
				// The post cover's sprite and button are cached on the first build. The digit
				// lookups below then search under that cover.
				goZmPostCover=goZmPost.transform.FindChild("PostCover").gameObject;
				uisZmPostCover=(UISprite)goZmPostCover.GetComponent("UISprite");
				gbmZmPostCover=(GameButtonManager)goZmPostCover.GetComponent("GameButtonManager");
			}else{
				goZmPost.gameObject.SetActive(true);
			}
			callZmBg();
			// Post is the only case here that also fills goZmLockNum5 and shows iLockNumber5, for
			// five brown digits in all. Its digits are re-read after callZmBg.
			goZmLockNum1=goZmPostCover.transform.FindChild("ImgNum1").gameObject;
			goZmLockNum2=goZmPostCover.transform.FindChild("ImgNum2").gameObject;
			goZmLockNum3=goZmPostCover.transform.FindChild("ImgNum3").gameObject;
			goZmLockNum4=goZmPostCover.transform.FindChild("ImgNum4").gameObject;
			goZmLockNum5=goZmPostCover.transform.FindChild("ImgNum5").gameObject;
			uisZmLockNum1=(UISprite)goZmLockNum1.GetComponent("UISprite");
			uisZmLockNum2=(UISprite)goZmLockNum2.GetComponent("UISprite");
			uisZmLockNum3=(UISprite)goZmLockNum3.GetComponent("UISprite");
			uisZmLockNum4=(UISprite)goZmLockNum4.GetComponent("UISprite");
			uisZmLockNum5=(UISprite)goZmLockNum5.GetComponent("UISprite");
			uisZmLockNum1.spriteName="NumberBrown"+iLockNumber1.ToString();
			uisZmLockNum2.spriteName="NumberBrown"+iLockNumber2.ToString();
			uisZmLockNum3.spriteName="NumberBrown"+iLockNumber3.ToString();
			uisZmLockNum4.spriteName="NumberBrown"+iLockNumber4.ToString();
			uisZmLockNum5.spriteName="NumberBrown"+iLockNumber5.ToString();
			break;
		case "Washer":
			if (!goZmWahser) {
				goZmWahser=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View9/ZmWasher",goPanelZoom.transform);
				// The washer's collider, button, cover, two handles and ZmWashLump sprite are
				// cached on the first build. The fields keep the Wahser spelling.
				bcZmWahser=(BoxCollider)goZmWahser.GetComponent("BoxCollider");
				gbmZmWahser=(GameButtonManager)goZmWahser.GetComponent("GameButtonManager");
				goZmWasherCover=goZmWahser.transform.FindChild("ZmWashCover").gameObject;
				uisZmWahserCover=(UISprite)goZmWasherCover.GetComponent("UISprite");
				goZmWahserHandle1=goZmWahser.transform.FindChild("ZmWashHandle1").gameObject;
				goZmWahserHandle2=goZmWahser.transform.FindChild("ZmWashHandle2").gameObject;
				goZmWahserLump=goZmWahser.transform.FindChild("ZmWashLump").gameObject;
				uisZmWahserLump=(UISprite)goZmWahserLump.GetComponent("UISprite");
			}else{
				goZmWahser.gameObject.SetActive(true);
			}
			if(PlayerPrefs.GetInt("iGalleryNo16")==0){
				goGalleryZmItem=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/GalleryObj/Gallery16",goUIPanel.transform);
			}
			callZmBg();
			break;
		case "GroundBg9":
			if (!goZmGroundBg9) {
				goZmGroundBg9=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View9/ZmGroundBg9",goPanelZoom.transform);
				// The hole is added only in the first-build branch with alpha 1, so a later change
				// to bHoleBg9Flg shows only if goZmGroundBg9 is built again.
				if(bHoleBg9Flg==true){
					goZmGroundHoleBg9=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View9/ZmGroundHoleBg9",goPanelZoom.transform);
					uisZmGroundHoleBg9=(UISprite)goZmGroundHoleBg9.GetComponent("UISprite");
					uisZmGroundHoleBg9.alpha=1;
				}
			}else{
				goZmGroundBg9.gameObject.SetActive(true);
			}
			callZmBg();
			break;
		case "Refrigerator":
			goZmRefrigerator=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View11/ZmRefrigerator",goPanelZoom.transform);
			gbmZmRefrigerator=goZmRefrigerator.GetComponent<GameButtonManager>();
			// RefrigeratorLockCollider must be a child of the fridge prefab, because it is looked
			// up right after the fridge is built.
			goRefrigeratorLockCollider=goZmRefrigerator.transform.FindChild("RefrigeratorLockCollider").gameObject;
			//鍵を開けた場合に鍵を外す
			if(bRefrigeratorLockReleaseFlg){
				goRefrigeratorLockCollider.SetActive(false);
			}
			callZmBg();
			break;
		case "RefrigeratorLock":
			// The fridge lock re-points the first three shared digit fields and shows them as
			// brown digits from iLockNumber1 to iLockNumber3.
			goZmRefrigeratorLock=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View11/ZmRefrigeratorLock",goPanelZoom.transform);
			goZmLockNum1=goZmRefrigeratorLock.transform.FindChild("ImgNum1").gameObject;
			goZmLockNum2=goZmRefrigeratorLock.transform.FindChild("ImgNum2").gameObject;
			goZmLockNum3=goZmRefrigeratorLock.transform.FindChild("ImgNum3").gameObject;
			uisZmLockNum1=(UISprite)goZmLockNum1.GetComponent("UISprite");
			uisZmLockNum2=(UISprite)goZmLockNum2.GetComponent("UISprite");
			uisZmLockNum3=(UISprite)goZmLockNum3.GetComponent("UISprite");
			uisZmLockNum1.spriteName="NumberBrown"+iLockNumber1.ToString();
			uisZmLockNum2.spriteName="NumberBrown"+iLockNumber2.ToString();
			uisZmLockNum3.spriteName="NumberBrown"+iLockNumber3.ToString();
			callZmBg();
			break;
		case "DeskBg11":
			goZmDeskBg11=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View11/ZmDeskBg11",goPanelZoom.transform);
			callZmBg();
			break;
		case "ShelfBg12":
			goZmShelfBg12=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View12/ZmShelfBg12",goPanelZoom.transform);
			uisZmShelfBg12=(UISprite)goZmShelfBg12.GetComponent("UISprite");
			// With bShelfLockBg12ReleaseFlg set, the UpperCollider sprite and the shelf's own
			// sprite are enabled and the LockCollider child is deactivated. The lock collider is
			// held only in a local variable.
			if(bShelfLockBg12ReleaseFlg){
				goZmShelfBg12UpperCollider=goZmShelfBg12.transform.FindChild("UpperCollider").gameObject;
				uisZmShelfBg12UpperCollider=(UISprite)goZmShelfBg12UpperCollider.GetComponent("UISprite");
				uisZmShelfBg12UpperCollider.enabled=true;
				
				//背景のロックを消す
				GameObject goZmShelfBg12LockCollider=goZmShelfBg12.transform.FindChild("LockCollider").gameObject;
				goZmShelfBg12LockCollider.SetActive(false);
				
				uisZmShelfBg12.enabled=true;
			}
			callZmBg();
			break;
		case "ShelfBg12Lock":
			if (!goZmShelfBg12Lock) {
				goZmShelfBg12Lock=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View12/ZmShelfBg12Lock",goPanelZoom.transform);
			}else{
				goZmShelfBg12Lock.gameObject.SetActive(true);
			}
			callZmBg();
			// This colour lock fills goZmLockColorNum1 to 3 and their sprites but sets no sprite
			// names, unlike the numeric locks.
			goZmLockColorNum1=goZmShelfBg12Lock.transform.FindChild("ImgNum1").gameObject;
			goZmLockColorNum2=goZmShelfBg12Lock.transform.FindChild("ImgNum2").gameObject;
			goZmLockColorNum3=goZmShelfBg12Lock.transform.FindChild("ImgNum3").gameObject;
			uisZmLockColorNum1=(UISprite)goZmLockColorNum1.GetComponent("UISprite");
			uisZmLockColorNum2=(UISprite)goZmLockColorNum2.GetComponent("UISprite");
			uisZmLockColorNum3=(UISprite)goZmLockColorNum3.GetComponent("UISprite");
			break;
		case "Oven":
			goZmOven=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View12/ZmOven",goPanelZoom.transform);
			// The oven's button and its ZmOvenCover child sprite are cached straight after
			// building.
			gbmZmOven = (GameButtonManager)goZmOven.GetComponent("GameButtonManager");
			goZmOvenCover=goZmOven.transform.FindChild("ZmOvenCover").gameObject;
			uisZmOvenCover=(UISprite)goZmOvenCover.GetComponent("UISprite");
			callZmBg();
			break;
		case "Bathtub":
			goZmBathtub=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View15/ZmBathtub",goPanelZoom.transform);
			callZmBg();
			break;
		case "WindowBg15":
			goZmWindowBg15=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View15/ZmWindowBg15",goPanelZoom.transform);
			// The box cover is a separate object under goPanelZoom, not a child of ZmWindowBg15,
			// so LockCollider is looked up on the cover.
			goZmWindowBoxCover=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View15/ZmWindowBoxCover",goPanelZoom.transform);
			goZmWindowBg15LockCollider=goZmWindowBoxCover.transform.FindChild("LockCollider").gameObject;
			//鍵を開けた場合に鍵を外す
			if(bBoxBg15LockReleaseFlg){
				goZmWindowBg15LockCollider.SetActive(false);
			}
			uisZmWindowBoxCover=(UISprite)goZmWindowBoxCover.GetComponent("UISprite");
			gbmZmWindowBoxCover=(GameButtonManager)goZmWindowBoxCover.GetComponent("GameButtonManager");
			callZmBg();
			break;
		case "FloorBg15":
			goZmFloorBg15=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View15/ZmFloorBg15",goPanelZoom.transform);
			callZmBg();
			break;
		case "BoxBg15Lock":
			// Four brown digits from iLockNumber1 to iLockNumber4, in the same format as the shelf
			// and post locks.
			goZmBoxBg15Lock=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View15/ZmBoxBg15Lock",goPanelZoom.transform);
			goZmLockNum1=goZmBoxBg15Lock.transform.FindChild("ImgNum1").gameObject;
			goZmLockNum2=goZmBoxBg15Lock.transform.FindChild("ImgNum2").gameObject;
			goZmLockNum3=goZmBoxBg15Lock.transform.FindChild("ImgNum3").gameObject;
			goZmLockNum4=goZmBoxBg15Lock.transform.FindChild("ImgNum4").gameObject;
			uisZmLockNum1=(UISprite)goZmLockNum1.GetComponent("UISprite");
			uisZmLockNum2=(UISprite)goZmLockNum2.GetComponent("UISprite");
			uisZmLockNum3=(UISprite)goZmLockNum3.GetComponent("UISprite");
			uisZmLockNum4=(UISprite)goZmLockNum4.GetComponent("UISprite");
			uisZmLockNum1.spriteName="NumberBrown"+iLockNumber1.ToString();
			uisZmLockNum2.spriteName="NumberBrown"+iLockNumber2.ToString();
			uisZmLockNum3.spriteName="NumberBrown"+iLockNumber3.ToString();
			uisZmLockNum4.spriteName="NumberBrown"+iLockNumber4.ToString();
			callZmBg();
			break;
		case "Hook":	// かべのフック View17
			goZmHook=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View17/ZmHook",goPanelZoom.transform);
			callZmBg();
			break;
		case "FireplaceBox":	// 暖炉脇の箱View17
			goZmFireplaceBox=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View17/ZmFireplaceBox",goPanelZoom.transform);
			goZmFireplaceBoxCover=goZmFireplaceBox.transform.FindChild("BoxCover").gameObject;
			uisZmFireplaceBoxCover=(UISprite)goZmFireplaceBoxCover.GetComponent("UISprite");
			gbmZmFireplaceBoxCover=(GameButtonManager)goZmFireplaceBoxCover.GetComponent("GameButtonManager");
			//箱のマークを可視化
			goZmFireplaceBoxGreen=goZmFireplaceBoxCover.transform.FindChild("ImgGreen").gameObject;
			// The green mark is only ever switched on here. When bFireplaceBoxReleaseFlg is false,
			// it keeps the state it has in the prefab.
			if(bFireplaceBoxReleaseFlg==true){
				goZmFireplaceBoxGreen.SetActive(true);
			}
			// The colour lock fields are reused, now four of them, replacing what ShelfBg12Lock
			// set.
			goZmLockColorNum1=goZmFireplaceBoxCover.transform.FindChild("ImgNum1").gameObject;
			goZmLockColorNum2=goZmFireplaceBoxCover.transform.FindChild("ImgNum2").gameObject;
			goZmLockColorNum3=goZmFireplaceBoxCover.transform.FindChild("ImgNum3").gameObject;
			goZmLockColorNum4=goZmFireplaceBoxCover.transform.FindChild("ImgNum4").gameObject;
			uisZmLockColorNum1=(UISprite)goZmLockColorNum1.GetComponent("UISprite");
			uisZmLockColorNum2=(UISprite)goZmLockColorNum2.GetComponent("UISprite");
			uisZmLockColorNum3=(UISprite)goZmLockColorNum3.GetComponent("UISprite");
			uisZmLockColorNum4=(UISprite)goZmLockColorNum4.GetComponent("UISprite");
			callZmBg();
			break;
		case "Carpet":	// じゅうたん View18
			goZmCarpet=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View18/ZmCarpet",goPanelZoom.transform);
			callZmBg();
			break;
		case "Sofa":
			goZmSofa=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View18/ZmSofa",goPanelZoom.transform);
			// The cushion is a separate object beside the sofa, with its sprite and button cached.
			goZmCusion=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View18/ZmCusion",goPanelZoom.transform);
			uisZmCusion=(UISprite)goZmCusion.GetComponent("UISprite");
			gbmZmCusion=(GameButtonManager)goZmCusion.GetComponent("GameButtonManager");
			callZmBg();
			break;
		case "TresureBox":
			goZmTresureBox=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View18/ZmTresureBox",goPanelZoom.transform);
			// For the treasure box only the cover's GameObject is kept. No sprite or button is
			// cached.
			goZmTresureBoxCover=goZmTresureBox.transform.FindChild("TresureBoxCover").gameObject;
			callZmBg();
			break;
		case "WallBg19":
			goZmWallBg19=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View19/ZmWallBg19",goPanelZoom.transform);
			// Gallery3 follows the same PlayerPrefs rule as the other gallery pieces and is added
			// under goUIPanel.
			if(PlayerPrefs.GetInt("iGalleryNo03")==0){
				goGalleryZmItem=MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/GalleryObj/Gallery3",goUIPanel.transform);
			}
			callZmBg();
			break;
		}

		// Written once this case's objects exist, for example "Desk" after a desk open.
		sZoomObjName=zoomType;
		// The footer gets the same zoomType and itemNo. For the Item cases this runs after
		// gbmSerifFotter was set above.
		setFotterButtonForZoom(zoomType,itemNo);
		// The zoom panel is shown last, after every piece for this zoomType has been built or
		// reactivated under it.
		goPanelZoom.gameObject.SetActive(true);
	}
	#endregion 拡大共通ボタン処理


	
}
