/*
 * Runs the game scene's screen layer: it builds the background and frame, caches header and footer
 * controls, and swaps the per-view panel prefab and its extra objects when the player steps
 * between views. Fields here hold the item-bar layout, the view range and the text-button flags
 * that other code reads. Awake must run before baseStart, because baseStart reads the footer
 * buttons that Awake finds. baseFooterViewChangeClick is the central path: it rewires the footer
 * arrows, replaces the panel, removes objects left by neighbouring views, and then rebuilds this
 * view's extras from the progress flags. stageClear is a coroutine that fades to white, records
 * progress and loads the next scene.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using MyLibrary;


public partial class GameManager : MonoBehaviour {
	[NonSerialized] public bool bShelfLockFlg			= true;		//本棚ロック解除フラグ
	[NonSerialized] public bool bMoveOKFlg				= true;		//移動OKか
	[NonSerialized] public bool textDoorDefaultFlg		= true;		//扉Textボタン有効
	[NonSerialized] public bool textView1DefaultFlg 	= true;		//view1Textボタン有効
	[NonSerialized] public bool textWindowDefaultFlg	= true;		//窓Textボタン有効
	[NonSerialized] public bool textDevilDefaultFlg		= true;		//悪魔Textボタン有効
	[NonSerialized] public bool textQueenDefaultFlg		= true;		//女王Textボタン有効
	[NonSerialized] public bool textAngelDefaultFlg		= true;		//天使Textボタン有効
	[NonSerialized] public bool textThroneDefaultFlg 	= true;		//玉座Textボタン有効
	[NonSerialized] public bool textSceneryDefaultFlg 	= true;		//景色Textボタン有効
	[NonSerialized] public bool textView6DefaultFlg		= true;		//view6Textボタン有効
	[NonSerialized] public bool textCurtainDefaultFlg	= true;		//カーテンTextボタン有効
	[NonSerialized] public bool textView7DefaultFlg 	= true;		//view7Textボタン有効
	[NonSerialized] public bool textLakeDefaultFlg		= true;		//湖Textボタン有効
	[NonSerialized] public bool textCrystalDefaultFlg	= true;		//水晶Textボタン有効	
	/// <summary>
	/// Matches the six icon slots below, so the item bar shows at most six entries at once.
	/// </summary>
	[NonSerialized] public int iItemGetMax = 6;						//アイテムをゲットできるMAX数
	[NonSerialized] public Vector3 v3IconScale = new Vector3(1.0f, 1.0f, 0); //アイコンの大きさサイズ
	/// <summary>
	/// Icon slots run left to right at about 100-unit steps, from x -252 to 252, all at y 31.
	/// </summary>
	[NonSerialized] public Vector3 v3IconPosition1 = new Vector3(-252.0f, 31.0f, 0); //画像1の表示座標
	[NonSerialized] public Vector3 v3IconPosition2 = new Vector3(-152.0f, 31.0f, 0); //画像2のい表示座標
	[NonSerialized] public Vector3 v3IconPosition3 = new Vector3(-50.0f, 31.0f, 0); //画像3の表示座標
	[NonSerialized] public Vector3 v3IconPosition4 = new Vector3(51.0f, 31.0f, 0); //画像4の表示座標
	[NonSerialized] public Vector3 v3IconPosition5 = new Vector3(154.0f, 31.0f, 0); //画像5の表示座標
	[NonSerialized] public Vector3 v3IconPosition6 = new Vector3(252.0f, 31.0f, 0); //画像6の表示座標
	/// <summary>
	/// The choice backgrounds line up with the icon slots but sit one unit higher at y 32, and the
	/// first slot is one unit further left at -253.
	/// </summary>
	[NonSerialized] public Vector3 v3ChoiceBgPosition1 = new Vector3(-253.0f, 32.0f, 0); //画像1の表示座標
	[NonSerialized] public Vector3 v3ChoiceBgPosition2 = new Vector3(-152.0f, 32.0f, 0); //画像2のい表示座標
	[NonSerialized] public Vector3 v3ChoiceBgPosition3 = new Vector3(-50.0f, 32.0f, 0); //画像3の表示座標
	[NonSerialized] public Vector3 v3ChoiceBgPosition4 = new Vector3(51.0f, 32.0f, 0); //画像4の表示座標
	[NonSerialized] public Vector3 v3ChoiceBgPosition5 = new Vector3(154.0f, 32.0f, 0); //画像5の表示座標
	[NonSerialized] public Vector3 v3ChoiceBgPosition6 = new Vector3(252.0f, 32.0f, 0); //画像6の表示座標
	[NonSerialized] public string sZoomObjName = string.Empty;		//ズームオブジェクト名
	/// <summary>
	/// Upper end of the footer wrap-around: the arrows loop between panelViewNumberMin and this
	/// value, so with the default of 7 the loop covers views 1 to 7.
	/// </summary>
	[NonSerialized] public int iViewNum = 7;						//ビュー総数
	[NonSerialized] public int panelViewNumberMin = 1;				//ビューNoの最小値
	/// <summary>
	/// Set by baseFooterViewChangeClick before the footer arrows are rewired; baseStart uses its
	/// starting value to pick the first header title.
	/// </summary>
	[NonSerialized] public int panelViewNumber = 1;					//ビューNo
	/// <summary>
	/// Each lock value starts as a four-character string of zeros.
	/// </summary>
	[NonSerialized] public string strLockColorText = "0000";		//ロック色数値
	[NonSerialized] public string strLockTextLeft = "0000";			//ロック左数値
	[NonSerialized] public string strLockText = "0000";				//ロック右数値
	[NonSerialized] public int iHintMaxPage = 1;					//Hint全ページ数
	/// <summary>
	/// The blink timer must pass this many seconds of animation before the pause coroutine starts.
	/// </summary>
	protected	float	fClearBlinkTime		= 0.6f;		//瞬き開始までの秒数
	
	void Update()
	{
		// fBlinkTime grows only while the animation component is enabled, so the pause inside
		// WaitForIt stops the timer as well.
		if (goEvtaRia && uisaEvtaRia.enabled)
		{
			fBlinkTime += Time.deltaTime;
			
			// Once the blink timer passes fClearBlinkTime the coroutine is started, and it resets
			// fBlinkTime to zero at once, so one start happens per threshold crossing rather than
			// every frame. The timer runs only while the animation plays, so nothing starts again
			// during the coroutine's 6 to 10 second wait.
			if (fClearBlinkTime < fBlinkTime)
			{
				// Started by name with one argument, so the coroutine can also be stopped by name
				// through StartCoroutine's string form.
				StartCoroutine("WaitForIt", uisaEvtaRia);
			}
		}
	}

	/// <summary>
	/// Pauses the given sprite animation for a random 6 to 10 seconds, then turns it back on. The
	/// timer reset and the disable happen before the first yield, in the same frame that Update
	/// starts it.
	/// </summary>
	IEnumerator WaitForIt(UISpriteAnimation uisaTarget) {
		if(!uisaTarget){
			yield break;
		}
		
		fBlinkTime = 0.0f;
		uisaTarget.enabled = false;
		// Reset rewinds the animation, so it plays from its first frame when it is enabled again.
		uisaTarget.Reset();
		
		// Random.Range with float arguments can return any value from 6 to 10, both ends included.
		yield return new WaitForSeconds(UnityEngine.Random.Range(6f, 10f));
		
		// The target can be destroyed during the wait, so it is checked again before use.
		if(!uisaTarget){
			yield break;
		}
		
		uisaTarget.enabled = true;
	}
	
	/// <summary>
	/// Creates the background and frame prefabs under the UI panel and caches the background's
	/// atlas, button manager and collider, which later code changes for each view and on stage
	/// clear.
	/// </summary>
	void Awake()
	{
		//背景の準備
		goBg 	= MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Bg", goUIPanel.transform);
		uiaBg 	= goBg.GetComponent<UIAtlas>();
		gbmBg 	= goBg.GetComponent<GameButtonManager>();
		bcBg 	= goBg.GetComponent<BoxCollider>();
		goFrame = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Frame", goUIPanel.transform);
		
		// Footer children are found only when a footer exists; baseStart reads them without a
		// check, so it needs this lookup to have succeeded.
		if(goFooter){
			goFooterBtnLeft 	= goFooter.transform.FindChild("FooterBtnLeft").gameObject;
			goFooterBtnRight 	= goFooter.transform.FindChild("FooterBtnRight").gameObject;
			goCancelBtn 		= goFooter.transform.FindChild("ZoomCancel").gameObject;
		}
		// Width is half the screen width and Height is the full screen height; rect1 is a 1×1
		// rectangle placed at the bottom edge of the screen.
		Width 	= Screen.width / 2;
		Height 	= Screen.height;
		rect1 	= new Rect( 0, Height, 1, 1 );
	}

	void OnGUI()
	{
		// Draws an empty one-pixel text field at rect1 on every GUI pass.
		GUI.TextField( rect1, string.Empty );
	}
	
	public void baseAwake()
	{
	}

	/// <summary>
	/// 初期化、コンポーネントを探す
	/// </summary>
	public void baseStart ()
	{
		// Gets the talking frame manager from this object; baseDoorClick uses it to start
		// dialogue.
		GCtalkingframemanager		= GetComponent<TalkingFrameManager>();
		
		if(goPlace){
			// uisPlace is the header place sprite that changeHeaderTitle changes, so it is set
			// only when a place object exists.
			uisPlace				= (UISprite)goPlace.GetComponent("UISprite");
		}
		uisFooterBtnLeftImg			= (UISprite)goFooterBtnLeft.GetComponent("UISprite");
		uisFooterBtnRightImg		= (UISprite)goFooterBtnRight.GetComponent("UISprite");
		gbmFooterBtnLeft			= (GameButtonManager)goFooterBtnLeft.GetComponent("GameButtonManager");
		gbmFooterBtnRight			= (GameButtonManager)goFooterBtnRight.GetComponent("GameButtonManager");
		gbmCancelBtn				= (GameButtonManager)goCancelBtn.GetComponent("GameButtonManager");
		bcFooterBtnLeft				= goFooterBtnLeft.GetComponent<BoxCollider>();
		bcFooterBtnRight			= goFooterBtnRight.GetComponent<BoxCollider>();

		// Reads the saved clear flag, which is 0 when no value has been saved.
		clearFlg					= PlayerPrefs.GetInt("ClearFlg", 0);
		
		goHeader					= goUIPanel.transform.FindChild("Header").gameObject;				//ヘッダー
		goHeaderHelpButton			= goHeader.transform.FindChild("Help").gameObject;					//ヘルプボタンの取得
		uisHeaderHelpButton			= (UISprite)goHeaderHelpButton.GetComponent("UISprite");			//ヘルプボタンのスプライ取得
		goHeaderHintButton			= goHeader.transform.FindChild("Hint").gameObject;					//ヒントボタンの取得
		uisHeaderHintButton			= (UISprite)goHeaderHintButton.GetComponent("UISprite");			//ヒントボタンのスプライト取得
		goHeaderHomeButton			= goHeader.transform.FindChild("Home").gameObject;					//ホームボタンの取得
		uisHeaderHomeButton			= (UISprite)goHeaderHomeButton.GetComponent("UISprite");			//ホームボタンのスプライト取得
		// Sets the header title for the starting view, using panelViewNumber's value at this
		// moment.
		changeHeaderTitle(panelViewNumber);
		
		AdsManager.Instance.ImobileIconVIewSetting(false);	//広告非表示
		
		AudioMng.instance.playBGM("Game");
	}

	public void baseUpdate()
	{
	}
	
	/*
	 * ステージ出現時の破棄処理
	 */
	public void stageStartDel(){
		// Removes the stage-start overlay and clears both of its references, then unloads assets
		// that are no longer referenced.
		Destroy(goStageStart);
		goStageStart		= null;
		goStageStartLoad	= null;	
		Resources.UnloadUnusedAssets();
		AudioMng.instance.playBGM("asGame");
	}
	
	public void view1CommonObjDestroy(){
		//共通オブジェクト破棄処理
		
	}

	/// <summary>
	/// Each viewNCommonObjDestroy removes the extra objects that view N spawns outside its panel
	/// prefab. Because they are parented to the shared UI panel, replacing the view panel does not
	/// remove them. Every object is checked before Destroy and then nulled, so calling these twice
	/// is harmless.
	/// </summary>
	public void view2CommonObjDestroy(){
		//共通オブジェクト破棄処理
		//Mirror on
		if(goMirrorOnView){
			Destroy(goMirrorOnView);
			goMirrorOnView = null;
		}
	}

	public void view3CommonObjDestroy(){
		//共通オブジェクト破棄処理
		//DoorCollider
		if(goDoorCollider){
			Destroy(goDoorCollider);
			goDoorCollider = null;
		}
	}
	
	public void view4CommonObjDestroy(){
		//共通オブジェクト破棄処理
		//ScoopOnView
		if(goScoopOnView){
			Destroy(goScoopOnView);
			goScoopOnView = null;
		}
		//OrgoleOnView
		if(goOrgoleOnView){
			Destroy(goOrgoleOnView);
			goOrgoleOnView = null;
		}
		//OrgoleDriverOnView
		if(goOrgoleDriverOnView){
			Destroy(goOrgoleDriverOnView);
			goOrgoleDriverOnView = null;
		}
		//OrugoruHandleOnView
		if(goOrugoruHandleOnView){
			Destroy(goOrugoruHandleOnView);
			goOrugoruHandleOnView = null;
		}
		//OrugoruBearOnView
		if(goOrugoruBearOnView){
			Destroy(goOrugoruBearOnView);
			goOrugoruBearOnView = null;
		}
		//WallPassOnView
		if(goWallPassOnView){
			Destroy(goWallPassOnView);
			goWallPassOnView = null;
		}
	}

	public void view5CommonObjDestroy(){
		//共通オブジェクト破棄処理
		//FlowerOnView
		if(goFloweOnView){
			Destroy(goFloweOnView);
			goFloweOnView = null;
		}
		//HoleOnView
		if(goHoleOnView){
			Destroy(goHoleOnView);
			goHoleOnView = null;
		}
		//GroundOnView
		if(goGroundOnView){
			Destroy(goGroundOnView);
			goGroundOnView = null;
		}
		//PoleTShirts
		if(goPoleTShirts){
			Destroy(goPoleTShirts);
			goPoleTShirts = null;
		}
		//PoleSkirt
		if(goPoleSkirt){
			Destroy(goPoleSkirt);
			goPoleSkirt = null;
		}
		//PoleShirts
		if(goPoleShirts){
			Destroy(goPoleShirts);
			goPoleShirts = null;
		}
		//PoleOnepiece
		if(goPoleOnepiece){
			Destroy(goPoleOnepiece);
			goPoleOnepiece = null;
		}
	}

	public void view6CommonObjDestroy(){
		//共通オブジェクト破棄処理
		//Kumade
		if(goKumade){
			Destroy(goKumade);
			goKumade = null;
		}
	}	
		
	public void view7CommonObjDestroy(){
		//共通オブジェクト破棄処理
		
	}
	
	/*
	 * ビューを変更したときのヘッダー部分を修正
	 */
	public void changeHeaderTitle(int paramViewNumber){
		switch(paramViewNumber){
		case 1:
		case 2:
		case 3:
		case 4:
			uisPlace.spriteName = "common_header_title1";
			break;
		case 5:
		case 6:
		case 7:
		case 8:
		case 9:			
			uisPlace.spriteName = "common_header_title2";
			break;
		case 10:
		case 11:
		case 12:
		case 13:
		case 14:			
			uisPlace.spriteName = "common_header_title3";
			break;
		case 15:
		case 16:			
			uisPlace.spriteName = "common_header_title4";
			break;
		case 17:
		case 18:
		case 19:			
			uisPlace.spriteName = "common_header_title5";
			break;
		}
	}

	/*
	 * 共通フッター画像タップして ビュー切り替え時処理
	 */
	public void baseFooterViewChangeClick(int paramViewNumber){
		//効果音:移動音
		AudioMng.instance.playSE("asWalkSE");
			
		// The arrows get the next and previous view numbers, and the ends then wrap. With the
		// default range of 1 to 7, view 1 gives left 7 and right 2, and view 7 gives left 6 and
		// right 1.
		panelViewNumber = paramViewNumber;
		gbmFooterBtnRight.intArgument 				= panelViewNumber + 1;
		gbmFooterBtnLeft.intArgument				= panelViewNumber - 1;
		
		if(panelViewNumber == panelViewNumberMin){
			gbmFooterBtnLeft.intArgument 			= iViewNum;				
		}else if(panelViewNumber == iViewNum){
			gbmFooterBtnRight.intArgument 			= panelViewNumberMin;					
		}

		changeHeaderTitle(paramViewNumber);

		//固定オブジェ処理
		if(goGalleryItem){
			Destroy(goGalleryItem);
			goGalleryItem= null;
		}
		if(goGroundHoleBg9){
			Destroy(goGroundHoleBg9);
			goGroundHoleBg9 = null;
		}
		
		Destroy(goPanelView1);
		goPanelView1 = null;
		Resources.UnloadUnusedAssets();
		// The panel prefab path is built from the view number, e.g. view 4 loads
		// "Prefabs/GameSecne/View4".
		goPanelView1 		= MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View" + paramViewNumber, goUIPanel.transform);
		// Each branch removes the objects of nearby views that can still exist, sets the
		// background atlas for this view, and adds this view's objects according to the progress
		// flags and the stage number.
		if(paramViewNumber == 1){
			view2CommonObjDestroy();
			view4CommonObjDestroy();
			// The butterfly reference is looked up in the new panel only when the field is empty;
			// it is shown only after bButteflySetFlg is set.
			if(!goLoloPicButterfly){
				goLoloPicButterfly	= goPanelView1.transform.FindChild("LoloPicButterfly").gameObject;				
			}			
			if(bButteflySetFlg){
				goLoloPicButterfly.SetActive(true);
			}
			uiaBgPrefab 		= uiaBgView1;					
		}else if(paramViewNumber == 2){
			view3CommonObjDestroy();
			uiaBgPrefab 		= uiaBgView2;					
			// Shapes and the green piece already in the panel prefab are shown only if their flags
			// are set; the mirror is spawned as a separate object, which view2CommonObjDestroy
			// removes later.
			if(bTriangleSetFlg){
				goTriangleOnView		= goPanelView1.transform.FindChild("Triangle").gameObject;
				goTriangleOnView.SetActive(true);
			}
			if(bSquareSetFlg){
				goSquareOnView		= goPanelView1.transform.FindChild("Square").gameObject;
				goSquareOnView.SetActive(true);
			}
			if(bCircleSetFlg){
				goCircleOnView		= goPanelView1.transform.FindChild("Circle").gameObject;
				goCircleOnView.SetActive(true);
			}
			if(bBoxOpenFlg){
				goGreenOnView		= goPanelView1.transform.FindChild("Green").gameObject;
				goGreenOnView.SetActive(true);
			}
			if(bMirrorShineFlg){
				goMirrorOnView 		= MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View2/MirrorOnView", goUIPanel.transform);
			}
		}else if(paramViewNumber == 3){
			view2CommonObjDestroy();
			view4CommonObjDestroy();
			uiaBgPrefab 		= uiaBgView3;
			// From stage 2 on, the red lock and upper bar are shown open. GameObject.Find searches
			// the whole scene by name, so these objects must be active to be found.
			if(GameinfoScript.challengeStageNum > 1){
				goDoorLockRedBg3	= GameObject.Find("DoorLockRed");
				uisDoorLockRedBg3	= (UISprite)goDoorLockRedBg3.GetComponent("UISprite");
				uisDoorLockRedBg3.spriteName="bg3_ZmDoorLockRedOpen";
				goDoorLockBarRedBg3	= GameObject.Find("DoorLockUe");
				uisDoorLockBarRedBg3	= (UISprite)goDoorLockBarRedBg3.GetComponent("UISprite");
				uisDoorLockBarRedBg3.spriteName="bg3_DoorLockUeOpen";
				goDoorLockBlueBg3	= GameObject.Find("DoorLockBlue");
				goDoorLockBarBlueBg3	= GameObject.Find("DoorLockShita");
				// When bGarndenOkFlg is set, the lower bar is shown open, the red and blue lock
				// objects are hidden, and a DoorCollider is spawned.
				if(bGarndenOkFlg){
					uisDoorLockBarBlueBg3	= (UISprite)goDoorLockBarBlueBg3.GetComponent("UISprite");
					uisDoorLockBarBlueBg3.spriteName="bg3_DoorLockSitaOpen";
					//扉の当たり判定設置初期値表示
					goDoorLockRedBg3.SetActive(false);
					goDoorLockBlueBg3.SetActive(false);
					goDoorCollider = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View3/DoorCollider", goUIPanel.transform);
				}
				
				//赤青ロック当たり判定
				if(GameinfoScript.challengeStageNum>=3){
					goDoorLock			= goPanelView1.transform.FindChild("DoorLock").gameObject;
					bcDoorLock			= (BoxCollider)goDoorLock.GetComponent("BoxCollider");
					bcDoorLock.enabled	= false;
				}
			}

			// The curtain sprite and button are cached in every stage, because they are part of
			// the view 3 panel prefab.
			goCurtain				= goPanelView1.transform.FindChild("Curtain").gameObject;
			uisCurtain				= (UISprite)goCurtain.GetComponent("UISprite");
			gbmCurtain				= (GameButtonManager)goCurtain.GetComponent("GameButtonManager");						
		}else if(paramViewNumber == 4){
			view3CommonObjDestroy();
			view5CommonObjDestroy();
			uiaBgPrefab 		= uiaBgView4;
			//ギャラリー未取得なら表示
			if(PlayerPrefs.GetInt("iGalleryNo02") == 0){
				goGalleryItem 		= MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/GalleryObj/Gallery2", goUIPanel.transform);
			}
			goOrgoleOnView 		= MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View4/OrgoleOnView", 		goUIPanel.transform);
			// Stage 1 spawns the driver object; every later stage spawns the handle object
			// instead. The scoop appears only up to stage 4.
			if(GameinfoScript.challengeStageNum == 1){
				goOrgoleDriverOnView 		= MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View4/OrgoleDriverOnView", 	goUIPanel.transform);
			}else{
				goOrugoruHandleOnView		= MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View4/OrugoruHandleOnView", 	goUIPanel.transform);
			}
			if(GameinfoScript.challengeStageNum <=4){
				goScoopOnView 		= MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View4/ScoopOnView", 		goUIPanel.transform);				
			}
			if(bMirrorShineFlg){
				goWallPassOnView		= MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View4/WallPassOnView", 	goUIPanel.transform);
			}
		}else if(paramViewNumber == 5){
			view4CommonObjDestroy();
			view6CommonObjDestroy();
			uiaBgPrefab 		= uiaBgView5;
			if(bFlowerbedCompFlg){
				goGroundOnView		= MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View5/GroundOnView", 		goUIPanel.transform);
				goHoleOnView		= MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View5/HoleOnView", 		goUIPanel.transform);
				goFloweOnView		= MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View5/FlowerOnView", 		goUIPanel.transform);
			}
			if(bClothDrySetFlg ){
				goPoleLaundry				= goPanelView1.transform.FindChild("Laundry").gameObject;
				uisPoleLaundry				= (UISprite)goPoleLaundry.GetComponent("UISprite");
				uisPoleLaundry.spriteName 	= "bg5_LaundryDry";
			}
			// From stage 4 on, all four clothing objects on the pole are spawned and set to their
			// dry sprites.
			if(GameinfoScript.challengeStageNum >=4){
				goPoleTShirts		= MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View5/PoleTShirts", 		goUIPanel.transform);
				uisPoleTShirts		= (UISprite)goPoleTShirts.GetComponent("UISprite");
				uisPoleTShirts.spriteName = "bg5_TshirtDry";
				goPoleSkirt			= MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View5/PoleSkirt", 			goUIPanel.transform);
				uisPoleSkirt		= (UISprite)goPoleSkirt.GetComponent("UISprite");
				uisPoleSkirt.spriteName = "bg5_SkirtDry";
				goPoleShirts		= MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View5/PoleShirts", 		goUIPanel.transform);
				uisPoleShirts		= (UISprite)goPoleShirts.GetComponent("UISprite");
				uisPoleShirts.spriteName = "bg5_YshirtDry";
				goPoleOnepiece		= MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View5/PoleOnepiece", 	goUIPanel.transform);
				uisPoleOnepiece		= (UISprite)goPoleOnepiece.GetComponent("UISprite");
				uisPoleOnepiece.spriteName="bg5_OnepieceDry";
			}
		}else if(paramViewNumber == 6){
			view5CommonObjDestroy();
			uiaBgPrefab 		= uiaBgView6;					
		}else if(paramViewNumber == 7){
			view6CommonObjDestroy();
			uiaBgPrefab 		= uiaBgView7;					
		}else if(paramViewNumber == 8){
			uiaBgPrefab 		= uiaBgView8;				
		}else if(paramViewNumber == 9){
			// The door collider from view 3 is removed here directly, in the same way
			// view3CommonObjDestroy does.
			if(goDoorCollider){
				Destroy(goDoorCollider);
				goDoorCollider = null;
			}
			uiaBgPrefab 		= uiaBgView9;					
			view5CommonObjDestroy();
			if(bHoleBg9Flg){
				goGroundHoleBg9			= MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View9/GroundHoleBg9", 	goUIPanel.transform);
			}
		}else if(paramViewNumber == 10){
			uiaBgPrefab 		= uiaBgView10;		
			//ギャラリー未取得なら表示
			if(PlayerPrefs.GetInt("iGalleryNo08") == 0){
				goGalleryItem 		= MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/GalleryObj/Gallery8", goUIPanel.transform);
			}
		}else if(paramViewNumber == 11){
			uiaBgPrefab 		= uiaBgView11;					
			//ギャラリー未取得なら表示
			if(PlayerPrefs.GetInt("iGalleryNo01") == 0){
				goGalleryItem 		= MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/GalleryObj/Gallery1", goUIPanel.transform);
			}
		}else if(paramViewNumber == 12){
			uiaBgPrefab 		= uiaBgView12;					
		}else if(paramViewNumber == 13){
			uiaBgPrefab 		= uiaBgView13;			
		}else if(paramViewNumber == 14){
			uiaBgPrefab 		= uiaBgView14;				
		}else if(paramViewNumber == 15){
			uiaBgPrefab 		= uiaBgView15;						
			//ギャラリー未取得なら表示
			if(PlayerPrefs.GetInt("iGalleryNo19") == 0){
				goGalleryItem 		= MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/GalleryObj/Gallery19", goUIPanel.transform);
			}
			// The left arrow is forced to view 13, replacing the value of 14 set earlier.
			gbmFooterBtnLeft.intArgument 				= 13;
		}else if(paramViewNumber == 16){
			uiaBgPrefab 		= uiaBgView16;					
			//ギャラリー未取得なら表示
			if(PlayerPrefs.GetInt("iGalleryNo15") == 0){
				goGalleryItem 		= MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/GalleryObj/Gallery15", goUIPanel.transform);
			}
		}else if(paramViewNumber == 17){
			uiaBgPrefab 		= uiaBgView17;					
			//ギャラリー未取得なら表示
			if(PlayerPrefs.GetInt("iGalleryNo14") == 0){
				goGalleryItem 		= MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/GalleryObj/Gallery14", goUIPanel.transform);
			}
		}else if(paramViewNumber == 18){
			uiaBgPrefab 		= uiaBgView18;					
			//ギャラリー未取得なら表示
			if(PlayerPrefs.GetInt("iGalleryNo11") == 0){
				goGalleryItem 		= MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/GalleryObj/Gallery11", goUIPanel.transform);
			}
		}else if(paramViewNumber == 19){
			uiaBgPrefab 		= uiaBgView19;					
		}
		// Pointing the background atlas's replacement at this view's atlas makes the shared
		// background sprite draw from the new view's atlas.
		uiaBg.replacement		=	uiaBgPrefab;	//前の画像から置き換えます			
		// The zoom panel is hidden at the end of every view change.
		goPanelZoom.gameObject.SetActive(false);
	}
	
	/*
	 * ステージクリア時の処理
	 */
	public IEnumerator stageClear(int exclusionNo){
		bMoveOKFlg									= false;
		uisHeaderHomeButton.spriteName				= "common_header_home"	;		//ホームボタンのスプライト設定
		uisHeaderHelpButton.spriteName				= "common_header_help";				//ヘルプボタンのスプライト設定
		uisHeaderHintButton.spriteName				= "common_header_hint";				//ヒントボタンのスプライト設定
		//共通オブジェクト破棄処理
		view1CommonObjDestroy();
		view2CommonObjDestroy();
		view3CommonObjDestroy();
		view4CommonObjDestroy();
		view5CommonObjDestroy();
		view7CommonObjDestroy();
		if(goZmBed){
			Destroy(goZmBed);
			goZmBed = null;
		}
		if(goZoomBgItem){
			Destroy(goZoomBgItem);
			goZoomBgItem = null;
		}
		//非Zoom演出処理
		if(goZoomBg){
			Destroy(goZoomBg);
			goZoomBg = null;
		}
		//白飛び演出
		float fShineTime							= 0.7f;
		yield return new WaitForSeconds(fShineTime);
		if(!goWhite){
			goWhite = MyMethod._ObjectInstanceStartRetrun("Prefabs/White", goUIPanel.transform);
		}			
		TweenAlpha.Begin(goWhite, fShineTime, 1.0f);
		yield return new WaitForSeconds(1.0f);
		
		//背景物の破棄処理
		Destroy(goBg);
		goBg											= null;			
		Destroy(goFrame);
		goFrame											= null;

		//共通オブジェクト破棄処理
		view6CommonObjDestroy();
		// Saved progress only moves up: with clear stage 3 and challenge stage 3, the clear stage
		// is set to 3; with clear stage 5 and challenge stage 3, it stays 5.
		int tmpClearStage = GameinfoScript.getClearStage();
		int tmpChallengeStage = GameinfoScript.challengeStageNum;
		//クリアステージが挑戦ステージ以下なら
		if( tmpClearStage <= GameinfoScript.challengeStageNum ){
			//クリアステージ = 挑戦ステージ
			GameinfoScript.setClearStage(GameinfoScript.challengeStageNum);
			tmpClearStage = GameinfoScript.getClearStage();
		}
		GameinfoScript.challengeStageNum++;
		//エンディング処理用
		if(tmpChallengeStage >= 10){
			GameinfoScript.bTrueEndFlg = true;
			Application.LoadLevel("OpenningScene");
		}else{
			Application.LoadLevel("ClearScene");
		}
		
		// The cleanup after this wait resets the overlay, the panel and bMoveOKFlg so that
		// movement is allowed again.
		yield return new WaitForSeconds(0.7f);

		Destroy(goWhite);
		goWhite 										= null;
		Destroy(goPanelView1);
		goPanelView1 									= null;
		bMoveOKFlg										= true;
		Resources.UnloadUnusedAssets();
	}
	
	/*
	 * 扉タップ時の処理
	 */
	public void baseDoorClick(){
		// Plays the locked-door sound and starts the solo talk at index 0 of the "Common" set.
		AudioMng.instance.playSE("asDoorLockSE");
		GCtalkingframemanager.StartTalkingSolo(0,"Common");	
	}
	
	/*
	 * 入れ込みオブジェクト修正処理
	 */
	public void ajustInstantiateObj(GameObject ajustObj, GameObject parentObj, Vector3 pos){
		// Reparents the object, resets its local scale to 1, and places it at pos in the parent's
		// local space.
		ajustObj.transform.parent				= parentObj.transform;
		ajustObj.transform.localScale			= new Vector3(1,1,1);
		ajustObj.transform.localPosition		= pos;
	}

	/*
	 * 共通フッターセリフ処理起動
	 */
	public void callSerifFotter(){
		// The first call creates the footer dialogue and sets its button to call "showHelp" with
		// argument 1; later calls only turn the existing object back on.
		if(!goSerifFotter){
			goSerifFotter			= MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/FooterSerif", goUIPanel.transform);
			goSerifFotterBtn 		= goSerifFotter.transform.FindChild("FooterBtn").gameObject;
			gbmSerifFotter			= (GameButtonManager)goSerifFotterBtn.GetComponent("GameButtonManager");
			gbmSerifFotter.functionName		= "showHelp";
			gbmSerifFotter.intArgument		= 1;
			goDummyCollider			= goSerifFotter.transform.FindChild("dummyCollider").gameObject;
		}else{
			goSerifFotter.SetActive(true);
		}
	}
}
