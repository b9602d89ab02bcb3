/*
 * Runs stage 3 as a MonoBehaviour that shares its GameObject with a GameManager. Most click
 * handlers forward to the manager's matching base* method and then add stage-only objects and
 * rules. Awake and Start preset the manager: the starting view is 9, many puzzle flags start true,
 * and the background is the view-6 one. After that, footerViewChangeClick spawns and destroys
 * per-view props by view number, and zoomStartClick/zoomEndClick do the same for zoom panels,
 * keyed on a mode string. The stage's own puzzles are the laundry pole with its drying sequence,
 * the washer handles and spin, the umbrella-plus-ribbon combination, the blue box lock and the
 * seed pack that sets bStageClearFlg. Several handlers are named in strings given to
 * GameButtonManager.functionName or StartCoroutine, so those strings must stay equal to the method
 * names.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Holds the stage-local state. Handles to spawned prefabs are null whenever the object is not on
/// screen, and each is nulled right after its Destroy call so later checks in the same frame
/// already see it as gone. Four pole flags survive view changes and drive re-spawning of the hung
/// clothes. Two zoom flags are read only by createLongUmbrella. Five dummy post digits (0 to 9)
/// have their sprites and buttons recached each time the Post zoom opens. Item flags, view numbers
/// and pole sprites live on gameManagerObj.
/// </summary>
public class Stage3 : MonoBehaviour
{
 	// Yシャツ
    private GameObject goShirts;
    // 傘
    private GameObject goUmbrella;
    // 閉じた種袋
    private GameObject goSeedClose;
    // スカート
    private GameObject goSkirt;
    // リボン
    private GameObject goRibbon;
    // じょうろ
    private GameObject goJyoro;
    // プランターのワンピース
    private GameObject goOnepiece;
	// 洗濯機の中のTシャツ
    private GameObject goWashTshirt;
	// 洗濯機の中のTシャツのボックスコライダー
    private BoxCollider bcWashTshirt;
	// 洗濯エフェクト用オブジェクト
    private GameObject goWashWash;	
	// 日光エフェクト用オブジェクト
    private GameObject goSunShine;
    // Tシャツを物干しざおに掛けたかどうか判断するフラグ
    private bool bPoleTShirtsSetFlg = false;
    // スカートを物干しざおに掛けたかどうか判断するフラグ
    private bool bPoleSkirtSetFlg = false;
    // Yシャツを物干しざおに掛けたかどうか判断するフラグ
    private bool bPoleShirtsSetFlg = false;
    // ワンピースを物干しざおに掛けたかどうか判断するフラグ  
    private bool bPoleOnepieceSetFlg = false;
	// ネジ1が開いたかどうか判断するためのフラグ
    private bool bScrew1OpenFlg = false;
    // ネジ2が開いたかどうか判断するためのフラグ
    private bool bScrew2OpenFlg = false;
    // ネジ3が開いたかどうか判断するためのフラグ
    private bool bScrew3OpenFlg = false;
    // ネジ4が開いたかどうか判断するためのフラグ
    private bool bScrew4OpenFlg = false;
    // 時計のパスワード用フラグ
    private bool bPassWatchFlg;
    // ドアへの移動が可能かどうか判断するためのフラグ
    public bool bDoorMoveOkFlg = false;
	// 傘のアイテムを拡大したかどうか判断するフラグ
    private bool bItem5ZoomFlg = false;
    // リボンのアイテムを拡大したかどうか判断するフラグ
    private bool bItem6ZoomFlg = false;
    // 傘とリボンが合わさって長い傘になったかどうか判断するフラグ
    private bool bLongUmbrellaFlg = false;
	 // ルートオブジェクト
    private GameObject masterObj;
    // ゲームマネージャー
    private GameManager gameManagerObj;
	// アイテム5の差し替え用アトラスプレハブ
    public GameObject goItem5NewAtlasPrefab;
    // アイテム5の差し替え用アトラス
    private UIAtlas newItem5Atlas;
	 // アイテム7の差し替え用アトラスプレハブ
    public GameObject goItem7NewAtlasPrefab;
    // アイテム7の差し替え用アトラス
    private UIAtlas newItem7Atlas;
    // ポストのダミーロック番号1
    private int iLockNumber1Dummy;
    // ポストのダミーロック番号2
    private int iLockNumber2Dummy;
    // ポストのダミーロック番号3
    private int iLockNumber3Dummy;
    // ポストのダミーロック番号4
    private int iLockNumber4Dummy;
    // ポストのダミーロック番号5
    private int iLockNumber5Dummy;  
    // ポストのダミーロック番号スプライト1
    private UISprite uisZmLockNum1Dummy = null;
    // ポストのダミーロック番号スプライト2
    private UISprite uisZmLockNum2Dummy = null;
    // ポストのダミーロック番号スプライト3
    private UISprite uisZmLockNum3Dummy = null;
    // ポストのダミーロック番号スプライト4
    private UISprite uisZmLockNum4Dummy = null;
    // ポストのダミーロック番号スプライト5
    private UISprite uisZmLockNum5Dummy = null;        
	// ポストのダミーロックボタン1
    private GameObject goZmLockBtn1Dummy;
    // ポストのダミーロックボタン2
    private GameObject goZmLockBtn2Dummy;
    // ポストのダミーロックボタン3
    private GameObject goZmLockBtn3Dummy;
    // ポストのダミーロックボタン4
    private GameObject goZmLockBtn4Dummy;
    // ポストのダミーロックボタン5
    private GameObject goZmLockBtn5Dummy; 
	// ポストのダミーロックボタンマネージャー1
    private GameButtonManager gbmZmLockBtn1Dummy;
    // ポストのダミーロックボタンマネージャー2
    private GameButtonManager gbmZmLockBtn2Dummy;
    // ポストのダミーロックボタンマネージャー3
    private GameButtonManager gbmZmLockBtn3Dummy;
    // ポストのダミーロックボタンマネージャー4
    private GameButtonManager gbmZmLockBtn4Dummy;
    // ポストのダミーロックボタンマネージャー5
    private GameButtonManager gbmZmLockBtn5Dummy;    
    // ズーム用の引数配列
    private string[] zoomArr;
    // 種袋をクリック済みかどうか判断するフラグ
    private bool seedPackClickFlg = false;
    // 青い箱のロックの四桁の暗号
    private string strLockWord = "8463";

    /// <summary>
    /// Awake runs before Start on this component. GetComponent finds the GameManager only if it
    /// sits on this same GameObject, and every method here uses gameManagerObj without a null
    /// check.
    /// </summary>
    void Awake()
    {
		masterObj = transform.root.gameObject;
		gameManagerObj = gameObject.GetComponent<GameManager>();
        
        // baseAwake runs first, so each value assigned below is written after its initialisation
        // and is the one that stays.
        gameManagerObj.baseAwake();
		// The stage number goes into the static GameinfoScript field and is copied to the manager,
		// so both read 3.
		GameinfoScript.challengeStageNum = 3;
		gameManagerObj.iChalengeStage = GameinfoScript.challengeStageNum;
        // The stage opens on view 9 with a panel minimum of 5, the same pair footerViewChangeClick
        // sets when the player returns to view 9.
        gameManagerObj.iViewNum = 9;
        gameManagerObj.panelViewNumber = 9;
        gameManagerObj.panelViewNumberMin = 5;              
        // These flags start true here, so any manager check on them sees the mirror, wall, shape,
        // floor, box, garden, shelf and desk conditions as met from the first frame.
        gameManagerObj.bMirrorShineFlg = true;
        gameManagerObj.bMirrorSetFlg = true;
        gameManagerObj.bLuluWallOpenFlg = true;
        gameManagerObj.bTriangleSetFlg = true;
        gameManagerObj.bSquareSetFlg = true;
        gameManagerObj.bCircleSetFlg = true;
        gameManagerObj.bFloorOpenFlg = true;
        gameManagerObj.bBoxOpenFlg = true;
        gameManagerObj.bGarndenOkFlg = true;
        
        gameManagerObj.bShelfLockReleaseFlg = true;
        gameManagerObj.bShelfUnderCoverOpenFlg = true;      
		// The View6 prefab is instantiated under goUIPanel and becomes goPanelView1. dryLaundry
		// later looks up its child named Laundry, so that child must exist in the prefab.
		gameManagerObj.goPanelView1 = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View6",gameManagerObj.goUIPanel.transform);
        gameManagerObj.bDeskLockReleaseFlg = true;
    }

    void Start()
    {
        // baseStart runs first, and the hint paging (5 pages starting at index 10) and the stage
        // flags that follow override whatever it set.
        gameManagerObj.baseStart();   
        gameManagerObj.iHintMaxPage = 5;
        gameManagerObj.iHintStartIndex = 10;
        
        gameManagerObj.keyFlg = true;

		// Starts the opening dialogue, entry 0 of the talking frame manager.
		gameManagerObj.GCtalkingframemanager.StartTalking(0);
        gameManagerObj.bButteflySetFlg = true;
        
		// The four ending flags are static, so they are cleared here to keep a result from an
		// earlier play out of this run.
		GameinfoScript.bBadEndFlg = false;
        GameinfoScript.bNomalEnd1Flg = false;
        GameinfoScript.bNomalEnd2Flg = false;                
        GameinfoScript.bTrueEndFlg = false;
                
        // The four Lulu wall screws start open, which matches bLuluWallOpenFlg being set in Awake.
        gameManagerObj.bLuluWallScrew1OpenFlg = true;
        gameManagerObj.bLuluWallScrew2OpenFlg = true;
        gameManagerObj.bLuluWallScrew3OpenFlg = true;
        gameManagerObj.bLuluWallScrew4OpenFlg = true;
        
		// Points the background atlas at the view-6 atlas through NGUI's atlas replacement, so
		// sprites bound to uiaBg draw from it.
		gameManagerObj.uiaBgPrefab = gameManagerObj.uiaBgView6;
		gameManagerObj.uiaBg.replacement = gameManagerObj.uiaBgPrefab;
    }
    
    /// <summary>
    /// Empty; everything in this class runs from clicks, Awake/Start and coroutines.
    /// </summary>
    void Update ()
    {
	}    
        
    /// <summary>
    /// Footerの移動ボタン
    /// </summary>
    private void footerViewChangeClick( int paramViewNumber )
    {
        // Switches the visible view and keeps the stage's props in step: it spawns what belongs to
        // the new view, destroys what belonged to the others, then unloads freed assets. It
        // returns at once while bMoveOKFlg is false, which is why moveBg5 and moveKeyZoom set that
        // flag true only around their call.
        if( !gameManagerObj.bMoveOKFlg )
        {
            return;
        } 
        // Only views 3 and 9 adjust panelViewNumberMin and iViewNum before the base call. View 3
        // gives min 1 and iViewNum 4; view 9 gives min 5 and iViewNum 9. Any other number leaves
        // both as they were.
        if ( paramViewNumber == 3 )
        {   
            gameManagerObj.panelViewNumberMin = 1;
            gameManagerObj.iViewNum =4;
        }else if( paramViewNumber == 9 )
        {
            gameManagerObj.panelViewNumberMin = 5;               
            gameManagerObj.iViewNum = 9;               
        }               
        
		// The base view switch runs before the stage props below, so those props are created after
		// it.
		gameManagerObj.baseFooterViewChangeClick( paramViewNumber );
        
        // View 5 (laundry pole) shows the shirt pickup while item 3 is not held and removes the
        // umbrella. It rebuilds the pole clothes from the local flags, because arriving at view 6
        // or 9 destroys them.
        if ( paramViewNumber == 5 )
        {
            if( gameManagerObj.item3GetFlg == false )
            {
                goShirts = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View5/Shirts",gameManagerObj.goUIPanel.transform);
            }
            if( goUmbrella )
            {
                Object.Destroy( goUmbrella );
                goUmbrella = null;
            }            

            // Each hung item is re-instantiated and its UISprite cached on the manager. Once
            // bClothDrySetFlg is true the sprite switches to its dry variant, so a revisit shows
            // the state dryLaundry left.
            if( bPoleTShirtsSetFlg ) 
            {
                gameManagerObj.goPoleTShirts = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View5/PoleTShirts",gameManagerObj.goUIPanel.transform);
                gameManagerObj.uisPoleTShirts = (UISprite)gameManagerObj.goPoleTShirts.GetComponent( "UISprite" );
                if( gameManagerObj.bClothDrySetFlg )
                {
                    gameManagerObj.uisPoleTShirts.spriteName = "bg5_TshirtDry";
                }
            }
            if( bPoleSkirtSetFlg )
            {
                gameManagerObj.goPoleSkirt = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View5/PoleSkirt",gameManagerObj.goUIPanel.transform);
                gameManagerObj.uisPoleSkirt = (UISprite)gameManagerObj.goPoleSkirt.GetComponent( "UISprite" );
                if( gameManagerObj.bClothDrySetFlg )
                {
                    gameManagerObj.uisPoleSkirt.spriteName = "bg5_SkirtDry";
                }
            }
            if( bPoleShirtsSetFlg )
            {
                gameManagerObj.goPoleShirts = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View5/PoleShirts",gameManagerObj.goUIPanel.transform);
                gameManagerObj.uisPoleShirts = (UISprite)gameManagerObj.goPoleShirts.GetComponent( "UISprite" );
                if( gameManagerObj.bClothDrySetFlg )
                {
                    gameManagerObj.uisPoleShirts.spriteName = "bg5_YshirtDry";
                }
            }
            if( bPoleOnepieceSetFlg )
            {
                gameManagerObj.goPoleOnepiece = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View5/PoleOnepiece",gameManagerObj.goUIPanel.transform);
                gameManagerObj.uisPoleOnepiece = (UISprite)gameManagerObj.goPoleOnepiece.GetComponent( "UISprite" );
                if( gameManagerObj.bClothDrySetFlg )
                {
                    gameManagerObj.uisPoleOnepiece.spriteName = "bg5_OnepieceDry";
                }   
            }
        }else if ( paramViewNumber == 6 )
        {
            // View 6 removes the skirt and shirts, shows the umbrella until item 5 is taken, and
            // removes all four pole clothes.
            if( goSkirt )
            {
                Object.Destroy( goSkirt );
                goSkirt = null;
            }
            if( goShirts )
            {
                Object.Destroy( goShirts );
                goShirts = null;
            }
            if( gameManagerObj.item5GetFlg == false )
            {
                goUmbrella = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View6/Umbrella",gameManagerObj.goUIPanel.transform);
            }
            if( gameManagerObj.goPoleShirts )
            {
                Object.Destroy( gameManagerObj.goPoleShirts );
                gameManagerObj.goPoleShirts = null;
            }
            if( gameManagerObj.goPoleTShirts )
            {
                Object.Destroy( gameManagerObj.goPoleTShirts );
                gameManagerObj.goPoleTShirts = null;
            }
            if( gameManagerObj.goPoleSkirt )
            {
                Object.Destroy( gameManagerObj.goPoleSkirt );
                gameManagerObj.goPoleSkirt = null;
            }
            if( gameManagerObj.goPoleOnepiece )
            {
                Object.Destroy( gameManagerObj.goPoleOnepiece );
                gameManagerObj.goPoleOnepiece = null;
            }                    
            // The rake is spawned whatever the item state, and its handle is stored on the
            // manager.
            gameManagerObj.goKumade = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View6/Kumade",gameManagerObj.goUIPanel.transform);   
        }else if ( paramViewNumber ==7 )
        {            
            if( goUmbrella )
            {
                Object.Destroy( goUmbrella );
                goUmbrella = null;
            }
            if( goRibbon )
            {
                Object.Destroy( goRibbon );
                goRibbon = null;
            }
            if( goJyoro )
            {
                Object.Destroy( goJyoro );
                goJyoro = null;
            }                 
            if( gameManagerObj.item2GetFlg == false ) 
            {
                goSkirt = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View7/Skirt",gameManagerObj.goUIPanel.transform);
            }
        }else if ( paramViewNumber ==8 )
        {       
            // View 8 clears the skirt, shows the ribbon until item 6 is taken, and always spawns
            // the watering can.
            if( goSkirt )
            {
                Object.Destroy( goSkirt );
                goSkirt = null;
            }                                                
            if( gameManagerObj.item6GetFlg == false ) 
            {
                goRibbon = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View8/Ribbon",gameManagerObj.goUIPanel.transform);                       
            }         
            goJyoro = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View8/Jyoro",gameManagerObj.goUIPanel.transform);                       
        }else if ( paramViewNumber ==9 )
        {       
            // View 9 spawns nothing of its own here; it only clears the shirts, ribbon, watering
            // can and the four pole clothes.
            if( goShirts )
            {
                Object.Destroy( goShirts );
                goShirts = null;
            }            
            if( goRibbon )
            {
                Object.Destroy( goRibbon );
                goRibbon = null;
            }
            if( goJyoro )
            {
                Object.Destroy( goJyoro );
                goJyoro = null;
            }                        
            if( gameManagerObj.goPoleShirts )
            {
                Object.Destroy( gameManagerObj.goPoleShirts );
                gameManagerObj.goPoleShirts = null;
            }
            if( gameManagerObj.goPoleTShirts )
            {
                Object.Destroy( gameManagerObj.goPoleTShirts );
                gameManagerObj.goPoleTShirts = null;
            }
            if( gameManagerObj.goPoleSkirt )
            {
                Object.Destroy( gameManagerObj.goPoleSkirt );
                gameManagerObj.goPoleSkirt = null;
            }
            if( gameManagerObj.goPoleOnepiece )
            {
                Object.Destroy( gameManagerObj.goPoleOnepiece );
                gameManagerObj.goPoleOnepiece = null;
            }
        }
        // Unloads assets no longer referenced after the Destroy calls above; Unity completes the
        // Destroy calls themselves at the end of the frame.
        Resources.UnloadUnusedAssets();
    }
    
    /// <summary>
    /// ドアを開く
    /// </summary>
    public void doorMove( int moveNo )
    {   
		// doorMove is public so other scripts can trigger a move. If bMoveOKFlg is false,
		// footerViewChangeClick returns without changing the view, but the door sound below still
		// plays.
		footerViewChangeClick( moveNo );
        AudioMng.instance.playSE("asDoorOpentSE");
    }
    
    /// <summary>
    /// ドア
    /// </summary>
    void doorClick()
    {   
		// Forwards to the manager with no input guard of its own.
		gameManagerObj.baseDoorClick();      
    }
    
    /// <summary>
    /// アイテム入手
    /// </summary>
    private void itemGet( string itemType )
    {
        // Handles picking up items 1 to 7. Each case returns early if the manager already flags
        // the item as held, so a repeat pickup makes no base call and plays no sound. Otherwise it
        // sets the inventory icon name and destroys the scene object the item came from; items 1,
        // 2, 5, 6 and 7 also unload freed assets. An unknown itemType skips the switch and passes
        // the previous iconSpriteName to baseItemGet.
        switch( itemType ) 
        {
            case "Item1":
                if( gameManagerObj.item1GetFlg == true )
                {
                    return;
                }
                gameManagerObj.iconSpriteName = "Iconitem_Tshirt";
                Object.Destroy( goWashTshirt );
                goWashTshirt = null;                
                Resources.UnloadUnusedAssets();
                break;
           case "Item2":
                if( gameManagerObj.item2GetFlg == true )
                {
                    return;
                }
                gameManagerObj.iconSpriteName = "Iconitem_Skirt";
                Object.Destroy( goSkirt );
                goSkirt = null;     
                Resources.UnloadUnusedAssets();
                break;
            case "Item3":
                if( gameManagerObj.item3GetFlg == true )
                {
                    return;
                }
                gameManagerObj.iconSpriteName = "Iconitem_Y--hirt";
                Object.Destroy( goShirts );
                goShirts = null;                
                break;
            case "Item4":
                if( gameManagerObj.item4GetFlg == true )
                {
                    return;
                }
                gameManagerObj.iconSpriteName = "Iconitem_Onepiece";
                Object.Destroy( goOnepiece );
                goOnepiece = null;                
                break;
            case "Item5":
                if( gameManagerObj.item5GetFlg == true )
                {
                    return;
                }
                gameManagerObj.iconSpriteName = "Iconitem_Umbrella";
                Object.Destroy( goUmbrella );
                goUmbrella = null;                               
                Resources.UnloadUnusedAssets();
                break;
            case "Item6":
                if( gameManagerObj.item6GetFlg == true )
                {
                    return;
                }
                gameManagerObj.iconSpriteName = "Iconitem_Ribbon";
                Object.Destroy( goRibbon );
                goRibbon = null;                     
                Resources.UnloadUnusedAssets();      
                break;
           case "Item7":
                if( gameManagerObj.item7GetFlg == true )
                {
                    return;
                }
                gameManagerObj.iconSpriteName = "Iconitem_SeedClose";
                Object.Destroy( goSeedClose );
                goSeedClose = null;          
                Resources.UnloadUnusedAssets();      
                break;
        }        
		// The icon name chosen in the switch is handed to the manager together with the item id.
		gameManagerObj.baseItemGet(itemType, gameManagerObj.iconSpriteName);        
        // Items 1, 4 and 7 come from inside a zoomed container, so that container zoom is
        // reopened: the washer (put back into its Open state), the planter or the blue box.
        // zoomStartClick does nothing while bMoveOKFlg is false, so this reopening depends on
        // input being enabled.
        if( itemType == "Item1" )
        {   
            zoomArr = new string[]{ "1", "Washer" };
            zoomStartClick( zoomArr );
            washerClick( "Open" );            
        }else if( itemType == "Item4" )
        {   
            zoomArr = new string[]{ "1", "Planter" };
            zoomStartClick( zoomArr );
            planterClick();            
        }else if( itemType == "Item7" )
        {   
            zoomArr = new string[]{ "1", "BlueBox" };
            zoomStartClick( zoomArr );
        }
        AudioMng.instance.playSE("asItemGetSE");
    }
    
    /// <summary>
    /// アイテムを選択する
    /// </summary>
    private void itemChoiceOn( string[] argumentArr )
    {
		// Passes the argument array through to the manager untouched.
		gameManagerObj.baseItemChoiceOn( argumentArr );
    }
    
    /// <summary>
    /// ズーム開始
    /// </summary>
    private void zoomStartClick( string[] argumentArr )
    {
        // Opens a zoom. argumentArr[0] must parse as an int (the zoom index) and argumentArr[1] is
        // the mode; int.Parse throws on a missing or non-numeric value. Returns without effect
        // while bMoveOKFlg is false.
        if( !gameManagerObj.bMoveOKFlg )
        {
            return;
        } 
        
		int iZm = int.Parse( argumentArr[ 0 ] );
		string strZmMode = argumentArr[ 1 ];
        // Clears the stage-local zoom objects before the base opens the new zoom, so nothing from
        // the previous zoom stays on screen.
        zmObjAllNoneActive();
        gameManagerObj.baseZoomStartClick( strZmMode, iZm );        
		switch( strZmMode ) 
		{
            // Each item zoom starts a solo dialogue line and rewires the dialogue footer button to
            // call zoomEndClick with the same mode and index. For example, {"1","Item2"} wires the
            // footer to close Item2 with index 1.
            case "Item1":
                gameManagerObj.GCtalkingframemanager.StartTalkingSolo(12, "Item" );
                gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick" ;
                gameManagerObj.gbmSerifFotter.strArgument = strZmMode;
                gameManagerObj.gbmSerifFotter.intArgument = iZm;
                gameManagerObj.uisZmItem1Img.spriteName = "item_Tshirt";
                break;
            case "Item2":
                gameManagerObj.GCtalkingframemanager.StartTalkingSolo(13, "Item" );
                gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick" ;
                gameManagerObj.gbmSerifFotter.strArgument = strZmMode;
                gameManagerObj.gbmSerifFotter.intArgument = iZm;
                gameManagerObj.uisZmItem2Img.spriteName = "item_Skirt";
				break;
            case "Item3":
                gameManagerObj.GCtalkingframemanager.StartTalkingSolo(14, "Item" );
                gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick" ;
                gameManagerObj.gbmSerifFotter.strArgument = strZmMode;
                gameManagerObj.gbmSerifFotter.intArgument = iZm;
                gameManagerObj.uisZmItem3Img.spriteName = "item_Yshirt";
                break;
            case "Item4":
                gameManagerObj.GCtalkingframemanager.StartTalkingSolo(15, "Item" );
                gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick" ;
                gameManagerObj.gbmSerifFotter.strArgument = strZmMode;
                gameManagerObj.gbmSerifFotter.intArgument = iZm;
                gameManagerObj.uisZmItem4Img.spriteName = "item_Onepiece";
                break;
            case "Item5":
                // bItem5ZoomFlg marks the umbrella zoom as open for createLongUmbrella. When the
                // umbrella is held, clicking its zoom image calls createLongUmbrella with an empty
                // argument.
                bItem5ZoomFlg = true;                             
                if( gameManagerObj.item5GetFlg )
                {                    
                    gameManagerObj.gbmZmItem5.functionName = "createLongUmbrella";
                    gameManagerObj.gbmZmItem5.intArgument = 0;
                    gameManagerObj.gbmZmItem5.strArgument = string.Empty;                                     
                }
                // Once combined, the zoom image comes from the replacement atlas and shows the
                // long umbrella with dialogue 18. Before that it shows dialogue 16 and the plain
                // umbrella sprite.
                if( bLongUmbrellaFlg )
                {
                    newItem5Atlas = (UIAtlas)goItem5NewAtlasPrefab.GetComponent( "UIAtlas" );
                    gameManagerObj.uisZmItem5Img.atlas = newItem5Atlas;
                    gameManagerObj.uisZmItem5Img.spriteName = "item_UmbrellaLong";
                    gameManagerObj.GCtalkingframemanager.StartTalkingSolo(18, "Item" );
                }else
                {
                    gameManagerObj.GCtalkingframemanager.StartTalkingSolo(16, "Item" );
                    gameManagerObj.uisZmItem5Img.spriteName = "item_Umbrella";
                }
                gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick" ;
                gameManagerObj.gbmSerifFotter.strArgument = strZmMode;
                gameManagerObj.gbmSerifFotter.intArgument = iZm;                                   
                break;
            case "Item6":
                // The ribbon mirrors the umbrella case, so the combination can start from either
                // zoom.
                bItem6ZoomFlg = true;
                gameManagerObj.GCtalkingframemanager.StartTalkingSolo(17, "Item" );
                gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick" ;
                gameManagerObj.gbmSerifFotter.strArgument = strZmMode;
                gameManagerObj.gbmSerifFotter.intArgument = iZm;                
                gameManagerObj.uisZmItem6Img.spriteName = "item_Ribbon";
                if( gameManagerObj.item6GetFlg )
                {                    
                    gameManagerObj.gbmZmItem6.functionName = "createLongUmbrella";
                    gameManagerObj.gbmZmItem6.intArgument = 0;
                    gameManagerObj.gbmZmItem6.strArgument = string.Empty;                                     
                }
                break;
           case "Item7":
                gameManagerObj.GCtalkingframemanager.StartTalkingSolo( 19, "Item" );
                gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick" ;
                gameManagerObj.gbmSerifFotter.strArgument = strZmMode;
                gameManagerObj.gbmSerifFotter.intArgument = iZm;                                
                gameManagerObj.uisZmItem7Img.spriteName = "item_SeedClose";
                // Only a seed pack already held wires its zoom image to seedPackClick.
                if( gameManagerObj.item7GetFlg )
                {                                      
                    gameManagerObj.gbmZmItem7.functionName = "seedPackClick";
                    gameManagerObj.gbmZmItem7.intArgument = 0;
                    gameManagerObj.gbmZmItem7.strArgument = string.Empty;                
                }
                break;
            case "Desk":
                // Disables the desk lock collider while the Desk zoom is shown.
                gameManagerObj.bcZmDeskLockCollider.enabled = false;
                break;
            case "BoxBg2":
                // Shows each shape on the box whose set flag is true; Awake sets all three, so in
                // this stage all three appear.
                if( gameManagerObj.bTriangleSetFlg ) 
                {
                    gameManagerObj.goTriangleOnBox.SetActive( true );
                }
                if( gameManagerObj.bCircleSetFlg ) 
                {
                    gameManagerObj.goCircleOnBox.SetActive( true );
                }
                if( gameManagerObj.bSquareSetFlg ) 
                {
                    gameManagerObj.goSquareOnBox.SetActive( true );
                }
                break;
            case "Clock":
                // The butterfly object is destroyed and its handle cleared when the Clock zoom
                // opens, and again when it closes.
                Object.Destroy( gameManagerObj.goZmButterfly );
                gameManagerObj.goZmButterfly = null;
                break;
            case "LaundryPole":
                // Builds a zoom sprite for each hung item that is not already present. After
                // drying, each sprite name is emptied so those items are not drawn in the zoom.
                if( bPoleTShirtsSetFlg && ( gameManagerObj.goZmPoleTShirts == null ) ) 
                {
                    gameManagerObj.goZmPoleTShirts = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View5/ZmPoleTShirts",gameManagerObj.goPanelZoom.transform);
					gameManagerObj.uisZmPoleTShirts = (UISprite)gameManagerObj.goZmPoleTShirts.GetComponent( "UISprite" );
                    if( gameManagerObj.bClothDrySetFlg )
                    {
						gameManagerObj.uisZmPoleTShirts.spriteName = string.Empty;
                    }
                }
                if( bPoleSkirtSetFlg && ( gameManagerObj.goZmPoleSkirt == null ) )
                {
                    gameManagerObj.goZmPoleSkirt = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View5/ZmPoleSkirt",gameManagerObj.goPanelZoom.transform);
					gameManagerObj.uisZmPoleSkirt = (UISprite)gameManagerObj.goZmPoleSkirt.GetComponent( "UISprite" );
                    if( gameManagerObj.bClothDrySetFlg )
                    {
						gameManagerObj.uisZmPoleSkirt.spriteName = string.Empty;
                    }
                }
                if( bPoleShirtsSetFlg && ( gameManagerObj.goZmPoleShirts == null ) )
                {
                    gameManagerObj.goZmPoleShirts = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View5/ZmPoleShirt",gameManagerObj.goPanelZoom.transform);
					gameManagerObj.uisZmPoleShirts = (UISprite)gameManagerObj.goZmPoleShirts.GetComponent( "UISprite" );
                    if( gameManagerObj.bClothDrySetFlg )
                    {
						gameManagerObj.uisZmPoleShirts.spriteName = string.Empty;
                    }
                }
                if( bPoleOnepieceSetFlg && ( gameManagerObj.goZmPoleOnepiece == null ) )
                {
                    gameManagerObj.goZmPoleOnepiece = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View5/ZmPoleOnepiece",gameManagerObj.goPanelZoom.transform);
					gameManagerObj.uisZmPoleOnepiece = (UISprite)gameManagerObj.goZmPoleOnepiece.GetComponent( "UISprite" );
                    if( gameManagerObj.bClothDrySetFlg )
                    {
						gameManagerObj.uisZmPoleOnepiece.spriteName = string.Empty;
                    }   
                }
                break;
            case "Washer": 
                // Spawns the T-shirt inside the washer zoom at a fixed local offset until item 1
                // is taken, and caches its BoxCollider for washerClick and rotationWasherContent.
                if( gameManagerObj.item1GetFlg == false )
                {                    
                    goWashTshirt = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View9/ZmWashTshirt",gameManagerObj.goPanelZoom.transform, new Vector3(1.0f,1.0f,1.0f), new Vector3(-10.9f,-63.3f,0.0f));
                    bcWashTshirt = goWashTshirt.GetComponent<BoxCollider>();
                }
                break;
            case "Post":
                // Looks up buttons DownBtn1 to DownBtn5 under the post cover. A missing child
                // makes FindChild return null and the .gameObject access throw, so these names
                // must exist.
                goZmLockBtn1Dummy = gameManagerObj.goZmPostCover.transform.FindChild( "DownBtn1" ).gameObject;    
                goZmLockBtn2Dummy = gameManagerObj.goZmPostCover.transform.FindChild( "DownBtn2" ).gameObject;   
                goZmLockBtn3Dummy = gameManagerObj.goZmPostCover.transform.FindChild( "DownBtn3" ).gameObject; 
                goZmLockBtn4Dummy = gameManagerObj.goZmPostCover.transform.FindChild( "DownBtn4" ).gameObject; 
                goZmLockBtn5Dummy = gameManagerObj.goZmPostCover.transform.FindChild( "DownBtn5" ).gameObject; 
                
                gbmZmLockBtn1Dummy = (GameButtonManager)goZmLockBtn1Dummy.GetComponent("GameButtonManager");    
                gbmZmLockBtn2Dummy = (GameButtonManager)goZmLockBtn2Dummy.GetComponent("GameButtonManager");
                gbmZmLockBtn3Dummy = (GameButtonManager)goZmLockBtn3Dummy.GetComponent("GameButtonManager");
                gbmZmLockBtn4Dummy = (GameButtonManager)goZmLockBtn4Dummy.GetComponent("GameButtonManager");
                gbmZmLockBtn5Dummy = (GameButtonManager)goZmLockBtn5Dummy.GetComponent("GameButtonManager");                                                                                                                                
                   
                // All five buttons are pointed at inputLockPanelDummy, so presses go to the
                // stage's dummy lock rather than any other handler.
                gbmZmLockBtn1Dummy.functionName = "inputLockPanelDummy" ;
                gbmZmLockBtn2Dummy.functionName = "inputLockPanelDummy";
                gbmZmLockBtn3Dummy.functionName = "inputLockPanelDummy";
                gbmZmLockBtn4Dummy.functionName = "inputLockPanelDummy";
                gbmZmLockBtn5Dummy.functionName = "inputLockPanelDummy";
            
                // Caches the five number sprites and sets them from the stored dummy digits, so
                // the post shows the digits left on the last visit; a digit of 7 gives
                // "NumberBrown7".
                uisZmLockNum1Dummy = (UISprite)gameManagerObj.goZmLockNum1.GetComponent("UISprite");
                uisZmLockNum2Dummy = (UISprite)gameManagerObj.goZmLockNum2.GetComponent("UISprite");
                uisZmLockNum3Dummy = (UISprite)gameManagerObj.goZmLockNum3.GetComponent("UISprite");
                uisZmLockNum4Dummy = (UISprite)gameManagerObj.goZmLockNum4.GetComponent("UISprite");
                uisZmLockNum5Dummy = (UISprite)gameManagerObj.goZmLockNum5.GetComponent("UISprite");
            
                uisZmLockNum1Dummy.spriteName = "NumberBrown" + iLockNumber1Dummy.ToString();
                uisZmLockNum2Dummy.spriteName = "NumberBrown" + iLockNumber2Dummy.ToString();
                uisZmLockNum3Dummy.spriteName = "NumberBrown" + iLockNumber3Dummy.ToString();
                uisZmLockNum4Dummy.spriteName = "NumberBrown" + iLockNumber4Dummy.ToString();
                uisZmLockNum5Dummy.spriteName = "NumberBrown" + iLockNumber5Dummy.ToString();                               
                break;
        }        
        Resources.UnloadUnusedAssets();
    }
    
    /// <summary>
    /// ズーム終了
    /// </summary>
    private void zoomEndClick( string[] argumentArr )
    {
        // Closes a zoom. It uses the same argument format and input guard as zoomStartClick, runs
        // the base close first, then the mode-specific follow-up.
        if( !gameManagerObj.bMoveOKFlg )
        {
            return;
        } 
        
		int iZm = int.Parse( argumentArr[ 0 ] );
		string strZmMode = argumentArr[ 1 ];        
        gameManagerObj.baseZoomEndClick( strZmMode, iZm );
        switch( strZmMode ) 
        {
            case "Item1":
                // Closing the T-shirt or dress item zoom while that item is still not held returns
                // to its container zoom: the washer, reopened, or the planter.
                if( gameManagerObj.item1GetFlg == false )
                {
                    zoomArr = new string[]{ "1", "Washer" };
                    zoomStartClick( zoomArr );
                    washerClick( "Open" );                     
                }
                break;
            case "Item4":
                if( gameManagerObj.item4GetFlg == false )
                {
                    zoomArr = new string[]{ "1", "Planter" };
                    zoomStartClick( zoomArr );
                    planterClick();                     
                }
                break;
            case "Item5":
                // Clearing these flags means createLongUmbrella no longer treats that zoom as
                // open.
                bItem5ZoomFlg = false;
                break;
            case "Item6":
                bItem6ZoomFlg = false;
                break;
            case "DeskLock":             
                // Closing the desk lock zoom drops back into the Desk zoom, which turns the desk
                // lock collider off again.
                zoomArr = new string[]{ "1", "Desk" };
                zoomStartClick( zoomArr );
                break;
            case "LaundryPole":
                // Destroys the zoomed pole clothes on close; the view-5 pole sprites are separate
                // objects and stay.
                if( gameManagerObj.goZmPoleShirts )
                {
                    Object.Destroy( gameManagerObj.goZmPoleShirts );
                    gameManagerObj.goZmPoleShirts = null;
                }
                if( gameManagerObj.goZmPoleTShirts )
                {
                    Object.Destroy( gameManagerObj.goZmPoleTShirts );
                    gameManagerObj.goZmPoleTShirts = null;
                }
                if( gameManagerObj.goZmPoleSkirt )
                {
                    Object.Destroy( gameManagerObj.goZmPoleSkirt );
                    gameManagerObj.goZmPoleSkirt = null;
                }
                if( gameManagerObj.goZmPoleOnepiece )
                {
                    Object.Destroy( gameManagerObj.goZmPoleOnepiece );
                    gameManagerObj.goZmPoleOnepiece = null;
                }
                break;
            case "BlueBox":
                // The remaining cases destroy objects that exist only inside those zooms.
                if( goSeedClose )
                {
                    Object.Destroy( goSeedClose );
                    goSeedClose = null;
                }      
                break;
            case "Clock":
                Object.Destroy( gameManagerObj.goZmButterfly );
                gameManagerObj.goZmButterfly = null;
                break;
            case "Washer":
                Object.Destroy( goWashTshirt );
                goWashTshirt = null;
                break;
            case "Planter": 
                if( goOnepiece )
                {
                    Object.Destroy( goOnepiece );
                    goOnepiece = null;
                }
                break;
        }        
        Resources.UnloadUnusedAssets();
    }
    
    /// <summary>
    /// ズーム中のオブジェクトをすべて破棄する
    /// </summary>   
    private void zmObjAllNoneActive()
    {
        // Runs the base cleanup first, then destroys the stage's own zoom-only objects. View-level
        // props such as goShirts or goUmbrella are left alone. zoomStartClick calls this before
        // every new zoom.
        gameManagerObj.baseZmObjAllNoneActive();                
        if( goWashTshirt )
        {
            Object.Destroy( goWashTshirt );
            goWashTshirt = null;
        }
        if( goSeedClose )
        {
            Object.Destroy( goSeedClose );
            goSeedClose = null;
        }                                
        if( goOnepiece )
        {
            Object.Destroy( goOnepiece );
            goOnepiece = null;
        }
        if( gameManagerObj.goZmPoleShirts )
        {
            Object.Destroy( gameManagerObj.goZmPoleShirts );
            gameManagerObj.goZmPoleShirts = null;
        }
        if( gameManagerObj.goZmPoleTShirts )
        {
            Object.Destroy( gameManagerObj.goZmPoleTShirts );
            gameManagerObj.goZmPoleTShirts = null;
        }
        if( gameManagerObj.goZmPoleSkirt )
        {
            Object.Destroy( gameManagerObj.goZmPoleSkirt );
            gameManagerObj.goZmPoleSkirt = null;
        }
        if( gameManagerObj.goZmPoleOnepiece )
        {
            Object.Destroy( gameManagerObj.goZmPoleOnepiece );
            gameManagerObj.goZmPoleOnepiece = null;
        }
    }
    
    /// <summary>
    /// ロックパネル
    /// </summary>   
    private void inputLockPanel( string[] argumentArr )
    {
        // Blue box lock: acts only while the box is still locked, so input after release is
        // ignored.
        if( gameManagerObj.bBlueBoxLockReleaseFlg == false )
        {   
            // The manager updates the four digits from argumentArr and is given the lock word and
            // the blue sprite prefix.
            gameManagerObj.baseInputLockPanel( argumentArr, strLockWord, "NumberBlue" );
            // Joins the four digits as text and compares the result with strLockWord; digits 1, 0,
            // 2, 9 give "1029". A match plays the unlock sound, marks the box released and starts
            // changeLockPanel on the manager by name, so that coroutine must exist on GameManager.
            gameManagerObj.strLockText = gameManagerObj.iLockNumber1.ToString() + gameManagerObj.iLockNumber2.ToString() +
                                          gameManagerObj.iLockNumber3.ToString() + gameManagerObj.iLockNumber4.ToString();  			
            if( strLockWord == gameManagerObj.strLockText )
            {                                
                AudioMng.instance.playSE("asDoorKeyOpentSE");
                gameManagerObj.bBlueBoxLockReleaseFlg = true;  
                gameManagerObj.StartCoroutine("changeLockPanel");                
            }            
        }
    }
    
    /// <summary>
    /// ポストのダミーロックパネル
    /// </summary>
    private void inputLockPanelDummy( string[] argumentArr )
    {        
        // Post lock: every press plays a sound, but only signName "down" with index 1 to 5 changes
        // a digit. Nothing here compares the digits with any code.
        AudioMng.instance.playSE("asSafeButtonSE");
        // Each digit steps up by one and wraps past iMax: 8 becomes 9, then 9 becomes 10 and
        // resets to 0, giving sprite "NumberBrown0". The sprites must already be cached by the
        // Post zoom.
        int iMax = 9;
        int iNo = int.Parse( argumentArr[0] );
        string uispriteName = "NumberBrown";          
        string signName = argumentArr[1];            
        
        if( signName == "down" )
        {
            switch( iNo ) 
            {
                case 1:
                    iLockNumber1Dummy ++;
                    if( iLockNumber1Dummy > iMax )
                    {
                        iLockNumber1Dummy = 0;
                    }
                    uisZmLockNum1Dummy.spriteName = uispriteName + iLockNumber1Dummy.ToString() ;
                    break;
                case 2:
                    iLockNumber2Dummy ++;
                    if( iLockNumber2Dummy > iMax )
                    {
                        iLockNumber2Dummy = 0;
                    }
                    uisZmLockNum2Dummy.spriteName = uispriteName + iLockNumber2Dummy.ToString() ;                    
                    break;
                case 3:
                    iLockNumber3Dummy ++;
                    if( iLockNumber3Dummy > iMax )
                    {
                        iLockNumber3Dummy = 0;
                    }
                    uisZmLockNum3Dummy.spriteName = uispriteName + iLockNumber3Dummy.ToString() ;   
                    break;                
                case 4:
                    iLockNumber4Dummy ++;
                    if( iLockNumber4Dummy > iMax )
                    {
                        iLockNumber4Dummy = 0;
                    }
                    uisZmLockNum4Dummy.spriteName = uispriteName + iLockNumber4Dummy.ToString() ;   
                    break;                               
                case 5:
                    iLockNumber5Dummy ++;
                    if( iLockNumber5Dummy > iMax )
                    {
                        iLockNumber5Dummy = 0;
                    }
                    uisZmLockNum5Dummy.spriteName = uispriteName + iLockNumber5Dummy.ToString() ;   
                    break;                                   
            }
        }      
    }    
    /// <summary>
    /// 物干し場へ移動して物干しざおをズームする
    /// </summary>
    public IEnumerator moveBg5()
    {       
		// Scripted move to the laundry pole, about 5 s in all. Header buttons are greyed and input
		// is locked. After 0.5 s a white overlay fades in over 1 s, view 5 is shown and the
		// overlay fades out over 1 s. After 1.5 s more the overlay is destroyed and the
		// LaundryPole zoom opens, and after a further 1 s dialogue 6 starts. It ends with
		// bMoveOKFlg false.
		gameManagerObj.uisHeaderHomeButton.spriteName = "common_header_homeOff";
		gameManagerObj.uisHeaderHelpButton.spriteName = "common_header_helpOff";
		gameManagerObj.uisHeaderHintButton.spriteName = "common_header_hintOff";
        gameManagerObj.bMoveOKFlg = false;
        float fWaitTime = 1.0f;
        yield return new WaitForSeconds(0.5f);     
        gameManagerObj.goWhite = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/White",gameManagerObj.goUIPanel.transform);
        TweenAlpha.Begin(gameManagerObj.goWhite, fWaitTime, 1.0f );
        yield return new WaitForSeconds(fWaitTime); 
        
        // bMoveOKFlg is set true only for this call, because footerViewChangeClick returns
        // immediately otherwise. It is cleared right after so the player cannot act
        // mid-transition.
        gameManagerObj.bMoveOKFlg = true;       
        footerViewChangeClick( 5 );
        gameManagerObj.bMoveOKFlg = false;        
        TweenAlpha.Begin(gameManagerObj.goWhite, fWaitTime, 0.0f );
        yield return new WaitForSeconds(fWaitTime);        
        yield return new WaitForSeconds(1.5f); 
                                            
        Destroy( gameManagerObj.goWhite );
        gameManagerObj.goWhite = null;
        
        // Same pattern, this time to get past zoomStartClick's guard.
        gameManagerObj.bMoveOKFlg = true;
        zoomArr = new string[]{ "1", "LaundryPole" };
        zoomStartClick( zoomArr );
        gameManagerObj.bMoveOKFlg = false;
        yield return new WaitForSeconds(fWaitTime); 
		gameManagerObj.GCtalkingframemanager.StartTalking(6);
    }
    
    /// <summary>
    /// 鍵のズームへ移動する
    /// </summary>  
    public IEnumerator moveKeyZoom()    
    {        
        // Same fade-and-switch as moveBg5, but to view 3 (panel min 1, view 4) and then the
        // DoorRock zoom. bDoorMoveOkFlg is cleared first.
        bDoorMoveOkFlg = false;
        gameManagerObj.bMoveOKFlg = false;
        float fWaitTime = 1.0f;
        yield return new WaitForSeconds(0.5f);
        gameManagerObj.goWhite = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/White",gameManagerObj.goUIPanel.transform);
        TweenAlpha.Begin(gameManagerObj.goWhite, fWaitTime, 1.0f );
        yield return new WaitForSeconds(fWaitTime);
        
        gameManagerObj.bMoveOKFlg = true;       
        footerViewChangeClick( 3 );
        gameManagerObj.bMoveOKFlg = false;         
        TweenAlpha.Begin(gameManagerObj.goWhite, fWaitTime, 0.0f);
        yield return new WaitForSeconds(fWaitTime);
        yield return new WaitForSeconds(1.5f);
        
        Destroy( gameManagerObj.goWhite );
        gameManagerObj.goWhite = null;
                            
        gameManagerObj.bMoveOKFlg = true;
        zoomArr = new string[]{ "1", "DoorRock" };
        zoomStartClick( zoomArr );
                                   
        // Hides the cancel button and leaves input locked, so the DoorRock zoom cannot be closed
        // with the usual button.
        gameManagerObj.goCancelBtn.SetActive( false );
        gameManagerObj.bMoveOKFlg = false;
    }
    
    /// <summary>
    /// 種袋を開ける
    /// </summary>  
    private IEnumerator seedPackClick()
    {
        // Runs once: seedPackClickFlg stops repeat clicks before any other step.
        if( seedPackClickFlg )
        {
            yield break;
        }
        seedPackClickFlg = true;                                                                      
        AudioMng.instance.playSE("asItemGetSE");
        
        gameManagerObj.bMoveOKFlg = false;
        
        // The zoom image and the inventory icon both switch to the opened seed pack; the zoom
        // sprite comes from the replacement atlas prefab.
        newItem7Atlas = (UIAtlas)goItem7NewAtlasPrefab.GetComponent( "UIAtlas" );
		gameManagerObj.uisZmItem7Img.atlas = newItem7Atlas;
        
        gameManagerObj.uisZmItem7Img.spriteName = "item_SeedOpen";
        gameManagerObj.uisItem7Icon.spriteName = "Iconitem_SeedOpen";        
        gameManagerObj.GCtalkingframemanager.StartTalkingSolo(20, "Item" );
        // After 3 s the Item7 zoom closes through zoomEndClick, with bMoveOKFlg briefly true. Then
        // bStageClearFlg is set and dialogue 13 starts, with input left locked.
        yield return new WaitForSeconds(3.0f);  
        gameManagerObj.bMoveOKFlg = true;
        zoomArr = new string[]{ "1", "Item7" };
        zoomEndClick( zoomArr );
        gameManagerObj.bMoveOKFlg = false;
        gameManagerObj.bStageClearFlg = true;                                        
        gameManagerObj.GCtalkingframemanager.StartTalking(13);
    }
    
    /// <summary>
    /// ベッド
    /// </summary>  
    private void bedClick( string actType )
    {
        // Unlike most forwarders here, this one ignores clicks while bMoveOKFlg is false.
        if( !gameManagerObj.bMoveOKFlg )
        {
            return;
        } 
        gameManagerObj.baseBedClick(actType);
    }
    
    /// <summary>
    /// ベッドの下
    /// </summary>  
    private void underBedClick()
    {        
		gameManagerObj.baseUnderBedClick();
    }
    
    /// <summary>
    /// デスク
    /// </summary>  
    private void deskClick()
    {          
		gameManagerObj.baseDeskClick();
    }

    /// <summary>
    /// デスクロック
    /// </summary>  
    private void deskLockClick()
    {       
    }
    
    /// <summary>
    /// ルルの額縁
    /// </summary>  
    private void luluPicClick( string actType )
    {       
		// actType is passed through unchanged; this stage adds nothing to the frame.
		gameManagerObj.baseLuluPicClick( actType );
    }
    
    /// <summary>
    /// ロロ額縁
    /// </summary>  
    private void loloPicClick()
    {  
		gameManagerObj.baseLoloPicClick();       
    }
    
    /// <summary>
    /// 箱
    /// </summary>  
    private void boxClick( string actType )
    {         
		gameManagerObj.baseBoxClick( actType );
    }

    /// <summary>
    /// ウィンドウ
    /// </summary>  
    private void windowClick()
    {         
		gameManagerObj.baseWindowClick();
    }
    
    /// <summary>
    /// 緑のオブジェ
    /// </summary>  
    public void greenObjClick()
    {                    
		gameManagerObj.baseGreenObjClick();
    }
    
    /// <summary>
    /// 床
    /// </summary>  
    private void floorClick()
    {                            
        gameManagerObj.baseFloorClick();
    }
    
    /// <summary>
    /// 額縁
    /// </summary>  
    private void pictureBg3Click()
    {         
        gameManagerObj.basePictureBg3Click();
    }
    
    /// <summary>
    /// 赤いロック（金属音のみ）
    /// </summary> 
    private void redRockBg3Click()
    {
        // Only plays a metal sound; no state changes.
        AudioMng.instance.playSE("asMetalSE");
    }
    
    /// <summary>
    /// 青いロック
    /// </summary>    
    private void blueRockBg3Click()
    {         
		gameManagerObj.baseBlueRockBg3Click();
    }
    
    /// <summary>
    /// オルゴール
    /// </summary>    
    private void orgoruClick()
    {
            
    }
    
    /// <summary>
    /// シャベル
    /// </summary>  
    public void scoopClick()
    {        
		gameManagerObj.baseScoopClick();
    }
        
    /// <summary>
    /// 棚
    /// </summary>  
    public void shelfClick( )
    {              
		gameManagerObj.baseShelfClick();
    }
    
    /// <summary>
    /// 棚のロック
    /// </summary>  
    public void shelfLockClick()
    {                                         
		gameManagerObj.baseShelfLockClick();
    }

    /// <summary>
    /// 棚のカバー（上）
    /// </summary>  
    public void shelfUpperCoverClick( string actType )
    {                      
		// Both shelf cover handlers pass actType straight to the manager.
		gameManagerObj.baseShelfUpperCoverClick(actType);
    }
    
    /// <summary>
    /// 棚のカバー（下）
    /// </summary>  
    public void shelfUnderCoverClick( string actType )
    {         
		gameManagerObj.baseShelfUnderCoverClick(actType);
    }
    
    /// <summary>
    /// 壁
    /// </summary>  
    public void wallClick()
    {        
		gameManagerObj.baseWallClick();
    }

    /// <summary>
    /// 時計
    /// </summary>  
    public void watchClick()
    {        
		gameManagerObj.baseWatchClick();
    }
    
    /// <summary>
    /// 花壇
    /// </summary>  
    public void flowerbedClick()
    {                 

    }
    
    /// <summary>
    /// Yシャツ
    /// </summary>  
    private void shirtsClick()
    {        
        // Ignored while input is locked. The Item3 zoom opens only when item 5 is the chosen item
        // and has already been combined into the long umbrella. With the plain umbrella chosen,
        // dialogue 43 plays; with nothing chosen, dialogue 42.
        if( !gameManagerObj.bMoveOKFlg )
        {
            return;
        }
        
        if( gameManagerObj.bItem5ChoiceFlg )
        {
            if( bLongUmbrellaFlg )
            {  
                zoomArr = new string[]{ "1", "Item3" };
                zoomStartClick( zoomArr );        
            }else
            {
                AudioMng.instance.playSE("asButtonSE");
                gameManagerObj.GCtalkingframemanager.StartTalkingSolo( 43, "Common");
            }
        }else
        {
            AudioMng.instance.playSE("asButtonSE");
            gameManagerObj.GCtalkingframemanager.StartTalkingSolo( 42, "Common");
        }
    }
    
    /// <summary>
    /// 物干しざお
    /// </summary>  
    private void poleClick()
    {
        // Hangs the chosen item on the pole, with no bMoveOKFlg guard. The else-if chain tests
        // T-shirt, skirt, shirt and dress in that order. It handles at most one item per click,
        // and only an item whose slot is still empty.
        if( gameManagerObj.bItem1ChoiceFlg && ( bPoleTShirtsSetFlg == false ) )
        {
            AudioMng.instance.playSE("asClothSE");
            // The manager consumes the item icon first, then the icon object is destroyed and its
            // handle cleared. Clearing the choice flag stops the next click from hanging the item
            // again.
            gameManagerObj.costItemIcon( gameManagerObj.item1IconObj, gameManagerObj.item1IconGbm );
            gameManagerObj.bItem1ChoiceFlg = false;

            Object.Destroy( gameManagerObj.item1IconObj );
            gameManagerObj.item1IconObj = null;  
            bPoleTShirtsSetFlg = true;       
            // The view-5 sprite under goUIPanel and the zoom sprite under goPanelZoom are both
            // created at once, each with its UISprite cached for later dry sprite swaps.
            gameManagerObj.goPoleTShirts = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View5/PoleTShirts",gameManagerObj.goUIPanel.transform);

            gameManagerObj.uisPoleTShirts = (UISprite)gameManagerObj.goPoleTShirts.GetComponent( "UISprite" );
            gameManagerObj.goZmPoleTShirts = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View5/ZmPoleTShirts",gameManagerObj.goPanelZoom.transform);
			gameManagerObj.uisZmPoleTShirts = (UISprite)gameManagerObj.goZmPoleTShirts.GetComponent( "UISprite" );
        }else if( gameManagerObj.bItem2ChoiceFlg && ( bPoleSkirtSetFlg == false ) )
        {
            AudioMng.instance.playSE("asClothSE");
            gameManagerObj.costItemIcon( gameManagerObj.item2IconObj, gameManagerObj.item2IconGbm );
            gameManagerObj.bItem2ChoiceFlg = false;

            Object.Destroy( gameManagerObj.item2IconObj );
            gameManagerObj.item2IconObj = null;
            bPoleSkirtSetFlg = true;
            gameManagerObj.goPoleSkirt = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View5/PoleSkirt",gameManagerObj.goUIPanel.transform);
			gameManagerObj.uisPoleSkirt = (UISprite)gameManagerObj.goPoleSkirt.GetComponent( "UISprite" );
            gameManagerObj.goZmPoleSkirt = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View5/ZmPoleSkirt",gameManagerObj.goPanelZoom.transform);
			gameManagerObj.uisZmPoleSkirt = (UISprite)gameManagerObj.goZmPoleSkirt.GetComponent( "UISprite" );
        } else if( gameManagerObj.bItem3ChoiceFlg && ( bPoleShirtsSetFlg == false ) )
        {
            AudioMng.instance.playSE("asClothSE");
            gameManagerObj.costItemIcon( gameManagerObj.item3IconObj, gameManagerObj.item3IconGbm );
            gameManagerObj.bItem3ChoiceFlg = false;

            Object.Destroy( gameManagerObj.item3IconObj );
            gameManagerObj.item3IconObj = null;
            bPoleShirtsSetFlg = true;
            gameManagerObj.goPoleShirts = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View5/PoleShirts",gameManagerObj.goUIPanel.transform);
			gameManagerObj.uisPoleShirts = (UISprite)gameManagerObj.goPoleShirts.GetComponent( "UISprite" );
            gameManagerObj.goZmPoleShirts = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View5/ZmPoleShirt",gameManagerObj.goPanelZoom.transform);
			gameManagerObj.uisZmPoleShirts = (UISprite)gameManagerObj.goZmPoleShirts.GetComponent( "UISprite" );
        }else if( gameManagerObj.bItem4ChoiceFlg && ( bPoleOnepieceSetFlg == false ) )
        {
            AudioMng.instance.playSE("asClothSE");
            gameManagerObj.costItemIcon( gameManagerObj.item4IconObj, gameManagerObj.item4IconGbm );
            gameManagerObj.bItem4ChoiceFlg = false;

            Object.Destroy( gameManagerObj.item4IconObj );
            gameManagerObj.item4IconObj = null;  
            bPoleOnepieceSetFlg = true;
            gameManagerObj.goPoleOnepiece = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View5/PoleOnepiece",gameManagerObj.goUIPanel.transform);
			gameManagerObj.uisPoleOnepiece = (UISprite)gameManagerObj.goPoleOnepiece.GetComponent( "UISprite" );
            gameManagerObj.goZmPoleOnepiece = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View5/ZmPoleOnepiece",gameManagerObj.goPanelZoom.transform);
			gameManagerObj.uisZmPoleOnepiece = (UISprite)gameManagerObj.goZmPoleOnepiece.GetComponent( "UISprite" );
        }else if( gameManagerObj.bClothDrySetFlg )
        {                      
            gameManagerObj.GCtalkingframemanager.StartTalkingSolo( 50, "Common");
        }else
        {
            gameManagerObj.GCtalkingframemanager.StartTalkingSolo( 49, "Common");
        }       
        // Checked after every click, so the click that hangs the fourth item starts drying at
        // once. For example, with the T-shirt, skirt and shirt up, hanging the dress sets the last
        // flag and dryLaundry starts. bClothDrySetFlg stops a second start, and the coroutine is
        // started by name.
        if( bPoleTShirtsSetFlg && bPoleSkirtSetFlg && bPoleShirtsSetFlg && bPoleOnepieceSetFlg && ( gameManagerObj.bClothDrySetFlg == false ) )
        {           
            StartCoroutine( "dryLaundry" );
        }
    }
    
    /// <summary>
    /// 服を乾かす
    /// </summary>
    private IEnumerator dryLaundry()
    {       
        // bClothDrySetFlg is set before the first yield, so a poleClick in the meantime cannot
        // start a second drying run.
        gameManagerObj.bClothDrySetFlg = true;
        gameManagerObj.bMoveOKFlg = false; 
        
        float fWaitTime = 0.5f;
        yield return new WaitForSeconds(fWaitTime);
        
        // The Laundry child of goPanelView1 switches to its dry sprite, and a dried-laundry sprite
        // is added to the zoom panel.
        gameManagerObj.goPoleLaundry = gameManagerObj.goPanelView1.transform.FindChild("Laundry").gameObject;
        gameManagerObj.uisPoleLaundry = (UISprite)gameManagerObj.goPoleLaundry.GetComponent( "UISprite" );
        gameManagerObj.uisPoleLaundry.spriteName = "bg5_LaundryDry";
        gameManagerObj.goZmPoleLaundryDry = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View5/ZmPoleLaundryDry",gameManagerObj.goPanelZoom.transform);
        
        // The sun effect sits at a fixed offset in the zoom panel, and the shine sound plays
        // during a 3 s wait.
        goSunShine = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View5/SunShine",gameManagerObj.goPanelZoom.transform, new Vector3(1.0f,1.0f,1.0f), new Vector3(196,150.0f,0.0f));
        AudioMng.instance.playSE("asShineSE");
        yield return new WaitForSeconds(3.0f);	
        
        float fDryWaitTime = 1.5f;
        // The zoomed clothes fade out over 1.5 s while the view sprites switch to the same dry
        // names footerViewChangeClick uses on later visits.
        TweenAlpha.Begin(gameManagerObj.goZmPoleTShirts, fDryWaitTime, 0.0f );
        TweenAlpha.Begin(gameManagerObj.goZmPoleSkirt, fDryWaitTime, 0.0f );
        TweenAlpha.Begin(gameManagerObj.goZmPoleShirts, fDryWaitTime, 0.0f );
        TweenAlpha.Begin(gameManagerObj.goZmPoleOnepiece, fDryWaitTime, 0.0f );
        TweenAlpha.Begin(gameManagerObj.goZmPoleLaundry, fDryWaitTime, 0.0f );

        gameManagerObj.uisPoleOnepiece.spriteName = "bg5_OnepieceDry";
        gameManagerObj.uisPoleShirts.spriteName = "bg5_YshirtDry";
        gameManagerObj.uisPoleSkirt.spriteName = "bg5_SkirtDry";
        gameManagerObj.uisPoleTShirts.spriteName = "bg5_TshirtDry";               								
        // Input returns here. The sun effect is removed 1 s later and the pickup sound plays after
        // a further 1.5 s.
        gameManagerObj.bMoveOKFlg = true;
        yield return new WaitForSeconds(1.0f);	
        Destroy( goSunShine );
        goSunShine = null;
        yield return new WaitForSeconds(fDryWaitTime);	 
        AudioMng.instance.playSE("asItemGetSE");        
    }
    
    /// <summary>
    /// リビングへ行けるドア
    /// </summary>
    public void livingDoorClick() 
    {      
        // Ignored while input is locked; otherwise the manager handles the door.
        if( !gameManagerObj.bMoveOKFlg )
        {
            return;
        }
        gameManagerObj.baseLivingDoorClick();
    }    
    
    /// <summary>
    /// 熊手
    /// </summary>
    public void kumadeClick() 
    {         
        gameManagerObj.baseKumadeClick();
    }
    
    /// <summary>
    /// 青い箱
    /// </summary>
    public void buleBoxClick( string actType ) 
    {       
        // The closed seed pack appears only when actType is "Open", none is shown, item 7 is not
        // held and the lock is released. Every other call destroys it, including a second "Open"
        // while one is already shown.
        gameManagerObj.baseBuleBoxClick( actType );
        
        if( ( actType == "Open" ) && ( goSeedClose == null ) && ( gameManagerObj.item7GetFlg == false ) &&
                                 ( gameManagerObj.bBlueBoxLockReleaseFlg ) )
        {
            goSeedClose = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View6/SeedClose",gameManagerObj.goPanelZoom.transform);
        } else
        {
            Object.Destroy( goSeedClose );
            goSeedClose = null;
        }              
    }  
    
    /// <summary>
    /// 浴室のドア
    /// </summary>
    public void bathDoorClick() 
    {         
        gameManagerObj.baseBathDoorClick();
    }
    
    /// <summary>
    /// 洗面台
    /// </summary>
    public void washStandClick() 
    {                
        gameManagerObj.baseWashStandClick();
    }
    
    /// <summary>
    /// 壁の絵
    /// </summary>
    public void wallPaintClick()    
    {                       
		gameManagerObj.baseWallPaintClick();
    }
    
    /// <summary>
    /// プランター
    /// </summary>
    public void planterClick() 
    {
        // After the base planter handling, the dress is spawned in the zoom if none is shown and
        // item 4 is not held. Otherwise, if bPlanterMoveFlg is false and a dress is shown, it is
        // removed.
        gameManagerObj.basePlanterClick();
        if( ( goOnepiece == null ) && ( gameManagerObj.item4GetFlg == false ) )
        {
            goOnepiece = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View8/ZmOnepiece",gameManagerObj.goPanelZoom.transform);
        }else if( ( gameManagerObj.bPlanterMoveFlg == false ) && goOnepiece )			
        {
            Object.Destroy( goOnepiece );
            goOnepiece = null;
        }                       
    }
    
    /// <summary>
    /// 他プランター
    /// </summary>
    public void otherPlanterClick() 
    {     
        gameManagerObj.baseOhterPlanterClick();
    }
    
    /// <summary>
    /// じょうろ
    /// </summary>
    public void jyoroClick() 
    {   
        gameManagerObj.baseJyoroClick();
    }
    
    /// <summary>
    /// ポスト
    /// </summary>
    public void postClick( string actType ) 
    {            
        // actType is passed through unchanged.
        gameManagerObj.basePostClick( actType );       
    }
    
    /// <summary>
    /// 部屋のドア
    /// </summary>
    public void roomDoorClick() 
    {     
        gameManagerObj.baseRoomDoorClick();
    }
     
    /// <summary>
    /// 洗濯機
    /// </summary>
    public void washerClick( string actType ) 
    {                 
        // Colliders switch only once the handles are solved and the T-shirt is shown. "Open" gives
        // clicks to the T-shirt and disables the washer zoom collider; any other actType does the
        // reverse. Before the handles are solved, neither collider is touched here.
        gameManagerObj.baseWasherClick( actType );                
        
        if( ( goWashTshirt ) && gameManagerObj.bwasherHandleCompFlg )
        {            
            if( actType == "Open" )
            {
                bcWashTshirt.enabled = true; 
                gameManagerObj.bcZmWahser.enabled = false;
            }else
            {
                bcWashTshirt.enabled = false; 
                gameManagerObj.bcZmWahser.enabled = true;
            }
        }  
    }
   
    /// <summary>
    /// 地面
    /// </summary>
    public void groundBg9Click() 
    {         
		gameManagerObj.baseGroundBg9Click();
    }
    
    /// <summary>
    /// 洗濯機のレバー
    /// </summary>
    public void washerHandleClick( int iHandleNo ) 
    {     
        // Ignored once the handles are solved, so the solved positions cannot be disturbed.
        if( gameManagerObj.bwasherHandleCompFlg )
        {
            return;
        } 
        // Each click advances one handle through positions 1, 2, 3, 4 and back to 1, and rotates
        // it by position × -45° about z; position 3 is -135°. Other iHandleNo values turn nothing
        // but still reach the check below.
        if( iHandleNo == 1 )
        {   
            AudioMng.instance.playSE("asSafeButtonSE");
            gameManagerObj.iWaherHandle1RotaionNum ++;
            if( gameManagerObj.iWaherHandle1RotaionNum > 4 )
            {
                gameManagerObj.iWaherHandle1RotaionNum = 1;
            }
            gameManagerObj.goZmWahserHandle1.transform.rotation = Quaternion.Euler(0, 0, gameManagerObj.iWaherHandle1RotaionNum * -45);            
        }else if( iHandleNo == 2 )
        {
            AudioMng.instance.playSE("asSafeButtonSE");
            gameManagerObj.iWaherHandle2RotaionNum ++;
            if( gameManagerObj.iWaherHandle2RotaionNum > 4 )
            {
                gameManagerObj.iWaherHandle2RotaionNum = 1;
            }            
            gameManagerObj.goZmWahserHandle2.transform.rotation = Quaternion.Euler(0, 0, gameManagerObj.iWaherHandle2RotaionNum * -45);
        }
        
        // Solved when handle 1 is at 3 and handle 2 is at 1. The lamp is shown, the washer zoom
        // collider is turned off and the spin coroutine is started by name.
        if( ( gameManagerObj.iWaherHandle1RotaionNum == 3 ) && ( gameManagerObj.iWaherHandle2RotaionNum == 1 ) )
        {
            gameManagerObj.bwasherHandleCompFlg = true;          
            gameManagerObj.goZmWahserLump.SetActive( true );
            gameManagerObj.bcZmWahser.enabled = false;
            StartCoroutine( "rotationWasherContent" );
        }
    }
    
    /// <summary>
    /// 洗濯機の中身を回転させる
    /// </summary>
    public IEnumerator rotationWasherContent()
    {         
        // Washer spin, about 7 s with input locked throughout: a 0.2 s white flash in and out,
        // then the wash effect fades in, followed by the shake and rotations.
        gameManagerObj.bMoveOKFlg = false;
        float fWaitTime = 0.2f;
        gameManagerObj.goWhite = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/White",gameManagerObj.goUIPanel.transform);
        UISprite uisWhite = (UISprite)gameManagerObj.goWhite.GetComponent( "UISprite" );  
        // Depth 3000 draws the flash above NGUI widgets with lower depth.
        uisWhite.depth = 3000;
        TweenAlpha.Begin( gameManagerObj.goWhite, fWaitTime, 1.0f );
        yield return new WaitForSeconds(fWaitTime);       
        TweenAlpha.Begin(gameManagerObj.goWhite, fWaitTime, 0.0f );
        yield return new WaitForSeconds(fWaitTime); 
        Destroy( gameManagerObj.goWhite );
        gameManagerObj.goWhite = null;          
        goWashWash = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View9/ZmWashWash",gameManagerObj.goPanelZoom.transform, new Vector3(1.0f,1.0f,1.0f), new Vector3(0.0f,-84.0f,0.0f)); 
        TweenAlpha.Begin(goWashWash, 0.5f, 1.0f );
        yield return new WaitForSeconds(1.0f);
        AudioMng.instance.playSE("asGataGataSE");
        iTween.ShakePosition( gameManagerObj.goZmWahser, iTween.Hash( "x", 0.01 ) );        
        // The rotations aim for 3600° over 22 s, linear. The wash object is destroyed and the
        // T-shirt's tween stopped about 4.8 s after they start, so only part of that turn plays.
        iTween.RotateTo( goWashTshirt, iTween.Hash( "z", 3600, "time", 22.0f, "easeType", "linear" )) ;        
        iTween.RotateTo( goWashWash, iTween.Hash( "z", 3600, "time", 22.0f, "easeType", "linear" )) ;   
        yield return new WaitForSeconds(3.8f);
        TweenAlpha.Begin(goWashWash, 1.0f, 0.0f );
        yield return new WaitForSeconds(1.0f);
        Destroy( goWashWash );
        goWashWash = null; 
        iTween.Stop( goWashTshirt );

        yield return new WaitForSeconds(1.0f);     
        // Switches to the lamp-on and open-cover sprites, enables the T-shirt's collider so it can
        // be picked up, plays the done sound and returns input.
        gameManagerObj.uisZmWahserLump.spriteName = "bg19_ZmWashLamp2";
        gameManagerObj.uisZmWahserCover.spriteName = "bg19_ZmWashOpen";  
        bcWashTshirt.enabled = true; 
        AudioMng.instance.playSE("asPiiiSE");
        gameManagerObj.bMoveOKFlg = true;
    }
    
    /// <summary>
    /// 傘とリボンを組み合わせて長い傘にする
    /// </summary>
    void createLongUmbrella()  
    {                 
        // Combines umbrella and ribbon. One of them must be open in a zoom while the other is the
        // chosen item. It runs once, because bLongUmbrellaFlg is set before any other step.
        if( ( bItem5ZoomFlg && gameManagerObj.bItem6ChoiceFlg ) || ( bItem6ZoomFlg && gameManagerObj.bItem5ChoiceFlg ) )
        {
            if( !bLongUmbrellaFlg )
            {
                bLongUmbrellaFlg = true;                                
                // If the ribbon zoom is open, it is closed and the umbrella zoom opened.
                // bLongUmbrellaFlg is already true, so that zoom shows the long umbrella with
                // dialogue 18. Both calls need bMoveOKFlg true.
                if( bItem6ZoomFlg )
                {
                    zoomArr = new string[]{ "1", "Item6" };
                    zoomEndClick( zoomArr );
                    zoomArr = new string[]{ "1", "Item5" };
                    zoomStartClick( zoomArr );            
                }                           
                // The ribbon is consumed, both icon and zoom object. The umbrella icon and zoom
                // image switch to the long umbrella, the choice background hides, the umbrella is
                // deselected through the base, and all zoom and choice flags are cleared.
                gameManagerObj.uisItem5Icon.spriteName = "Iconitem_UmbrellaLong"; 
                gameManagerObj.costItemIcon( gameManagerObj.item6IconObj, gameManagerObj.item6IconGbm );
                Object.Destroy( gameManagerObj.item6IconObj );
                gameManagerObj.item6IconObj = null;            
                Object.Destroy( gameManagerObj.goZmItem6 );
                gameManagerObj.goZmItem6 = null; 
                newItem5Atlas = (UIAtlas)goItem5NewAtlasPrefab.GetComponent( "UIAtlas" );
                gameManagerObj.uisZmItem5Img.atlas = newItem5Atlas;
                gameManagerObj.uisZmItem5Img.spriteName = "item_UmbrellaLong";
                gameManagerObj.goItemChoiceBg.SetActive( false );
                gameManagerObj.baseItemChoiceOff( gameManagerObj.item5IconObj, gameManagerObj.item5IconGbm ); 
                bItem5ZoomFlg = false;
                bItem6ZoomFlg = false;
                gameManagerObj.bItem5ChoiceFlg = false;
                gameManagerObj.bItem6ChoiceFlg = false;                  
                AudioMng.instance.playSE("asItemGetSE"); 
            }
        }         
    }
    
    /// <summary>
    /// すべてのオブジェクトを破棄する
    /// </summary>            
    public void allObjDestroy()
    {
        // Destroys the view and zoom pole clothes held on the manager, then the stage-local props,
        // nulling each handle. It unloads no assets.
        if( gameManagerObj.goPoleShirts )
        {
            Object.Destroy( gameManagerObj.goPoleShirts );
            gameManagerObj.goPoleShirts = null;
        }
        if( gameManagerObj.goPoleTShirts )
        {
            Object.Destroy( gameManagerObj.goPoleTShirts );
            gameManagerObj.goPoleTShirts = null;
        }
        if( gameManagerObj.goPoleSkirt )
        {
            Object.Destroy( gameManagerObj.goPoleSkirt );
            gameManagerObj.goPoleSkirt = null;
        }
        if( gameManagerObj.goPoleOnepiece )
        {
            Object.Destroy( gameManagerObj.goPoleOnepiece );
            gameManagerObj.goPoleOnepiece= null;
        }
        if( gameManagerObj.goZmPoleShirts )
        {
            Object.Destroy( gameManagerObj.goZmPoleShirts );
            gameManagerObj.goZmPoleShirts = null;
        }
        if( gameManagerObj.goZmPoleTShirts )
        {
            Object.Destroy( gameManagerObj.goZmPoleTShirts );
            gameManagerObj.goZmPoleTShirts = null;
        }
        if( gameManagerObj.goZmPoleSkirt )
        {
            Object.Destroy( gameManagerObj.goZmPoleSkirt );
            gameManagerObj.goZmPoleSkirt = null;
        }
        if( gameManagerObj.goZmPoleOnepiece )
        {
            Object.Destroy( gameManagerObj.goZmPoleOnepiece );
            gameManagerObj.goZmPoleOnepiece = null;
        }
        if( goShirts )
        {
            Object.Destroy( goShirts );
            goShirts = null;
        }
        if( goUmbrella )
        {
            Object.Destroy( goUmbrella );
            goUmbrella = null;
        }  
        if( goSkirt )
        {
            Object.Destroy( goSkirt );
            goSkirt = null;
        }
        if( goShirts )
        {
            Object.Destroy( goShirts );
            goShirts = null;
        } 
        if( goRibbon )
        {
            Object.Destroy( goRibbon );
            goRibbon = null;
        }
        if( goJyoro )
        {
            Object.Destroy( goJyoro );
            goJyoro = null;
        }
        if( goOnepiece )
        {
            Object.Destroy( goOnepiece );
            goOnepiece = null;
        }
        if( goWashTshirt )
        {
            Object.Destroy( goWashTshirt );
            goWashTshirt = null;
        }
        if( goWashWash )
        {
            Object.Destroy( goWashWash );
            goWashWash = null;
        }
    }    
}
