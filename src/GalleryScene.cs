/*
 * Builds the gallery screen from saved progress. Start reads twenty PlayerPrefs flags and
 * instantiates a card prefab for each flag equal to 1, at a fixed layout position. It then removes
 * the shared background and frame from the GameManager found by tag. When every card except 7 and
 * 10 is owned and those two are still 0, it saves both as 1 and passes galleryComplete to
 * StartCoroutine. Successive calls to galleryComplete show card 7, then card 10, then place both.
 * homeMove, gallerySceneMove and reset each run gallelyObjDestroy before loading a scene.
 */
using UnityEngine;
using System.Collections;

public class GalleryScene : MonoBehaviour {
				/// <summary>
				/// Assigned in the inspector; Start looks up its children Bg, Button/Home and
				/// Title, so the panel must contain those paths or FindChild returns null and
				/// reading gameObject throws.
				/// </summary>
				public GameObject goPanel;
				private UIAtlas newGalleryAtlas;
				//--gallery panel
				private GameObject			goGalleryBg;
				private GameObject			goGalleryIcon;
				private GameObject			goHomeButton;
				private GameObject			goTitle;
				private GameObject			resHelpPanel;
	
				//Galleryの表示
				private GameObject			goGalleryDetail;
				private GameObject			goGalleryDetailImg;
				private UISprite				uisGalleryDetailImg;
	
				//Galleryの親
				private GameObject			galleryParent;
	
				/// <summary>
				/// Card instances for gallery numbers 1 to 20; each stays null unless its saved
				/// flag is 1, and gallelyObjDestroy destroys and clears whichever are set.
				/// </summary>
				private GameObject			goGallery1;
				private GameObject			goGallery2;
				private GameObject			goGallery3;
				private GameObject			goGallery4;
				private GameObject			goGallery5;
				private GameObject			goGallery6;
				private GameObject			goGallery7;
				private GameObject			goGallery8;
				private GameObject			goGallery9;
				private GameObject			goGallery10;
				private GameObject			goGallery11;
				private GameObject			goGallery12;
				private GameObject			goGallery13;
				private GameObject			goGallery14;
				private GameObject			goGallery15;
				private GameObject			goGallery16;
				private GameObject			goGallery17;
				private GameObject			goGallery18;
				private GameObject			goGallery19;
				private GameObject			goGallery20;

				//汎用プレファブ
				private GameObject			goLoadPrefab;
	
				//表彰オブジェクト群
				//止めオブジェクト
				private GameObject			goZmCompCard;
	
				//拡大処理用
				private GameObject			goZoom;
	
				//GalleryGet
				private int iGalleryGetNo1;
				private int iGalleryGetNo2;
				private int iGalleryGetNo3;
				private int iGalleryGetNo4;
				private int iGalleryGetNo5;
				private int iGalleryGetNo6;
				private int iGalleryGetNo7;
				private int iGalleryGetNo8;
				private int iGalleryGetNo9;
				private int iGalleryGetNo10;
				private int iGalleryGetNo11;
				private int iGalleryGetNo12;
				private int iGalleryGetNo13;
				private int iGalleryGetNo14;
				private int iGalleryGetNo15;
				private int iGalleryGetNo16;
				private int iGalleryGetNo17;
				private int iGalleryGetNo18;
				private int iGalleryGetNo19;
				private int iGalleryGetNo20;
	
				//止めの文字とかその他制御
				private UISprite				uisNameText;
				private UISprite				uisText;
				private GameButtonManager	gbmTextTap;
	
				private float					fBlinkTime;		//クリックが押されたかを判定
				private bool					bZoomFlg;			//拡大しているかを判定
	
				//GameManager
				private GameObject				masterObj;
				private	GameManager				gameManagerObj;
	
				//GalleryButton
				private GameObject				goGalleryButton;
	
				//GalleryMessage
				private GameObject			goGalleryGetClear;
				private GameObject			goGalleryGetClearImg;
				private UISprite					uisGalleryGetClearImg;
	
				private GameObject			goGalleryGetMessage;
				private UISprite					uisGalleryGetMessage;
	
