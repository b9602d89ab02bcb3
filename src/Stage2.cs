/*
 * Runs stage two of the game as a MonoBehaviour that shares its GameObject with a GameManager,
 * forwarding shared behaviour to the manager's base* methods and adding the stage's own puzzle
 * logic. Click handlers are wired by method-name strings, such as gbmSerifFotter.functionName =
 * "zoomEndClick", so other components reach these methods by name. The steps use GameManager flags
 * (item obtained or selected, box, floor, mirror and lock state), the screw and key flags here,
 * and prefab instances spawned into the zoom panel. zoomStartClick clears every spawned object
 * before it opens a zoom, and zoomEndClick often reopens the zoom an item came from. Puzzle
 * results chain together: key change, screws, shapes in the box, mirror shine, lock code, blue
 * key, door.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Stage2 : MonoBehaviour
{
	/// <summary>
	/// Prefab instances spawned under goPanelZoom while a zoom is open. Each is destroyed and set
	/// to null when the zoom changes, so a non-null value means the object is on screen.
	/// </summary>
	private GameObject goCircle;
	private GameObject goSquare;
	private GameObject goMirror;
	private GameObject goScrew1;
	private GameObject goScrew2;
	private GameObject goScrew3;
	private GameObject goScrew4;
	private GameObject goTriangle;
	private GameObject goBlueKey;

	/// <summary>
	/// Set once by keyClick. Gates floorgHoleClick, screwClick and luluWallScrewClick, and picks
	/// the sprite and dialogue shown in the Item1 zoom.
	/// </summary>
	private bool bKeyChangeFlg;
	/// <summary>
	/// A screw whose flag is true is not respawned in the Shelf zoom. When all four are true,
	/// screwClick sets bShelfUnderCoverOpenFlg.
	/// </summary>
	private bool bScrew1OpenFlg;
	private bool bScrew2OpenFlg;
	private bool bScrew3OpenFlg;
	private bool bScrew4OpenFlg;
	/// <summary>
	/// Set in the Wall zoom once bMirrorShineFlg is on.
	/// </summary>
	private bool bPassWatchFlg;
	/// <summary>
	/// Set true when Item6 is obtained, and cleared at the start of moveKeyZoom.
	/// </summary>
	public bool bDoorMoveOkFlg;

	/// <summary>
	/// Passed to baseInputLockPanel and compared with the three lock digits joined as one string.
	/// </summary>
	private string strLockWord = "843";

	private GameObject masterObj;
	/// <summary>
	/// The GameManager on this same GameObject. It holds the shared flags and UI references that
	/// almost every method here reads or writes.
	/// </summary>
	private GameManager gameManagerObj;

	/// <summary>
	/// Public field, so Unity serializes it and it can be set in the Inspector. Its UIAtlas
	/// replaces the atlas of the Item1 zoom image after the key change, because the sprite
	/// "item_OrugoruBear3" is read from that atlas.
	/// </summary>
	public GameObject goChangeKeyAtlas;

	/// <summary>
	/// Reused argument array {view number, zoom name}, the same format that zoomStartClick and
	/// zoomEndClick parse with int.Parse on element 0.
	/// </summary>
	private string[] zoomArr;
	private UIAtlas newAtlasKey;


	void Awake()
	{
		masterObj = gameObject.transform.root.gameObject;
		// GetComponent returns null if no GameManager is on this object, and the next line would
		// then throw a NullReferenceException.
		gameManagerObj = gameObject.GetComponent<GameManager>();

		// The shared setup runs first, and the stage values below are written after it.
		gameManagerObj.baseAwake();

		GameinfoScript.challengeStageNum = 2;
		gameManagerObj.iChalengeStage = 2;

		gameManagerObj.iViewNum = 4;
		// View1 must exist before Start and boxClick, which look up its children
		// "LoloPicButterfly", "Triangle", "Circle", "Square" and "Green" by name.
		gameManagerObj.goPanelView1 = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View1",gameManagerObj.goUIPanel.transform);

		// Gives the starting item. itemGet skips the item-get sound for Item1 and reopens no zoom
		// for it, so scene start stays silent.
		itemGet("Item1");
		gameManagerObj.bDeskLockReleaseFlg = true;
	}

	void Start ()
	{
		// Start runs after every Awake, so goPanelView1 created in Awake is available here.
		gameManagerObj.baseStart();

		// The hint pager shows 5 pages, starting at hint index 5.
		gameManagerObj.iHintMaxPage = 5;
		gameManagerObj.iHintStartIndex = 5;

		gameManagerObj.keyFlg = true;

		gameManagerObj.GCtalkingframemanager.StartTalking(0);
		gameManagerObj.bButteflySetFlg = true;

		// Clears every ending flag so results from an earlier play do not carry into this stage.
		GameinfoScript.bBadEndFlg = false;
		GameinfoScript.bNomalEnd1Flg = false;
		GameinfoScript.bNomalEnd2Flg = false;
		GameinfoScript.bTrueEndFlg = false;

		// Transform.FindChild returns null when no child has that name, and .gameObject would then
		// throw.
		gameManagerObj.goLoloPicButterfly = gameManagerObj.goPanelView1.transform.FindChild("LoloPicButterfly").gameObject;
		gameManagerObj.goLoloPicButterfly.SetActive(true);
	}
	
	void Update ()
	{

	}

	void footerViewChangeClick(int paramViewNumber)
	{
		// Input is ignored while a transition or animation has cleared bMoveOKFlg.
		if(!gameManagerObj.bMoveOKFlg)
		{
			return;
		}
		gameManagerObj.baseFooterViewChangeClick(paramViewNumber);

		// Each view destroys the shared objects of its neighbours, and view 1 wraps to view 7. For
		// example, moving to view 3 destroys the objects of views 2 and 4. Only view 1 routes
		// background taps to "zoomText"; the other views clear the name, so background taps do
		// nothing there.
		if(paramViewNumber == 1)
		{
			gameManagerObj.view2CommonObjDestroy();
			gameManagerObj.view7CommonObjDestroy();

			// The wall-pass overlay is removed only when moving to view 1 or view 3. Unity's bool
			// operator on GameObject is also false for an object that has already been destroyed.
			if(gameManagerObj.goWallPassOnView)
			{
				Destroy(gameManagerObj.goWallPassOnView);
				gameManagerObj.goWallPassOnView = null;
			}
			gameManagerObj.gbmBg.functionName = "zoomText";
		}
		else if(paramViewNumber == 2)
		{
			gameManagerObj.view1CommonObjDestroy();
			gameManagerObj.view3CommonObjDestroy();
			gameManagerObj.gbmBg.functionName = string.Empty;
		}
		else if(paramViewNumber == 3)
		{
			gameManagerObj.view2CommonObjDestroy();
			gameManagerObj.view4CommonObjDestroy();

			if(gameManagerObj.goWallPassOnView)
			{
				Destroy(gameManagerObj.goWallPassOnView);
				gameManagerObj.goWallPassOnView = null;
			}
			gameManagerObj.gbmBg.functionName = string.Empty;
		}
		else if(paramViewNumber == 4)
		{
			gameManagerObj.view3CommonObjDestroy();
			gameManagerObj.view5CommonObjDestroy();
			gameManagerObj.gbmBg.functionName = string.Empty;
		}

		// Asks Unity to release assets that nothing references any more after the view objects
		// were removed.
		Resources.UnloadUnusedAssets();
	}

	public void doorMove(int moveNo)
	{
		// footerViewChangeClick may return early when bMoveOKFlg is false, but the door sound
		// still plays in that case.
		footerViewChangeClick(moveNo);
		AudioMng.instance.playSE("asDoorOpentSE");
	}

	void doorClick()
	{
		// Forwards the door tap to GameManager.baseDoorClick.
		gameManagerObj.baseDoorClick();
	}

	//アイテムゲット
	void itemGet(string itemType)
	{
		// For an item not yet obtained, each case sets the icon sprite name and destroys the
		// pickup spawned in the zoom. An item already obtained returns at once, so baseItemGet,
		// the zoom reopen and the sound never repeat. An itemType matching no case falls through
		// to baseItemGet with whatever iconSpriteName was left from the last call.
		switch (itemType) 
		{
		case "Item1":
			if(!gameManagerObj.item1GetFlg)
			{
				gameManagerObj.iconSpriteName = "Iconitem_OrugoruBear2";
				Resources.UnloadUnusedAssets();
			}
			else
			{
				return;
			}
			break;
		case "Item2":
			if(!gameManagerObj.item2GetFlg)
			{
				gameManagerObj.iconSpriteName = "Iconitem_BlockTriangle";
				Destroy(goTriangle);
				goTriangle = null;
				Resources.UnloadUnusedAssets();
			}
			else
			{
				return;
			}
			break;
		case "Item3":
			if(!gameManagerObj.item3GetFlg)
			{
				gameManagerObj.iconSpriteName = "Iconitem_BlockCircle";
				Destroy(goCircle);
				goCircle = null;
			}
			else
			{
				return;
			}
			break;
		case "Item4":
			if(!gameManagerObj.item4GetFlg)
			{
				gameManagerObj.iconSpriteName = "Iconitem_BlockSquare";
				Destroy(goSquare);
				goSquare = null;
			}
			else
			{
				return;
			}
			break;
		case "Item5":
			if(!gameManagerObj.item5GetFlg)
			{
				gameManagerObj.iconSpriteName = "Iconitem_Miller";
				Destroy(goMirror);
				goMirror = null;
				Resources.UnloadUnusedAssets();
			}
			else
			{
				return;
			}
			break;
		case "Item6":
			if(!gameManagerObj.item6GetFlg)
			{
				gameManagerObj.iconSpriteName = "Iconitem_KeyBlue";
				Destroy(goBlueKey);
				goBlueKey = null;
				Resources.UnloadUnusedAssets();
			}
			else
			{
				return;
			}
			break;
		}

		// Passes the item and the icon name chosen above to the shared handler.
		gameManagerObj.baseItemGet(itemType,gameManagerObj.iconSpriteName);

		// Reopens the zoom the item was taken from. Item2 reopens the Shelf with its lower cover
		// open, Item3 the Lulu picture, Item4 the floor, and Item5 the open box. Item6 instead
		// enables the door and starts talk 16. zoomStartClick does nothing while bMoveOKFlg is
		// false, but the cover, picture and box calls still run.
		if(itemType == "Item2")
		{
			zoomArr = new string[] {"1","Shelf"};
			zoomStartClick(zoomArr);
			shelfUnderCoverClick("Open");
		}
		else if(itemType == "Item3")
		{
			zoomArr = new string[] {"1","LuluPic"};
			zoomStartClick(zoomArr);
			luluPicClick("Open");
		}
		else if(itemType == "Item4")
		{
			zoomArr = new string[] {"1","FloorBg2"};
			zoomStartClick(zoomArr);
		}
		else if(itemType == "Item5")
		{
			zoomArr = new string[] {"1","BoxBg2"};
			zoomStartClick(zoomArr);
			boxClick("Open");
		}
		else if(itemType == "Item6")
		{
			bDoorMoveOkFlg = true;
			gameManagerObj.GCtalkingframemanager.StartTalking(16);
		}

		// Item1 is excluded so that Awake can grant it without a sound.
		if(itemType != "Item1")
		{
			AudioMng.instance.playSE("asItemGetSE");
		}
	}

	void itemChoiceOn(string[] argumentArr)
	{
		// Forwards the item-selection arguments to GameManager.baseItemChoiceOn.
		gameManagerObj.baseItemChoiceOn(argumentArr);
	}

	void zoomStartClick(string[] argumentArr)
	{
		if(!gameManagerObj.bMoveOKFlg)
		{
			return;
		}

		// argumentArr must hold at least two elements, with a number first. A non-numeric first
		// element makes int.Parse throw a FormatException.
		int iViewNum = (int.Parse(argumentArr[0]));
		string strName = argumentArr[1];

		// Every object spawned for the previous zoom is destroyed before the base opens the new
		// one. The branches below respawn only what should be visible now.
		zmObjAllNoneActive();
		gameManagerObj.baseZoomStartClick(strName,iViewNum);

		if (strName == "Item1")
		{
			// After the key change, the atlas is switched first, because the new sprite name is
			// found only in goChangeKeyAtlas.
			if(bKeyChangeFlg)
			{
				newAtlasKey = (UIAtlas)goChangeKeyAtlas.GetComponent("UIAtlas");
				gameManagerObj.uisZmItem1Img.atlas = newAtlasKey;
				gameManagerObj.uisZmItem1Img.spriteName = "item_OrugoruBear3";
				gameManagerObj.GCtalkingframemanager.StartTalkingSolo(6,"Item");
			}
			else
			{
				gameManagerObj.GCtalkingframemanager.StartTalkingSolo(5,"Item");
				gameManagerObj.uisZmItem1Img.spriteName = "item_OrugoruBear2";
			}
			// A footer tap closes this zoom through zoomEndClick with the same name and view. A
			// tap on the item image runs the keyClick coroutine.
			gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";
			gameManagerObj.gbmSerifFotter.strArgument = strName;
			gameManagerObj.gbmSerifFotter.intArgument = iViewNum;
			gameManagerObj.gbmZmItem1.functionName = "keyClick";
			gameManagerObj.gbmZmItem1.intArgument = 0;
			gameManagerObj.gbmZmItem1.strArgument = string.Empty;
		}
		else if (strName == "Item2")
		{
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(8,"Item");
			// Every item zoom routes its footer tap back to zoomEndClick with its own name and
			// view, so zoomEndClick can return to where the item lies.
			gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";
			gameManagerObj.gbmSerifFotter.strArgument = strName;
			gameManagerObj.gbmSerifFotter.intArgument = iViewNum;
			gameManagerObj.uisZmItem2Img.spriteName = "item_BlockTriangle";

		}
		else if (strName == "Item3")
		{
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(7,"Item");
			gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";
			gameManagerObj.gbmSerifFotter.strArgument = strName;
			gameManagerObj.gbmSerifFotter.intArgument = iViewNum;
			gameManagerObj.uisZmItem3Img.spriteName = "item_BlockCircle";
			}
		else if (strName == "Item4")
		{
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(9,"Item");
			gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";
			gameManagerObj.gbmSerifFotter.strArgument = strName;
			gameManagerObj.gbmSerifFotter.intArgument = iViewNum;
				
			gameManagerObj.uisZmItem4Img.spriteName = "item_BlockSquare";
		}
		else if (strName == "Item5")
		{
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(10,"Item");
			gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";
			gameManagerObj.gbmSerifFotter.strArgument = strName;
			gameManagerObj.gbmSerifFotter.intArgument = iViewNum;
	
			gameManagerObj.uisZmItem5Img.spriteName = "item_Miller";
		}
		else if (strName == "Item6")
		{
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(11,"Item");
			gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";
			gameManagerObj.gbmSerifFotter.strArgument = strName;
			gameManagerObj.gbmSerifFotter.intArgument = iViewNum;
			gameManagerObj.uisZmItem6Img.spriteName = "item_KeyBlue";
		}

		else if(strName == "Desk")
		{
			// Disabling the lock collider stops the lock from taking taps while the desk zoom is
			// open.
			gameManagerObj.bcZmDeskLockCollider.enabled = false;
		}

		else if(strName == "FloorBg2")
		{
			// The square is respawned only while the floor is open and the square has not been
			// collected.
			if(gameManagerObj.bFloorOpenFlg && !gameManagerObj.item4GetFlg)
			{
				goSquare = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View2/Square",gameManagerObj.goPanelZoom.transform);
			}
		}
		else if(strName == "BoxBg2")
		{
			//ふきだしが隠れるため、onを上からする
			if(gameManagerObj.bTriangleSetFlg)
			{
				// Shapes already placed in the box are re-enabled each time the box zoom opens.
				gameManagerObj.goTriangleOnBox.SetActive(true);
			}
			if(gameManagerObj.bCircleSetFlg)
			{
				gameManagerObj.goCircleOnBox.SetActive(true);
			}
			if(gameManagerObj.bSquareSetFlg)
			{
				gameManagerObj.goSquareOnBox.SetActive(true);
			}
		}

		else if(strName == "Clock")
		{
			// The zoom butterfly is destroyed both when the clock zoom opens and when it closes.
			Destroy(gameManagerObj.goZmButterfly);
			gameManagerObj.goZmButterfly = null;
		}

		else if(strName == "Shelf")
		{
			// Screws already removed stay gone. The rest are placed at fixed local positions on
			// the shelf with scale 1.
			if(!bScrew1OpenFlg)
			{
				goScrew1 = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View4/Screw1",gameManagerObj.goPanelZoom.transform,new Vector3(1f,1f,1f),new Vector3(-66,-103,0));
			}

			if(!bScrew2OpenFlg)
			{
				goScrew2 = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View4/Screw2",gameManagerObj.goPanelZoom.transform,new Vector3(1f,1f,1f),new Vector3(157,-76,0));
			}

			if(!bScrew3OpenFlg)
			{
				goScrew3 = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View4/Screw3",gameManagerObj.goPanelZoom.transform,new Vector3(1f,1f,1f),new Vector3(-66,-273,0));
			}

			if(!bScrew4OpenFlg)
			{
				goScrew4 = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View4/Screw4",gameManagerObj.goPanelZoom.transform,new Vector3(1f,1f,1f),new Vector3(157,-239,0));
			}
		}

		else if(strName == "Wall")
		{
			// The wall zoom sets bPassWatchFlg only after the mirror shine.
			if(gameManagerObj.bMirrorShineFlg)
			{
				bPassWatchFlg = true;
			}
		}
		Resources.UnloadUnusedAssets();
	}

	void zoomEndClick(string[] argumentArr)
	{
		if(!gameManagerObj.bMoveOKFlg)
		{
			return;
		}
		
		int iViewNum = (int.Parse(argumentArr[0]));
		string strName = argumentArr[1];

		// The base closes the zoom first. Several branches below then open another zoom at once,
		// and zoomStartClick clears all spawned objects before that.
		gameManagerObj.baseZoomEndClick(strName,iViewNum);

		if (strName == "Item2")
		{
			// While an item is not collected yet, closing its detail zoom returns to the place
			// where it lies, with the relevant cover, picture or box opened again.
			if(!gameManagerObj.item2GetFlg)
			{
				zoomArr = new string[] {"1","Shelf"};
				zoomStartClick(zoomArr);
				shelfUnderCoverClick("Open");
			}
		}
		else if (strName == "Item3")
		{
			if(!gameManagerObj.item3GetFlg)
			{
				zoomArr = new string[] {"1","LuluPic"};
				zoomStartClick(zoomArr);
				luluPicClick("Open");
			}
			else
			{
				// When the circle has been collected, any circle instance still held is removed.
				Destroy(goCircle);
				goCircle = null;
			}
		}
		else if (strName == "Item4")
		{
			if(!gameManagerObj.item4GetFlg)
			{
				zoomArr = new string[] {"1","FloorBg2"};
				zoomStartClick(zoomArr);
			}
		}
		else if (strName == "Item5")
		{
			if(!gameManagerObj.item5GetFlg)
			{
				zoomArr = new string[] {"1","BoxBg2"};
				zoomStartClick(zoomArr);
				boxClick("Open");
			}
		}
		else if (strName == "Item6")
		{
			if(!gameManagerObj.item6GetFlg)
			{
				zoomArr = new string[] {"1","Shelf"};
				zoomStartClick(zoomArr);
				shelfUpperCoverClick("Open");
			}
		}
		else if(strName == "LuluPic")
		{
			Destroy(goCircle);
			goCircle = null;
		}
		else if(strName == "DeskLock")
		{
			// Closing the lock zoom returns to the desk zoom.
			zoomArr = new string[] {"1","Desk"};
			zoomStartClick(zoomArr);
		}

		else if(strName == "FloorBg2")
		{
			// goSquare exists only while the floor zoom showed an uncollected square.
			if(goSquare)
			{
				Destroy(goSquare);
				goSquare = null;
			}
		}

		else if(strName == "BoxBg2")
		{
			Destroy(goMirror);
			goMirror = null;
		}

		else if(strName == "Clock")
		{
			Destroy(gameManagerObj.goZmButterfly);
			gameManagerObj.goZmButterfly = null;
		}

		else if(strName == "Shelf")
		{
			// Closing the shelf removes all screws, the triangle and the blue key.
			Destroy(goScrew1);
			goScrew1 = null;
			Destroy(goScrew2);
			goScrew2 = null;
			Destroy(goScrew3);
			goScrew3 = null;
			Destroy(goScrew4);
			goScrew4 = null;
			Destroy(goTriangle);
			goTriangle = null;
			if(goBlueKey)
			{
				Destroy(goBlueKey);
				goBlueKey = null;
			}
		}
		else if(strName == "shelfUpperCover")
		{
			if(goBlueKey)
			{
				Destroy(goBlueKey);
				goBlueKey = null;
			}
			// Closing the upper-cover zoom drops the key instance and returns to the shelf zoom.
			zoomArr = new string[] {"1","Shelf"};
			zoomStartClick(zoomArr);
		}
		else if(strName == "Wall")
		{
			Destroy(gameManagerObj.goWallPass);
			gameManagerObj.goWallPass = null;
		}
		
		Resources.UnloadUnusedAssets();
	}

	void zmObjAllNoneActive()
	{
		// Hides the manager's shared zoom objects, then destroys every object this class spawned,
		// plus the manager's wall-pass object. It is called at the start of each zoomStartClick.
		gameManagerObj.baseZmObjAllNoneActive();
		
		if(goScrew1)
		{
			Destroy(goScrew1);
			goScrew1 = null;
		}

		if(goScrew2)
		{
			Destroy(goScrew2);
			goScrew2 = null;
		}

		if(goScrew3)
		{
			Destroy(goScrew3);
			goScrew3 = null;
		}

		if(goScrew4)
		{
			Destroy(goScrew4);
			goScrew4 = null;
		}

		if(goTriangle)
		{
			Destroy(goTriangle);
			goTriangle = null;
		}

		if(goSquare)
		{
			Destroy(goSquare);
			goSquare = null;
		}

		if(goCircle)
		{
			Destroy(goCircle);
			goCircle = null;
		}

		if(goMirror)
		{
			Destroy(goMirror);
			goMirror = null;
		}

		if(gameManagerObj.goWallPass)
		{
			Destroy(gameManagerObj.goWallPass);
			gameManagerObj.goWallPass = null;
		}
		if(goBlueKey)
		{
			Destroy(goBlueKey);
			goBlueKey = null;
		}
	}

	void inputLockPanel(string[] argumentArr)
	{
		// Input is ignored once the shelf lock has been released, so the code cannot be entered
		// twice.
		if(gameManagerObj.bShelfLockReleaseFlg)
		{
			return;
		}
		
		// The base updates the three digits, using strLockWord and the "NumberBrown" sprite set.
		gameManagerObj.baseInputLockPanel(argumentArr,strLockWord,"NumberBrown");

		// Joins the digits as text. For example, digits 1, 2 and 3 give "123", which is then
		// compared with strLockWord.
		gameManagerObj.strLockText = gameManagerObj.iLockNumber1.ToString() + gameManagerObj.iLockNumber2.ToString() + gameManagerObj.iLockNumber3.ToString();
		
		// The code works only after the mirror shine. A correct code entered before
		// bMirrorShineFlg is set leaves the lock closed.
		if(strLockWord == gameManagerObj.strLockText && gameManagerObj.bMirrorShineFlg)
		{
			// Rewires the tap on the upper shelf background so that it opens the upper cover.
			gameManagerObj.gbmZmShelfUpperBg4.functionName = "shelfUpperCoverClick";
			gameManagerObj.gbmZmShelfUpperBg4.intArgument = 0;
			gameManagerObj.gbmZmShelfUpperBg4.strArgument = "Open";
			AudioMng.instance.playSE("asDoorKeyOpentSE");
			gameManagerObj.bShelfLockReleaseFlg = true;

			// StartCoroutine with a string finds the method on the GameManager instance, so
			// changeLockPanel must be defined there.
			gameManagerObj.StartCoroutine("changeLockPanel");
		}
	}

	public IEnumerator moveKeyZoom()
	{
		// Input stays blocked for the whole sequence, about 4 seconds: 0.5 before the fade, 1 to
		// white, 1 back, then 1.5 more.
		bDoorMoveOkFlg = false;
			
		gameManagerObj.bMoveOKFlg = false;
		float fWaitTime = 1f;
		yield return new WaitForSeconds(0.5f);
		gameManagerObj.goWhite = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/White",gameManagerObj.goUIPanel.transform);
		TweenAlpha.Begin(gameManagerObj.goWhite,fWaitTime,1.0f);
		yield return new WaitForSeconds(fWaitTime);
		// footerViewChangeClick returns early while bMoveOKFlg is false, so it is opened just for
		// this call and closed again.
		gameManagerObj.bMoveOKFlg = true;
		footerViewChangeClick(3);
		gameManagerObj.bMoveOKFlg = false;
	
		TweenAlpha.Begin(gameManagerObj.goWhite,fWaitTime,0.0f);
		yield return new WaitForSeconds(fWaitTime);
		yield return new WaitForSeconds(1.5f);
		Destroy(gameManagerObj.goWhite);
		gameManagerObj.goWhite = null;
		// zoomStartClick is gated the same way. After the DoorRock zoom opens, the cancel button
		// is hidden and input stays blocked, so this sequence leaves the player in that zoom.
		gameManagerObj.bMoveOKFlg = true;
		zoomArr = new string[] {"1","DoorRock"};
		zoomStartClick(zoomArr);
		gameManagerObj.goCancelBtn.SetActive(false);
		gameManagerObj.bMoveOKFlg = false;
	}

	void bedClick(string actType)
	{
		// Bed taps are ignored while bMoveOKFlg is false.
		if(!gameManagerObj.bMoveOKFlg)
		{
			return;
		}
		gameManagerObj.baseBedClick(actType);
	}

	void underBedClick()
	{
		// Forwards the under-bed tap to GameManager.baseUnderBedClick.
		gameManagerObj.baseUnderBedClick();
	}

	void deskClick()
	{
		// Forwards the desk tap to GameManager.baseDeskClick.
		gameManagerObj.baseDeskClick();
	}

	void deskLockClick()
	{
	
	}

	void luluPicClick(string actType)
	{
		// The circle spawns only on "Open", when none is shown, when it is not collected, and
		// after all four wall screws are removed. Any other call, including "Open" while a circle
		// is already shown, destroys the current circle.
		gameManagerObj.baseLuluPicClick(actType);
		if(actType == "Open" && !goCircle && !gameManagerObj.item3GetFlg && gameManagerObj.bLuluWallOpenFlg)
		{
			goCircle = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View1/Circle",gameManagerObj.goPanelZoom.transform);
		}
		else
		{
			Destroy(goCircle);
			goCircle = null;
		}
	}

	void loloPicClick()
	{
		// Forwards the Lolo picture tap to GameManager.baseLoloPicClick.
		gameManagerObj.baseLoloPicClick();
	}

	IEnumerator keyClick()
	{
		// Acts only on the first tap; later taps end the coroutine at once. The atlas and sprites
		// change on both the zoom image and the inventory icon.
		if(!bKeyChangeFlg)
		{
			AudioMng.instance.playSE("asItemGetSE");
			bKeyChangeFlg = true;
			gameManagerObj.bMoveOKFlg = false;
	
			newAtlasKey = (UIAtlas)goChangeKeyAtlas.GetComponent("UIAtlas");
			gameManagerObj.uisZmItem1Img.atlas = newAtlasKey;
			gameManagerObj.uisZmItem1Img.spriteName = "item_OrugoruBear3";
			gameManagerObj.uisItem1Icon.spriteName = "Iconitem_OrugoruBear3";
			// Input is blocked for 2 seconds. bMoveOKFlg is restored before zoomEndClick, which
			// would otherwise return early, and talk 9 starts after the zoom closes.
			yield return new WaitForSeconds(2f);
			gameManagerObj.bMoveOKFlg = true;
			zoomArr = new string[] {"1","Item1"};
			zoomEndClick(zoomArr);
			gameManagerObj.GCtalkingframemanager.StartTalking(9);
		}
	}
	
	void windowClick()
	{
		// Forwards the window tap to GameManager.baseWindowClick.
		gameManagerObj.baseWindowClick();
	}

	public IEnumerator greenObjClick()
	{
		// With the mirror selected, the icon is used up and the mirror is placed. After 1.5
		// seconds, with input blocked, the first shine is swapped for the second shine and the
		// sunbeam.
		if(gameManagerObj.bItem5ChoiceFlg)
		{
			AudioMng.instance.playSE("asItemGetSE");
			//光を最初当てるとき
			gameManagerObj.bMoveOKFlg = false;
			gameManagerObj.bMirrorSetFlg = true;
		
			gameManagerObj.costItemIcon(gameManagerObj.item5IconObj,gameManagerObj.item5IconGbm);
			gameManagerObj.bItem5ChoiceFlg = false;

			Destroy(gameManagerObj.item5IconObj);
			gameManagerObj.item5IconObj = null;
			gameManagerObj.goMirrorOnGreenObj = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View2/MirrorOnGreenObj",gameManagerObj.goPanelZoom.transform);
			gameManagerObj.goShineOnMirror = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View2/ShineOnMirror",gameManagerObj.goPanelZoom.transform, new Vector3(1f,1f,1f),new Vector3(80,-117,0));
		
			yield return new WaitForSeconds(1.5f);

			Destroy(gameManagerObj.goShineOnMirror);
			gameManagerObj.goShineOnMirror = null;

			gameManagerObj.goShineOnMirror2 = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View2/ShineOnMirror2",gameManagerObj.goPanelZoom.transform);
			gameManagerObj.goSunShine = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View2/SunShine",gameManagerObj.goPanelZoom.transform, new Vector3(1f,1f,1f),new Vector3(181,154,0));

			AudioMng.instance.playSE("asShineSE");
			// This flag allows the shelf lock code to succeed and the wall zoom to set
			// bPassWatchFlg.
			gameManagerObj.bMirrorShineFlg = true;
			gameManagerObj.bMoveOKFlg = true;
			gameManagerObj.goMirrorOnView = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View2/MirrorOnView",gameManagerObj.goPanelZoom.transform);
		}
		else
		{
			gameManagerObj.baseGreenObjClick();
		}
	}

	void boxClick(string actType)
	{
		// Only one shape is placed per tap, checked in the order triangle, circle, square. Each
		// placement uses up the selected icon and shows the shape both on the box and in View1.
		if(gameManagerObj.bItem2ChoiceFlg && !gameManagerObj.bTriangleSetFlg)
		{
			AudioMng.instance.playSE("asBoxOpenSE");
			gameManagerObj.bTriangleSetFlg = true;
			gameManagerObj.costItemIcon(gameManagerObj.item2IconObj,gameManagerObj.item2IconGbm);
			gameManagerObj.bItem2ChoiceFlg = false;
			
			Destroy(gameManagerObj.item2IconObj);
			gameManagerObj.item2IconObj = null;

			gameManagerObj.goTriangleOnBox.SetActive(true);
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(10,"Common");

			gameManagerObj.goTriangleOnView = gameManagerObj.goPanelView1.transform.FindChild("Triangle").gameObject;
			gameManagerObj.goTriangleOnView.SetActive(true);
			gameManagerObj.bTriangleSetFlg = true;
		}
		else if(gameManagerObj.bItem3ChoiceFlg && !gameManagerObj.bCircleSetFlg)
		{
			AudioMng.instance.playSE("asBoxOpenSE");
			gameManagerObj.bCircleSetFlg = true;
			gameManagerObj.costItemIcon(gameManagerObj.item3IconObj,gameManagerObj.item3IconGbm);
			gameManagerObj.bItem3ChoiceFlg = false;
			
			Destroy(gameManagerObj.item3IconObj);
			gameManagerObj.item3IconObj = null;

			gameManagerObj.goCircleOnBox.SetActive(true);
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(9,"Common");

			gameManagerObj.goCircleOnView = gameManagerObj.goPanelView1.transform.FindChild("Circle").gameObject;
			gameManagerObj.goCircleOnView.SetActive(true);
			gameManagerObj.bCircleSetFlg = true;
		}
		else if(gameManagerObj.bItem4ChoiceFlg && !gameManagerObj.bSquareSetFlg)
		{
			AudioMng.instance.playSE("asBoxOpenSE");
			gameManagerObj.bSquareSetFlg = true;
			gameManagerObj.costItemIcon(gameManagerObj.item4IconObj,gameManagerObj.item4IconGbm);
			gameManagerObj.bItem4ChoiceFlg = false;
			
			Destroy(gameManagerObj.item4IconObj);
			gameManagerObj.item4IconObj = null;

			gameManagerObj.goSquareOnBox.SetActive(true);
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(11,"Common");

			gameManagerObj.goSquareOnView = gameManagerObj.goPanelView1.transform.FindChild("Square").gameObject;
			gameManagerObj.goSquareOnView.SetActive(true);
			gameManagerObj.bSquareSetFlg = true;
		}
		else
		{
			// When no shape is being placed, the base box handler runs. The mirror appears on
			// "Open" once the box is unlocked and the mirror is not collected, and it is removed
			// on "Close".
			gameManagerObj.baseBoxClick(actType);
			if(gameManagerObj.bBoxOpenFlg && !(gameManagerObj.item5GetFlg) && actType == "Open")
			{
				goMirror = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View2/Mirror",gameManagerObj.goPanelZoom.transform);
			}
			else if(goMirror && actType == "Close")
			{
				Destroy(goMirror);
				goMirror = null;
			}
		}

		// Runs after whichever branch above ran, so the tap that places the third shape also
		// unlocks the box. The !bBoxOpenFlg check keeps this to a single time.
		if(gameManagerObj.bCircleSetFlg && gameManagerObj.bSquareSetFlg && gameManagerObj.bTriangleSetFlg && !gameManagerObj.bBoxOpenFlg)
		{
			gameManagerObj.bMoveOKFlg = false;
			AudioMng.instance.playSE("asDoorKeyOpentSE");
			gameManagerObj.bBoxOpenFlg = true;
			gameManagerObj.StartCoroutine("changeLockPanel");
			gameManagerObj.goGreenOnBox.SetActive(true);
			gameManagerObj.bMoveOKFlg = true;
			gameManagerObj.goGreenOnView = gameManagerObj.goPanelView1.transform.FindChild("Green").gameObject;
			gameManagerObj.goGreenOnView.SetActive(true);
		}
	}
	
	void floorgHoleClick()
	{
		// With the bear selected and the floor closed, the floor opens only after the key change;
		// before it, a hint line (talk 16) plays instead. With anything else selected, the base
		// handler runs. Once the floor is open, taps here do nothing.
		if(gameManagerObj.bItem1ChoiceFlg && bKeyChangeFlg && !gameManagerObj.bFloorOpenFlg)
		{
			gameManagerObj.bFloorOpenFlg = true;
			gameManagerObj.goOpenFloor = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View2/ZmFloorOpenBg2",gameManagerObj.goPanelZoom.transform);
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(17,"Common");
			goSquare = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View2/Square",gameManagerObj.goPanelZoom.transform);
			AudioMng.instance.playSE("asBoxOpenSE");
		}
		else if(gameManagerObj.bItem1ChoiceFlg && !bKeyChangeFlg && !gameManagerObj.bFloorOpenFlg)
		{
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(16,"Common");
		}
		else if(!gameManagerObj.bFloorOpenFlg) 
		{
			gameManagerObj.baseFloorClick();
		}

	}

	void floorClick()
	{
		// Same rule as the hole's last branch: the base floor tap runs only while the floor is
		// closed and the bear is not selected.
		if(!gameManagerObj.bFloorOpenFlg && !gameManagerObj.bItem1ChoiceFlg)
		{
			gameManagerObj.baseFloorClick();
		}
	}

	void pictureBg3Click()
	{
		// Forwards the picture tap to GameManager.basePictureBg3Click.
		gameManagerObj.basePictureBg3Click();	
	}

	void redRockBg3Click()
	{
		// The red lock only plays a sound.
		AudioMng.instance.playSE("asMetalSE");
	}

	IEnumerator blueRockBg3Click()
	{
		// Each fade takes 0.65 seconds. The whole unlock takes about 3.3 seconds: fade in 0.65,
		// fade out 0.65, then two 1-second waits.
		float fWaitTime = 0.65f;

		//アイテムを持っていたら
		if(gameManagerObj.bItem6ChoiceFlg)
		{
			AudioMng.instance.playSE("asDoorKeyOpentSE");
			// GameObject.Find returns only an active object with this name. If none is found, the
			// next line throws.
			gameManagerObj.goDoorLockBlueBg3 = GameObject.Find("DoorLockBlue");
			gameManagerObj.goDoorLockBlueBg3.SetActive(false);
			gameManagerObj.costItemIcon(gameManagerObj.item6IconObj,gameManagerObj.item6IconGbm);
			gameManagerObj.bItem6ChoiceFlg = false;
			Destroy(gameManagerObj.item6IconObj);
			gameManagerObj.item6IconObj = null;

			gameManagerObj.uisZmDoorLockBlueBg3.spriteName = "bg3_ZmDoorLockBlueOpen";

			gameManagerObj.goWhite = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/White",gameManagerObj.goUIPanel.transform);
			UISprite uisWhite = (UISprite)gameManagerObj.goWhite.GetComponent("UISprite");
			// A depth of 3000 draws the white overlay above the other NGUI sprites on the panel.
			uisWhite.depth = 3000;
			TweenAlpha.Begin(gameManagerObj.goWhite,fWaitTime,1.0f);
			yield return new WaitForSeconds(fWaitTime);

			gameManagerObj.uisZmDoorLockBlueBg3.enabled = false;
			TweenAlpha.Begin(gameManagerObj.goWhite,fWaitTime,0.0f);
			yield return new WaitForSeconds(fWaitTime);
			yield return new WaitForSeconds(1f);

			gameManagerObj.uisZmDoorLockBarBlueBg3.spriteName = "bg3_ZmDoorLockSitaOpen";
			
			yield return new WaitForSeconds(1f);
			gameManagerObj.uisDoorLockBarBlueBg3 = (UISprite)gameManagerObj.goDoorLockBarBlueBg3.GetComponent("UISprite");
			gameManagerObj.uisDoorLockBarBlueBg3.spriteName = "bg3_DoorLockSitaOpen";
			// bMoveOKFlg is opened only so that zoomEndClick can close the DoorRock zoom. It is
			// then cleared again and the stage is marked clear before talk 22.
			gameManagerObj.bMoveOKFlg = true;
			zoomArr = new string[] {"1","DoorRock"};
			zoomEndClick(zoomArr);
			gameManagerObj.bMoveOKFlg = false;
			gameManagerObj.bStageClearFlg = true;

			gameManagerObj.GCtalkingframemanager.StartTalking(22);
		}
		else
		{
			gameManagerObj.baseBlueRockBg3Click();
		}
	}

	void orgoruClick()
	{

	}

	public void scoopClick()
	{
		// Forwards the scoop tap to GameManager.baseScoopClick.
		gameManagerObj.baseScoopClick();
	}

	public void shelfClick()
	{
		// Forwards the shelf tap to GameManager.baseShelfClick.
		gameManagerObj.baseShelfClick();
	}
	
	public void shelfLockClick()
	{
		// Forwards the shelf-lock tap to GameManager.baseShelfLockClick.
		gameManagerObj.baseShelfLockClick();
	}

	public void shelfUpperCoverClick(string actType)
	{
		gameManagerObj.baseShelfUpperCoverClick(actType);

		// The blue key exists only after the lock code succeeds and until it is collected. The
		// presence check on "Open" keeps it from spawning twice.
		if(gameManagerObj.bShelfLockReleaseFlg && !gameManagerObj.item6GetFlg)
		{
			if(actType == "Open" && !goBlueKey )
			{
				goBlueKey = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View4/BlueKey",gameManagerObj.goPanelZoom.transform);
			}
			else if(actType == "Close" && goBlueKey)
			{
				Destroy(goBlueKey);
				goBlueKey = null;
			}
		}
	}
	public void shelfUnderCoverClick(string actType)
	{
		gameManagerObj.baseShelfUnderCoverClick(actType);
		
		// The triangle is offered only after screwClick has removed all four shelf screws, and
		// only until it is collected.
		if(gameManagerObj.bShelfUnderCoverOpenFlg && !gameManagerObj.item2GetFlg)
		{
			if(actType == "Open" )
			{
				goTriangle = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View4/Triangle",gameManagerObj.goPanelZoom.transform);

			}
			else if(actType == "Close" && goTriangle)
			{
				Destroy(goTriangle);
				goTriangle = null;
			}
		}
	}

	public IEnumerator luluWallScrewClick(int iTapNo)
	{
		float fRotateAngle = 180f;
		float fRotateTime = 4f;
		// Needs the bear selected after the key change. The screw sound plays even when the tapped
		// screw is already gone.
		if(gameManagerObj.bItem1ChoiceFlg && bKeyChangeFlg)
		{
			AudioMng.instance.playSE("asScrewSE");
			switch (iTapNo) 
			{
				case 1:
					if(!gameManagerObj.bLuluWallScrew1OpenFlg)
					{
					gameManagerObj.bLuluWallScrew1OpenFlg = true;
					// Each screw starts a 4-second rotation to 180 degrees around z and a 1-second
					// fade to transparent. It is destroyed after 1.1 seconds, so it has vanished
					// before the rotation ends.
					iTween.RotateTo(gameManagerObj.goLuluWallScrew1, iTween.Hash("z",fRotateAngle,"time",fRotateTime));
					TweenAlpha.Begin(gameManagerObj.goLuluWallScrew1,1f,0f);
					yield return new WaitForSeconds(1.1f);
					Destroy(gameManagerObj.goLuluWallScrew1);
					gameManagerObj.goLuluWallScrew1 = null;
					}
					break;
				
				case 2:
				if(!gameManagerObj.bLuluWallScrew2OpenFlg)
				{
					gameManagerObj.bLuluWallScrew2OpenFlg = true;
					iTween.RotateTo(gameManagerObj.goLuluWallScrew2, iTween.Hash("z",fRotateAngle,"time",fRotateTime));
					TweenAlpha.Begin(gameManagerObj.goLuluWallScrew2,1f,0f);
					yield return new WaitForSeconds(1.1f);
					Destroy(gameManagerObj.goLuluWallScrew2);
					gameManagerObj.goLuluWallScrew2 = null;
				}
					break;
				
				case 3:
				if(!gameManagerObj.bLuluWallScrew3OpenFlg)
				{
					gameManagerObj.bLuluWallScrew3OpenFlg = true;
					iTween.RotateTo(gameManagerObj.goLuluWallScrew3, iTween.Hash("z",fRotateAngle,"time",fRotateTime));
					TweenAlpha.Begin(gameManagerObj.goLuluWallScrew3,1f,0f);
					yield return new WaitForSeconds(1.1f);
					Destroy(gameManagerObj.goLuluWallScrew3);
					gameManagerObj.goLuluWallScrew3 = null;
				}
					break;

				case 4:
				if(!gameManagerObj.bLuluWallScrew4OpenFlg)
				{
					gameManagerObj.bLuluWallScrew4OpenFlg = true;
					iTween.RotateTo(gameManagerObj.goLuluWallScrew4, iTween.Hash("z",fRotateAngle,"time",fRotateTime));
					TweenAlpha.Begin(gameManagerObj.goLuluWallScrew4,1f,0f);
					yield return new WaitForSeconds(1.1f);
					Destroy(gameManagerObj.goLuluWallScrew4);
					gameManagerObj.goLuluWallScrew4 = null;
				}
					break;
			}
			// Checked after the wait, so the wall opens 1.1 seconds after the last screw is
			// tapped. luluPicClick then allows the circle to spawn.
			if(gameManagerObj.bLuluWallScrew1OpenFlg && gameManagerObj.bLuluWallScrew2OpenFlg && gameManagerObj.bLuluWallScrew3OpenFlg && gameManagerObj.bLuluWallScrew4OpenFlg)
			{
				gameManagerObj.bLuluWallOpenFlg = true;
			}
		}
	}

	public IEnumerator screwClick(int iTapNo)
	{
		// Same rules as luluWallScrewClick, but for the four shelf screws this class spawns in the
		// Shelf zoom. Their flags live here, so removed screws are not respawned.
		if(gameManagerObj.bItem1ChoiceFlg && bKeyChangeFlg)
		{
			AudioMng.instance.playSE("asScrewSE");
			float fRotateAngle = 180f;
			float fRotateTime = 4f;

			switch (iTapNo) 
			{
			case 1:
				if(!bScrew1OpenFlg)
				{		
					bScrew1OpenFlg = true;
					iTween.RotateTo(goScrew1, iTween.Hash("z",fRotateAngle,"time",fRotateTime));
					TweenAlpha.Begin(goScrew1,1f,0f);
					yield return new WaitForSeconds(1.1f);
					Destroy(goScrew1);
					goScrew1 = null;
				}
				break;
				
			case 2:
				if(!bScrew2OpenFlg)
				{		
					bScrew2OpenFlg = true;
					iTween.RotateTo(goScrew2, iTween.Hash("z",fRotateAngle,"time",fRotateTime));
					TweenAlpha.Begin(goScrew2,1f,0f);
					yield return new WaitForSeconds(1.1f);
					Destroy(goScrew2);
					goScrew2 = null;
				}
				break;
				
			case 3:
				if(!bScrew3OpenFlg)
				{		
					bScrew3OpenFlg = true;
					iTween.RotateTo(goScrew3, iTween.Hash("z",fRotateAngle,"time",fRotateTime));
					TweenAlpha.Begin(goScrew3,1f,0f);
					yield return new WaitForSeconds(1.1f);
					Destroy(goScrew3);
					goScrew3 = null;
				}
				break;

			case 4:
				if(!bScrew4OpenFlg)
				{	
					bScrew4OpenFlg = true;
					iTween.RotateTo(goScrew4, iTween.Hash("z",fRotateAngle,"time",fRotateTime));
					TweenAlpha.Begin(goScrew4,1f,0f);
					yield return new WaitForSeconds(1.1f);
					Destroy(goScrew4);
					goScrew4 = null;
				}
				break;
			}
			// With all four screws out, shelfUnderCoverClick can offer the triangle.
			if(bScrew1OpenFlg && bScrew2OpenFlg && bScrew3OpenFlg && bScrew4OpenFlg)
			{
				gameManagerObj.bShelfUnderCoverOpenFlg = true;
			}
		}
	}
	
	public void wallClick()
	{
		// Forwards the wall tap to GameManager.baseWallClick.
		gameManagerObj.baseWallClick();
	}
	
	public void watchClick()
	{
		// Forwards the watch tap to GameManager.baseWatchClick.
		gameManagerObj.baseWatchClick();
	}

	public void allObjDestroy()
	{
		// Destroys the same set of objects as zmObjAllNoneActive, without the base zoom reset. It
		// is public so other components can clear this stage's spawned objects.
		if(goScrew1)
		{
			Destroy(goScrew1);
			goScrew1 = null;
		}
		if(goScrew2)
		{
			Destroy(goScrew2);
			goScrew2 = null;
		}
		if(goScrew3)
		{
			Destroy(goScrew3);
			goScrew3 = null;
		}
		if(goScrew4)
		{
			Destroy(goScrew4);
			goScrew4 = null;
		}
		if(goTriangle)
		{
			Destroy(goTriangle);
			goTriangle = null;
		}
		if(goSquare)
		{
			Destroy(goSquare);
			goSquare = null;
		}
		if(goCircle)
		{
			Destroy(goCircle);
			goCircle = null;
		}
		if(goMirror)
		{
			Destroy(goMirror);
			goMirror = null;
		}
		if(gameManagerObj.goWallPass)
		{
			Destroy(gameManagerObj.goWallPass);
			gameManagerObj.goWallPass = null;
		}
		if(goBlueKey)
		{
			Destroy(goBlueKey);
			goBlueKey = null;
		}
	}
}