				/// <summary>
				/// These popup references are public but kept out of Unity serialization, so they
				/// start null and are filled by galleryZmComp.
				/// </summary>
				[System.NonSerialized]
				public GameObject			goGalleryGet;
				[System.NonSerialized]
				public GameObject			goGalleryGetButton;
				[System.NonSerialized]
				public GameButtonManager	gbmGalleryGetButton;
				[System.NonSerialized]
				public GameObject			goGalleryGetImg;
				[System.NonSerialized]
				public UISprite				uisGalleryGetImg;
				[System.NonSerialized]
				public GameButtonManager	gbmGalleryGetImg;
				[System.NonSerialized]
				public BoxCollider			bcGalleryGetImg;
	
				[System.NonSerialized]
				public GameObject			goGalleryGetText;
				[System.NonSerialized]
				public UISprite				uisGalleryGetText;
	
				/// <summary>
				/// Counts galleryComplete calls; its value picks which step of the completion
				/// sequence runs, and nothing in this class resets it.
				/// </summary>
				private int					itapNum;
				private float				fClearBlinkTime = 0.8f;
				private float				waitTime = 7.0e-10f;

				void Awake () {
			
				}
		
				// Use this for initialization
				void Start () {
								//GameManager
								masterObj = GameObject.FindGameObjectWithTag("GameManager");
								// Start needs an object tagged GameManager in the scene; without
								// one masterObj is null and GetComponent throws.
								gameManagerObj = masterObj.GetComponent<GameManager>();

								AudioMng.instance.playBGM( "Game" );
								AdsManager.Instance.ImobileIconVIewSetting(false);
				//Galleryの背景
				goGalleryBg				= goPanel.transform.FindChild("Bg").gameObject;
				goHomeButton			= goPanel.transform.FindChild("Button/Home").gameObject;
				goTitle						= goPanel.transform.FindChild("Title").gameObject;
	
				//セーブデータ読込
				iGalleryGetNo1						= PlayerPrefs.GetInt("iGalleryNo01");
				iGalleryGetNo2						= PlayerPrefs.GetInt("iGalleryNo02");
				iGalleryGetNo3						= PlayerPrefs.GetInt("iGalleryNo03");
				iGalleryGetNo4						= PlayerPrefs.GetInt("iGalleryNo04");
				iGalleryGetNo5						= PlayerPrefs.GetInt("iGalleryNo05");
				iGalleryGetNo6						= PlayerPrefs.GetInt("iGalleryNo06");
				iGalleryGetNo7						= PlayerPrefs.GetInt("iGalleryNo07");
				iGalleryGetNo8						= PlayerPrefs.GetInt("iGalleryNo08");
				iGalleryGetNo9						= PlayerPrefs.GetInt("iGalleryNo09");
				iGalleryGetNo10						= PlayerPrefs.GetInt("iGalleryNo10");
				iGalleryGetNo11						= PlayerPrefs.GetInt("iGalleryNo11");
				iGalleryGetNo12						= PlayerPrefs.GetInt("iGalleryNo12");
				iGalleryGetNo13						= PlayerPrefs.GetInt("iGalleryNo13");
				iGalleryGetNo14						= PlayerPrefs.GetInt("iGalleryNo14");
				iGalleryGetNo15						= PlayerPrefs.GetInt("iGalleryNo15");
				iGalleryGetNo16						= PlayerPrefs.GetInt("iGalleryNo16");
				iGalleryGetNo17						= PlayerPrefs.GetInt("iGalleryNo17");
				iGalleryGetNo18						= PlayerPrefs.GetInt("iGalleryNo18");
				iGalleryGetNo19						= PlayerPrefs.GetInt("iGalleryNo19");
				iGalleryGetNo20						= PlayerPrefs.GetInt("iGalleryNo20");

			// Only a stored value of exactly 1 creates a card; a missing key reads as 0 through
			// GetInt's default, so unearned cards are simply absent. Each card goes under the
			// GameManager's goUIPanel at scale 1 and its own local position, e.g. card 1 at
			// (236,66,0).
			if(iGalleryGetNo1 == 1){
								goGallery1				= MyLibrary.MyMethod. _ObjectInstanceStartRetrun("Prefabs/GalleryScene/Gallery1", gameManagerObj.goUIPanel.transform, new Vector3(1,1,1),new Vector3(236,66,0));
				}
	
			if(iGalleryGetNo2 == 1){
								goGallery2				= MyLibrary.MyMethod. _ObjectInstanceStartRetrun("Prefabs/GalleryScene/Gallery2", gameManagerObj.goUIPanel.transform, new Vector3(1,1,1),new Vector3(179,-19,0));
				}
	
			if( iGalleryGetNo3 == 1){		
								goGallery3				= MyLibrary.MyMethod. _ObjectInstanceStartRetrun("Prefabs/GalleryScene/Gallery3", gameManagerObj.goUIPanel.transform, new Vector3(1,1,1),new Vector3(-206,-15,0));
				}
	
			if( iGalleryGetNo4 == 1){
								goGallery4				= MyLibrary.MyMethod. _ObjectInstanceStartRetrun("Prefabs/GalleryScene/Gallery4", gameManagerObj.goUIPanel.transform, new Vector3(1,1,1),new Vector3(-192,-134,0));
				}

			if( iGalleryGetNo5 == 1){	
								goGallery5				= MyLibrary.MyMethod. _ObjectInstanceStartRetrun("Prefabs/GalleryScene/Gallery5", gameManagerObj.goUIPanel.transform, new Vector3(1,1,1),new Vector3(274,-7,0));
				}
	
			if(iGalleryGetNo6 == 1){	
								goGallery6				= MyLibrary.MyMethod. _ObjectInstanceStartRetrun("Prefabs/GalleryScene/Gallery6", gameManagerObj.goUIPanel.transform, new Vector3(1,1,1),new Vector3(209,-139,0));
				}
	
			if( iGalleryGetNo7 == 1){
								goGallery7				= MyLibrary.MyMethod. _ObjectInstanceStartRetrun("Prefabs/GalleryScene/Gallery7", gameManagerObj.goUIPanel.transform, new Vector3(1,1,1),new Vector3(0,-35,0));
				}
	
			if( iGalleryGetNo8 == 1){
								goGallery8				= MyLibrary.MyMethod. _ObjectInstanceStartRetrun("Prefabs/GalleryScene/Gallery8", gameManagerObj.goUIPanel.transform, new Vector3(1,1,1),new Vector3(-238,-259,0));
				}
	
			if( iGalleryGetNo9 == 1){				
								goGallery9				= MyLibrary.MyMethod. _ObjectInstanceStartRetrun("Prefabs/GalleryScene/Gallery9", gameManagerObj.goUIPanel.transform, new Vector3(1,1,1),new Vector3(-3,-261,0));
				}
	
			if(iGalleryGetNo10 == 1){			
								goGallery10				= MyLibrary.MyMethod. _ObjectInstanceStartRetrun("Prefabs/GalleryScene/Gallery10", gameManagerObj.goUIPanel.transform, new Vector3(1,1,1),new Vector3(0,-118,0));
				}
	
			if(iGalleryGetNo11 == 1){			
								goGallery11				= MyLibrary.MyMethod. _ObjectInstanceStartRetrun("Prefabs/GalleryScene/Gallery11", gameManagerObj.goUIPanel.transform, new Vector3(1,1,1),new Vector3(241,-268,0));
				}
	
			if(iGalleryGetNo12 == 1){	
								goGallery12				= MyLibrary.MyMethod. _ObjectInstanceStartRetrun("Prefabs/GalleryScene/Gallery12", gameManagerObj.goUIPanel.transform, new Vector3(1,1,1),new Vector3(252,-368,0));
				}
	
			if( iGalleryGetNo13 == 1){		
								goGallery13				= MyLibrary.MyMethod. _ObjectInstanceStartRetrun("Prefabs/GalleryScene/Gallery13", gameManagerObj.goUIPanel.transform, new Vector3(1,1,1),new Vector3(-254,-367,0));
				}
	
			if(iGalleryGetNo14 == 1){			
								goGallery14				= MyLibrary.MyMethod. _ObjectInstanceStartRetrun("Prefabs/GalleryScene/Gallery14", gameManagerObj.goUIPanel.transform, new Vector3(1,1,1),new Vector3(35,-366,0));
				}
	
			if(iGalleryGetNo15 == 1){			
								goGallery15				= MyLibrary.MyMethod. _ObjectInstanceStartRetrun("Prefabs/GalleryScene/Gallery15", gameManagerObj.goUIPanel.transform, new Vector3(1,1,1),new Vector3(119,-267,0));
				}
	
			if(iGalleryGetNo16 == 1){			
								goGallery16				= MyLibrary.MyMethod. _ObjectInstanceStartRetrun("Prefabs/GalleryScene/Gallery16", gameManagerObj.goUIPanel.transform, new Vector3(1,1,1),new Vector3(-66,-367,0));
				}
	
			if(iGalleryGetNo17 == 1){			
								goGallery17				= MyLibrary.MyMethod. _ObjectInstanceStartRetrun("Prefabs/GalleryScene/Gallery17", gameManagerObj.goUIPanel.transform, new Vector3(1,1,1),new Vector3(147,-367,0));
				}
	
			if(iGalleryGetNo18 == 1){			
								goGallery18				= MyLibrary.MyMethod. _ObjectInstanceStartRetrun("Prefabs/GalleryScene/Gallery18", gameManagerObj.goUIPanel.transform, new Vector3(1,1,1),new Vector3(-124,-259,0));
				}
	
			if(iGalleryGetNo19 == 1){			
								goGallery19				= MyLibrary.MyMethod. _ObjectInstanceStartRetrun("Prefabs/GalleryScene/Gallery19", gameManagerObj.goUIPanel.transform, new Vector3(1,1,1),new Vector3(-155,-368,0));
				}
	
			if(iGalleryGetNo20 == 1){	
								goGallery20				= MyLibrary.MyMethod. _ObjectInstanceStartRetrun("Prefabs/GalleryScene/Gallery20", gameManagerObj.goUIPanel.transform, new Vector3(1,1,1),new Vector3(-248,77,0));
				}

//Gallery get complete---------------------------------------
			if(PlayerPrefs.GetInt("iGalleryNo07") == 0 && PlayerPrefs.GetInt("iGalleryNo10") == 0){
							// Reached only while cards 7 and 10 are both still 0 in storage; the
							// eighteen other cards must all be 1. Cards 7 and 10 are left out of
							// this test because this branch is what sets them.
							if(iGalleryGetNo1 == 1 && iGalleryGetNo2 == 1 && iGalleryGetNo3 == 1 && iGalleryGetNo4 == 1 && iGalleryGetNo5 == 1
								&& iGalleryGetNo6 == 1 && iGalleryGetNo8 == 1 && iGalleryGetNo9 == 1 && iGalleryGetNo11 == 1 && iGalleryGetNo12 == 1
				 			  && iGalleryGetNo13 == 1 && iGalleryGetNo14 == 1 && iGalleryGetNo15 == 1 && iGalleryGetNo16 == 1 && iGalleryGetNo17 == 1
				   			&& iGalleryGetNo18 == 1 && iGalleryGetNo19 == 1 && iGalleryGetNo20 == 1){
					
											// Both flags are written before the popup runs, so on
											// the next Start the outer check fails and the
											// sequence plays once. The in-memory iGalleryGetNo7
											// and iGalleryGetNo10 stay 0, which is why cards 7 and
											// 10 were not instantiated above and are created at
											// the end of galleryComplete instead.
											PlayerPrefs.SetInt("iGalleryNo07" , 1);
											PlayerPrefs.SetInt("iGalleryNo10" , 1);
											StartCoroutine("galleryComplete");
									
							}else{
				
							}
	      }else{
	
       }
			//--background削除
			Destroy(gameManagerObj.goBg);	
			// Clearing the GameManager's fields right after Destroy keeps them from pointing at
			// objects that Unity removes at the end of this frame.
			gameManagerObj.goBg			= null;
						
			Destroy(gameManagerObj.goFrame);	
			gameManagerObj.goFrame	= null;
			
			Resources.UnloadUnusedAssets();
		}
				
		/// <summary>
		/// Each call advances the sequence by one step. Call 1 opens the popup with card 7, and
		/// call 2 reuses it for card 10. Call 3 destroys the popup and instantiates cards 7 and 10.
		/// Any later call takes the else branch again and creates another pair, overwriting
		/// goGallery7 and goGallery10.
		/// </summary>
		void galleryComplete(){
		
				itapNum ++;

				if(itapNum == 1){
								galleryZmComp(7);
				}else if(itapNum == 2){
								galleryZmComp(10);
				}else {
								//Gallery Get オブジェクト破壊
								Destroy(goGalleryGet);
								goGalleryGet		= null;
								Resources.UnloadUnusedAssets();
				
								// These positions match the ones Start uses, (0,-35,0) for card 7
								// and (0,-118,0) for card 10, so the layout looks the same as on a
								// later visit.
								goGallery7				= MyLibrary.MyMethod. _ObjectInstanceStartRetrun("Prefabs/GalleryScene/Gallery7", gameManagerObj.goUIPanel.transform, new Vector3(1,1,1),new Vector3(0,-35,0));
								goGallery10				= MyLibrary.MyMethod. _ObjectInstanceStartRetrun("Prefabs/GalleryScene/Gallery10", gameManagerObj.goUIPanel.transform, new Vector3(1,1,1),new Vector3(0,-118,0));
				}
		}
		
		/// <summary>
		/// Shows card galleryNo in the award popup, creating the popup only when goGalleryGet tests
		/// false; that is also true after it was destroyed, so a destroyed popup is rebuilt. The
		/// button's GameButtonManager is cached with the popup, while the Img child and its
		/// components are fetched again on every call. For galleryNo 7 the sprite becomes
		/// CardGallery_7, and the image's GameButtonManager gets function name galleryGet with
		/// argument 7.
		/// </summary>
		void galleryZmComp(int galleryNo){
			//Audio
			AudioMng.instance.playSE( "asItemGetSE" );
		
			//ベースオブジェクト取得
			if(!goGalleryGet){
 					goGalleryGet			= MyLibrary.MyMethod. _ObjectInstanceStartRetrun("Prefabs/GalleryScene/GalleryGetComp", gameManagerObj.goUIPanel.transform);
	  			goGalleryGetButton		= goGalleryGet.transform.FindChild("Button").gameObject;
	  			gbmGalleryGetButton		= (GameButtonManager)goGalleryGetButton.GetComponent("GameButtonManager");
		}
			
			gbmGalleryGetButton.intArgument	= galleryNo;
	
			goGalleryGetImg								= goGalleryGet.transform.FindChild("Img").gameObject;
	  	uisGalleryGetImg							= (UISprite)goGalleryGetImg.GetComponent("UISprite");
	  	uisGalleryGetImg.spriteName		= "CardGallery_" + galleryNo.ToString();

			gbmGalleryGetImg							= (GameButtonManager)goGalleryGetImg.GetComponent("GameButtonManager");
			gbmGalleryGetImg.functionName	= "galleryGet";
			gbmGalleryGetImg.intArgument	= galleryNo;
	  
	  	bcGalleryGetImg								= (BoxCollider)goGalleryGetImg.GetComponent("BoxCollider");
			// The collider is enabled on every call, so the image is hittable for whichever card
			// is shown.
			bcGalleryGetImg.enabled				= true;
		}
			
		/// <summary>
		/// Destroys the clear message object and drops the reference before asking Unity to unload
		/// assets no longer referenced.
		/// </summary>
		void delGalleryGetObj(){

				Destroy(goGalleryGetClear);
				goGalleryGetClear	= null;
				Resources.UnloadUnusedAssets();

		}
			
		// Update is called once per frame
		void Update () {
		}
		
		/// <summary>
		/// Each call instantiates a new HelpPanel and overwrites resHelpPanel, so closeHelp removes
		/// only the most recently opened panel.
		/// </summary>
		void showHelp(){
				resHelpPanel						= MyLibrary.MyMethod. _ObjectInstanceStartRetrun("Prefabs/GalleryScene/HelpPanel", gameManagerObj.goUIPanel.transform,new Vector3(1,1,1),new Vector3(0,61,0));
		}
		
		public void closeHelp(){
						AudioMng.instance.playSE("asCancelSE");
						Destroy(resHelpPanel);
						resHelpPanel				= null;
						Resources.UnloadUnusedAssets();
		}
		
		/// <summary>
		/// Sets the parent first, then scale and position, so both values are local to parentObj.
		/// Assigning transform.parent keeps the world transform, so setting these before
		/// reparenting would leave them changed.
		/// </summary>
		public void ajustInstantiateObj(GameObject ajustObj, GameObject parentObj, Vector3 pos, Vector3 size){
						ajustObj.transform.parent			= parentObj.transform;
						ajustObj.transform.localScale	= size;
						ajustObj.transform.localPosition	= pos;
		}
		
		/// <summary>
		/// Fades to white before loading TopScene. A White overlay is tweened to alpha 1 over one
		/// second, and the one-second wait lets the fade finish before the cards are destroyed and
		/// the scene loads. As an IEnumerator it runs only through StartCoroutine.
		/// </summary>
		public IEnumerator homeMove(){
				AudioMng.instance.playSE( "asButtonSE" );

				gameManagerObj.goWhite	= MyLibrary.MyMethod. _ObjectInstanceStartRetrun("Prefabs/White", gameManagerObj.goUIPanel.transform);
				UISprite uisWhite = (UISprite)gameManagerObj.goWhite.GetComponent("UISprite");
				// A high NGUI depth draws the overlay in front of widgets with lower depth values.
				uisWhite.depth			= 7000;
		  	TweenAlpha.Begin(gameManagerObj.goWhite,1.0f ,1.0f);
		
				yield return new WaitForSeconds(1.0f);
				gallelyObjDestroy();

				Resources.UnloadUnusedAssets();
				Application.LoadLevel("TopScene");
		}

		/// <summary>
		/// Reloads this same scene at once, with no fade, after destroying the card instances.
		/// </summary>
		public void gallerySceneMove(){
				gallelyObjDestroy();

				AudioMng.instance.playSE( "asButtonSE" );

				Resources.UnloadUnusedAssets();
				Application.LoadLevel("GalleryScene");
		}
		
		/// <summary>
		/// Destroys each card instance that exists and clears its field. Unity's object test skips
		/// cards never created or already destroyed, so the method can run repeatedly without
		/// effect on cleared fields.
		/// </summary>
		public void gallelyObjDestroy(){
				if(goGallery1){
								Destroy(goGallery1);
								goGallery1						= null;
				}
				if(goGallery2){
								Destroy(goGallery2);
								goGallery2						= null;
				}
				if(goGallery3){
								Destroy(goGallery3);
								goGallery3						= null;
				}
				if(goGallery3){
								Destroy(goGallery3);
								goGallery3						= null;
				}
				if(goGallery4){
								Destroy(goGallery4);
								goGallery4						= null;
				}
				if(goGallery5){
								Destroy(goGallery5);
								goGallery5						= null;
				}
				if(goGallery6){
								Destroy(goGallery6);
								goGallery6						= null;
				}
				if(goGallery7){
								Destroy(goGallery7);
								goGallery7						= null;
				}
				if(goGallery8){
								Destroy(goGallery8);
								goGallery8						= null;
				}
				if(goGallery9){
								Destroy(goGallery9);
								goGallery9						= null;
				}
				if(goGallery10){
								Destroy(goGallery10);
								goGallery10						= null;
				}
				if(goGallery11){
								Destroy(goGallery11);
								goGallery11						= null;
				}
				if(goGallery12){
								Destroy(goGallery12);
								goGallery12						= null;
				}
				if(goGallery13){
								Destroy(goGallery13);
								goGallery13						= null;
				}
				if(goGallery14){
								Destroy(goGallery14);
								goGallery14						= null;
				}
				if(goGallery15){
								Destroy(goGallery15);
								goGallery15						= null;
				}
				if(goGallery16){
								Destroy(goGallery16);
								goGallery16						= null;
				}
				if(goGallery17){
								Destroy(goGallery17);
								goGallery17						= null;
				}
				if(goGallery18){
								Destroy(goGallery18);
								goGallery18						= null;
				}
				if(goGallery19){
								Destroy(goGallery19);
								goGallery19						= null;
				}
				if(goGallery20){
								Destroy(goGallery20);
								goGallery20						= null;
				}
		}
		
		/// <summary>
		/// Same fade-then-load steps as homeMove, but the button sound plays after the fade and the
		/// scene reloaded is GalleryScene itself.
		/// </summary>
		IEnumerator reset(){
				gameManagerObj.goWhite	= MyLibrary.MyMethod. _ObjectInstanceStartRetrun("Prefabs/White", gameManagerObj.goUIPanel.transform);
				UISprite uisWhite = (UISprite)gameManagerObj.goWhite.GetComponent("UISprite");
				uisWhite.depth			= 7000;
		  	TweenAlpha.Begin(gameManagerObj.goWhite,1.0f ,1.0f);
		
				yield return new WaitForSeconds(1.0f);
				gallelyObjDestroy();
				AudioMng.instance.playSE( "asButtonSE" );

				Resources.UnloadUnusedAssets();
				Application.LoadLevel("GalleryScene");
		}
}
