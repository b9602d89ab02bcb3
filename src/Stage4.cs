/*
 * Runs the fourth stage of a scene-based puzzle game by configuring the GameManager component on
 * the same GameObject and handling this stage's clicks. Awake marks many earlier puzzle flags as
 * solved and sets the view range, and Start opens view 6 and hands over the first item. Most click
 * handlers pass straight to GameManager base methods. The stage's own logic covers the flowerbed
 * chain (rake, shovel, seeds, soil, water, bud and flower), the handle in the bg9 hole, filling
 * the watering can and the five-digit post lock. GameManager.bMoveOKFlg is the shared input lock:
 * animations clear it and most handlers return while it is false.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// ステージ4.cs
/// 
/// 周辺視界ステージ
/// </summary>
public class Stage4 : MonoBehaviour{
	/// <summary>
	/// The four planted seed sprites, spawned one after another by holeClick on the zoom panel.
	/// While goSeed1 is set, holeClick ignores clicks, and the zoom cleanups destroy all four
	/// together whenever goSeed1 is non-null.
	/// </summary>
	private GameObject goSeed1; 
	private GameObject goSeed2; 
	private GameObject goSeed3; 
	private GameObject goSeed4; 
	/// <summary>
	/// Bud sprite on the zoom panel. growFlower(1) creates it, the Flowerbed zoom rebuilds it until
	/// the flowerbed is complete, and growFlower(2) destroys it.
	/// </summary>
	private GameObject goBud; 
	/// <summary>
	/// Watering can lying in view 8. It is created on entering view 8 while item5 is not held, and
	/// destroyed on moving to view 7 or 9 or when it is picked up.
	/// </summary>
	private GameObject goJyoro; 
	/// <summary>
	/// Key shown inside the post zoom once the post lock is released; it is destroyed when the key
	/// zoom opens or when the post zoom closes.
	/// </summary>
	private GameObject goKeyInPost; 
	/// <summary>
	/// Handle in the bg9 hole, held in two copies: this one on the zoom panel, and the next one on
	/// the main view panel.
	/// </summary>
	private GameObject goHandleInHoleBg9; 
	private GameObject goHandleInHoleBg9OnView; 
	/// <summary>
	/// Splash sprite that sprinkleWater fades in and out and moves across the flowerbed;
	/// goGroundWithWater is the wet-soil layer that sprinkleWater adds.
	/// </summary>
	private GameObject goGroundWater; 
	private GameObject goGroundWithWater; 

	/// <summary>
	/// Flowerbed progress in the order flowerbedClick enforces: cultivate (rake) before dig
	/// (shovel) before seeds. Only the cultivate, dig, soil and bud flags are read when the
	/// Flowerbed zoom rebuilds its layers.
	/// </summary>
	private bool bCultivateFlg = false;			// 耕したかどうか
	private bool bDigFlg = false;						// 穴を掘った
	private bool bSeedSetFlg = false;				// 種を置いた
	/// <summary>
	/// Public but excluded from Unity serialization, so the inspector cannot override the false
	/// initializer. overlaySoil sets it only after its soil sprite exists.
	/// </summary>
	[System.NonSerialized]
	public bool bSoilFlg = false;						// 土入れた
	private bool bHandleSetFlg = false;			// 穴にハンドル置いた
	/// <summary>
	/// Set once at the wash stand. It switches the Item5 zoom to the water image and enables the
	/// watering branch of holeClick.
	/// </summary>
	private bool bWaterJyoroFlg = false;			// 水入りじょうろ
	private bool bBudFlg = false;						// 芽
	/// <summary>
	/// Code for the post lock. inputLockPanel compares it to the five lock digits joined as text,
	/// so it matches only when every character equals the joined text.
	/// </summary>
	private string strLockWord = "56746";		// ロックの数字

	private GameObject masterObj;
	private GameManager gameManagerObj;

	/// <summary>
	/// Prefab whose UIAtlas is swapped onto the Item5 zoom sprite so that the water-can sprite name
	/// can be resolved.
	/// </summary>
	public GameObject	goItem5NewAtlasPrefab;		// NewAltasPrefab代入用
	private UIAtlas		newItem5Atlas;						// NewAltas代入用

	public GameObject	goItem7NewAtlasPrefab;		// NewAltasPrefab代入用
	private UIAtlas		newItem7Atlas;						// NewAltas代入用
	
	/// <summary>
	/// Argument pair passed to zoomStartClick: index 0 is a number as text, index 1 is the zoom
	/// target name. Callers assign a new array each time.
	/// </summary>
	private	string[] zoomArr;									// ズーム引き数受け

	/// <summary>
	/// 初期化
	/// </summary>
	void Awake () {
		// Root object of the hierarchy this component sits under.
		this.masterObj = this.gameObject.transform.root.gameObject;
		// Stage4 depends on a GameManager component on the same GameObject; every method below
		// dereferences it.
		this.gameManagerObj = this.gameObject.GetComponent<GameManager>();
		
		
		// The base setup runs first, so the stage values assigned below are the ones in place when
		// Awake returns.
		gameManagerObj.baseAwake();

		//-------------------------------------
		// 初期表示
		//-------------------------------------
		GameinfoScript.challengeStageNum = 4;	// ゲーム情報クラスにステージナンバーを登録
		gameManagerObj.iChalengeStage = 4;
		
		// Initial right-side view range is pages 5 to 9. footerViewChangeClick switches it to 1..4
		// when moving to view 3 and back to 5..9 when moving to view 9.
		gameManagerObj.iViewNum = 9;									// viewの枚数
		gameManagerObj.panelViewNumberMin = 5;					// viewのページ最小数

		// These earlier-stage puzzles are all marked as already solved, so this stage begins with
		// their results in place.
		gameManagerObj.bMirrorShineFlg = true;						// 鏡でライトを光らせたかどうか。
		gameManagerObj.bMirrorSetFlg = true;							// 光を当てる鏡を置いたかどうか。
		gameManagerObj.bLuluWallOpenFlg = true;						// ロロの背景にある絵を開けたかどうか。
		gameManagerObj.bTriangleSetFlg = true;						// らせん鏡の三角部品を置いたかどうか。
		gameManagerObj.bSquareSetFlg = true;							// らせん鏡の四角部品を置いたかどうか。
		gameManagerObj.bCircleSetFlg = true;							// らせん鏡の円部品を置いたかどうか。
		gameManagerObj.bBoxOpenFlg = true;								// ぶるぶる白箱を開けたかどうか。
		gameManagerObj.bBlueBoxLockReleaseFlg = true;			// ぶるぶる白箱の青、赤、黄色いダイヤルを正しい数字にあわせた
		gameManagerObj.bGarndenOkFlg = true;							// 高い場所に手が届くかどうか。
		gameManagerObj.bShelfUnderCoverOpenFlg = true;		// 下のシェルフの扉が空いた。		
		gameManagerObj.bShelfLockReleaseFlg = true;				// シェルフのダイヤルロック。
		gameManagerObj.bClothDrySetFlg = true;							// 雑巾を置いたかどうか。						
		gameManagerObj.bwasherHandleCompFlg = true;				// 洗濯機のハンドルをさわったかどうか。		
		gameManagerObj.bFloorOpenFlg = true;							// ルルの部屋の床を開けたかどうか。						
		gameManagerObj.bLuluWallScrew1OpenFlg = true;			// フロアの全部のネジを外した。						
		gameManagerObj.bLuluWallScrew2OpenFlg = true;
		gameManagerObj.bLuluWallScrew3OpenFlg = true;
		gameManagerObj.bLuluWallScrew4OpenFlg = true;		
		gameManagerObj.bDeskLockReleaseFlg = true;				// ポストの鍵を開けたかどうか。
	}

	/// <summary>
	/// 初回処理
	/// </summary>
	void Start () {
		// Base start runs before view 6 is instantiated and the footer arrows are aimed.
		gameManagerObj.baseStart();
		///---------------------------
		/// 初期化
		///---------------------------
		//-------------------------------------
		// 初期表示
		//-------------------------------------
		// panelView
		this.gameManagerObj.goPanelView1 = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View6",this.gameManagerObj.goUIPanel.transform);
		this.gameManagerObj.panelViewNumber = 6;
		// The footer arrows target the neighbouring views: with view 6 the right arrow goes to 7
		// and the left arrow to 5.
		gameManagerObj.gbmFooterBtnRight.intArgument = gameManagerObj.panelViewNumber + 1;
		gameManagerObj.gbmFooterBtnLeft.intArgument = gameManagerObj.panelViewNumber - 1;
		
		gameManagerObj.iHintMaxPage = 5;				// ヒントの数
		gameManagerObj.iHintStartIndex = 15;		// ヒントページのスタートインデックス
		gameManagerObj.keyFlg = true;								// 鍵を出せるかどうか

		// 初回トーク
		gameManagerObj.GCtalkingframemanager.StartTalking(0);

		// 蝶々表示
		gameManagerObj.bButteflySetFlg = true;						// 初回の蝶々を落ちた蝶々に入れ替え

		// エンディングフラッグ
		GameinfoScript.bBadEndFlg = false;			// バッドエンド見たフラグ
		// Ending flags are reset every time this stage starts.
		GameinfoScript.bNomalEnd1Flg = false;		// ノーマルエンド見たフラグ
		GameinfoScript.bNomalEnd2Flg = false;		// ノーマルエンド見たフラグ
		GameinfoScript.bTrueEndFlg = false;		// トゥルーエンド見たフラグ
		
		//-------------------------------------
		// 背景プレハブ取得
		//-------------------------------------
		this.gameManagerObj.uiaBgPrefab = this.gameManagerObj.uiaBgView6;
		// Background atlas for view 6 becomes the replacement atlas of the shared background.
		this.gameManagerObj.uiaBg.replacement = gameManagerObj.uiaBgPrefab;

		//-------------------------------------
		// アイテム初期化。
		//-------------------------------------
		gameManagerObj.goKumade = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View6/Kumade", gameManagerObj.goUIPanel.transform);

		//-------------------------------------
		// アイテム仕掛け
		//-------------------------------------
		itemGet("Item1");				// デフォルトで0番を持たせる

	}

	void Update () {

	}

	/// <summary>
	/// フッター共通処理
	/// </summary>
	private void footerViewChangeClick(int paramViewNumber){
		// Ignores view changes while another action holds the input lock.
		if (gameManagerObj.bMoveOKFlg == false) {
			return;
		}

		// 右背景表示範囲決定
		if (paramViewNumber == 3) {
			gameManagerObj.panelViewNumberMin = 1;
			gameManagerObj.iViewNum = 4;
		}else if (paramViewNumber == 9) {
			gameManagerObj.panelViewNumberMin = 5;
			gameManagerObj.iViewNum = 9;
		}

		// The base performs the move first; the branches below then add or remove the per-view
		// objects for the destination.
		gameManagerObj.baseFooterViewChangeClick(paramViewNumber);		// 指定ビュー移動

		// アイテムおんVIEW処理
		if (paramViewNumber == 4) {	// View4へ移動

			// アイテム表示判定
			if (gameManagerObj.item3GetFlg == true) {
				Destroy(gameManagerObj.goScoopOnView);
				gameManagerObj.goScoopOnView = null;
			}

		}else if (paramViewNumber == 5) {	// View5へ移動	

			// 土入れた判定
			if (bSoilFlg == true && !gameManagerObj.goSoilOnView) {
				gameManagerObj.goSoilOnView = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View5/SoilOnView",this.gameManagerObj.goUIPanel.transform);	
			}

			// 耕した判定
			if (bCultivateFlg == true && !gameManagerObj.goGroundOnView) {
				gameManagerObj.goGroundOnView = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View5/GroundOnView",this.gameManagerObj.goUIPanel.transform);	
			}

			// 穴を掘った
			if (bDigFlg == true && !gameManagerObj.goHoleOnView) {
				gameManagerObj.goHoleOnView = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View5/HoleOnView",this.gameManagerObj.goUIPanel.transform);	
			}

			// Objects belonging to view 9 (the handle and the dug hole) are removed when arriving
			// at view 5.
			if (goHandleInHoleBg9OnView) {
				Destroy(goHandleInHoleBg9OnView);
				goHandleInHoleBg9OnView = null;
			}

			if (gameManagerObj.goGroundHoleBg9) {
				Destroy(gameManagerObj.goGroundHoleBg9);
				gameManagerObj.goGroundHoleBg9 = null;
			}

		}else if (paramViewNumber == 6) {	// View6へ移動	

			// The rake is spawned while item2 is not held.
			if (!gameManagerObj.item2GetFlg) {	// 熊手はもってない。おんViewを表示
				gameManagerObj.goKumade = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View6/Kumade",this.gameManagerObj.goUIPanel.transform);	
			}
		
			// Leaving the garden side for view 6 removes all flowerbed on-view layers; re-entering
			// view 5 rebuilds them from the flags.
			if (gameManagerObj.goSoilOnView) {
				Destroy(gameManagerObj.goSoilOnView);
				gameManagerObj.goSoilOnView = null;
			}

			if (gameManagerObj.goFloweOnView) {
				Destroy(gameManagerObj.goFloweOnView);
				gameManagerObj.goFloweOnView = null;
			}
			
			if (gameManagerObj.goHoleOnView) {
				Destroy(gameManagerObj.goHoleOnView);
				gameManagerObj.goHoleOnView = null;
			}

			if (gameManagerObj.goGroundOnView) {
				Destroy(gameManagerObj.goGroundOnView);
				gameManagerObj.goGroundOnView = null;
			}

		}else if (paramViewNumber == 7) {	// View7へ移動
			// The watering can belongs only to view 8, so it is removed when moving to view 7.
			if (goJyoro) {
				Destroy(goJyoro);
				goJyoro = null;
			}
		}else if (paramViewNumber == 8) {	// View8へ移動

			if (!gameManagerObj.item5GetFlg) {	// じょうろはもってない。おんViewを表示
				goJyoro = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View8/Jyoro",this.gameManagerObj.goUIPanel.transform);	
			}

			if (goHandleInHoleBg9OnView) {
				Destroy(goHandleInHoleBg9OnView);
				goHandleInHoleBg9OnView = null;
			}

			if (gameManagerObj.goGroundHoleBg9) {
				Destroy(gameManagerObj.goGroundHoleBg9);
				gameManagerObj.goGroundHoleBg9 = null;
			}

		}else if (paramViewNumber == 9) {	// View9へ移動	

			// The handle shows in the bg9 hole only after the hole is dug and while item4 is not
			// held.
			if (gameManagerObj.bHoleBg9Flg == true && !gameManagerObj.item4GetFlg) {	// bg9の穴は掘った。ハンドルはまだもでってない
				goHandleInHoleBg9OnView = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View9/HandleBg9",this.gameManagerObj.goUIPanel.transform);	
			}

			if (goJyoro) {
				Destroy(goJyoro);
				goJyoro = null;
			}

			if (gameManagerObj.goSoilOnView) {
				Destroy(gameManagerObj.goSoilOnView);
				gameManagerObj.goSoilOnView = null;
			}

			if (gameManagerObj.goFloweOnView) {
				Destroy(gameManagerObj.goFloweOnView);
				gameManagerObj.goFloweOnView = null;
			}

			if (gameManagerObj.goHoleOnView) {
				Destroy(gameManagerObj.goHoleOnView);
				gameManagerObj.goHoleOnView = null;
			}

			if (gameManagerObj.goGroundOnView) {
				Destroy(gameManagerObj.goGroundOnView);
				gameManagerObj.goGroundOnView = null;
			}

		}
		// Frees assets that no longer have references after the Destroy calls above.
		Resources.UnloadUnusedAssets();
	}

	/// <summary>
	/// ドア共通
	/// </summary>
	/// <param name="moveNo">移動先Noを取得。</param>
	public void doorMove(int moveNo){
		// 戻った
		footerViewChangeClick(moveNo);
		// The door sound plays even when footerViewChangeClick returned early because of the input
		// lock.
		AudioMng.instance.playSE("asDoorOpentSE");
	}

	/// <summary>
	/// フッター共通-ドアClick 
	/// </summary>
	private void doorClick (){
		gameManagerObj.baseDoorClick();

	}

	/// <summary>
	/// フッターアイテム獲得Click
	/// </summary>
	/// <param name="itemType">Item番号</param>
	private void itemGet (string itemType){

		// アイテムをプレハブから出現させる。
		switch(itemType){
			// Each case returns at once if the item is already held, so a repeat call has no
			// effect: no base call and no sound.
			case "Item1":	// 花の種
				if(gameManagerObj.item1GetFlg) {
					return;		// 取得済み
				}
				// iconSpriteName is set in each case and passed to baseItemGet after the switch.
				gameManagerObj.iconSpriteName = "Iconitem_SeedOpen";

				Resources.UnloadUnusedAssets();

				break;
			case "Item2":	// 熊手
				if (gameManagerObj.item2GetFlg) {
					return;		// 取得済み
				}
				gameManagerObj.iconSpriteName = "Iconitem_Kumade";
				// The on-view object of the picked item is destroyed and its field cleared so that
				// later checks treat it as gone.
				Destroy(gameManagerObj.goKumade);		// ビューから消す
				gameManagerObj.goKumade = null;

				Resources.UnloadUnusedAssets();
				break;
			case "Item3":	// シャベル
				if (gameManagerObj.item3GetFlg) {
					return;		// 取得済み
				}
				gameManagerObj.iconSpriteName = "Iconitem_Scoop";
				gameManagerObj.bScoopGetFlg = true;			// シャベルゲットフラグ
				Destroy(gameManagerObj.goScoop);		// ビューから消す
				gameManagerObj.goScoop = null;

				Destroy(gameManagerObj.goScoopOnView);		// ビューから消す
				gameManagerObj.goScoopOnView = null;
				break;
			case "Item4":	// ハンドル
				if (gameManagerObj.item4GetFlg) {
					return;		// 取得済み
				}
				gameManagerObj.iconSpriteName = "Iconitem_Handle";

				// bgの穴のハンドル
				Destroy(goHandleInHoleBg9);		// ビューから消す
				goHandleInHoleBg9 = null;

				// ビューンの穴のハンドル
				Destroy(goHandleInHoleBg9OnView);		// ビューから消す
				goHandleInHoleBg9OnView = null;

				break;
			case "Item5":	// ジョロ
				if (gameManagerObj.item5GetFlg) {
					return;		// 取得済み
				}
				gameManagerObj.iconSpriteName = "Iconitem_Zyouro";

				// 転がってるじょうろ
				Destroy(goJyoro);		// ビューから消す
				goJyoro = null;
				
				Resources.UnloadUnusedAssets();

				break;
			case "Item6":	// 鍵
				if (gameManagerObj.item6GetFlg) {
					return;		// 取得済み
				}
				gameManagerObj.iconSpriteName = "Iconitem_Ke--Genkan";

				Resources.UnloadUnusedAssets();
				break;
		}

		// アイテム獲得処理
		gameManagerObj.baseItemGet(itemType , gameManagerObj.iconSpriteName);

		// After taking the scoop or the handle, the zoom reopens on the place it came from
		// (DeskBg4 or GroundBg9). The key starts talk 31 instead.
		if (itemType == "Item3") {
			zoomArr = new string[]{"1", "DeskBg4"};
			zoomStartClick(zoomArr);
		}else if (itemType == "Item4") {
			zoomArr = new string[]{"1", "GroundBg9"};
			zoomStartClick(zoomArr);
		}else if (itemType == "Item6") {
			gameManagerObj.GCtalkingframemanager.StartTalking(31);
		}

		// Item1 is given silently at stage start; every other item plays the pickup sound.
		if (itemType != "Item1") {
			AudioMng.instance.playSE("asItemGetSE");
		}
	}
	

	/// <summary>
	/// フッターアイテム選択Click
	/// </summary>
	/// <param name="argumentArr">アイテムイメージNo/noneドット除いた名前</param>	
	private void itemChoiceOn (string[] argumentArr){
		
		// アイテム獲得処理
		gameManagerObj.baseItemChoiceOn(argumentArr);
	}
	
	/// <summary> 
	/// ズーム開始Click 
	/// </summary>
	/// <param name="argumentArr">ズーム開始アイテムイメージNo/ズームに使うオブジェクトのnoneドット除いた名前</param>
	private void zoomStartClick(string[] argumentArr){
		// No zoom while input is locked; callers such as overlaySoil continue even when the zoom
		// was skipped.
		if (gameManagerObj.bMoveOKFlg == false) {
			return;		// 移動中は処理しない。
		}

		// argumentArr needs at least two entries, and index 0 must be an integer string, or
		// int.Parse throws.
		int iZoomImgNo = int.Parse(argumentArr[0]);				// 文字列から数字に
		string sZoomImgName = argumentArr[1];	// ズームで見えるオブジェクト


		//-------------------------------------
		// アイテムの拡大ズームを半透明黒背景で表示。ズームに使うイメージお
		//-------------------------------------
		this.zmObjAllNoneActive();

		// ズーム共通アクション
		this.gameManagerObj.baseZoomStartClick(sZoomImgName , iZoomImgNo);

		// Item zooms start talks 20 to 26. Each one points the dialog footer button at
		// zoomEndClick with the same name and number, so closing the dialog ends this zoom.
		switch(sZoomImgName){	// 対象イメージごとにトーク決定
			case "Item1":	// 花の種
				gameManagerObj.GCtalkingframemanager.StartTalkingSolo(20 , "Item");	
				// 戻る　連番進むように注意↑
				gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";					// @param　戻り関数
				gameManagerObj.gbmSerifFotter.strArgument = sZoomImgName;							// @param　文字列参数
				gameManagerObj.gbmSerifFotter.intArgument = iZoomImgNo;								// 	@param  移動先Noやズームする時の引き数Noを入れる。

				gameManagerObj.uisZmItem1Img.spriteName = "item_SeedOpen";		// ズームイメージ変更

				break;
			case "Item2":	// 熊手
				gameManagerObj.GCtalkingframemanager.StartTalkingSolo(21 , "Item");	// 戻る　連番進むように注意↑
				// 戻る　連番進むように注意↑
				gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";					// @param　戻り関数
				gameManagerObj.gbmSerifFotter.strArgument = sZoomImgName;							// @param　文字列参数
				gameManagerObj.gbmSerifFotter.intArgument = iZoomImgNo;								// 	@param  移動先Noやズームする時の引き数Noを入れる。

				gameManagerObj.uisZmItem2Img.spriteName = "item_Kumade";		// ズームイメージ変更

				break;

			case "Item3":	// シャベル
				gameManagerObj.GCtalkingframemanager.StartTalkingSolo(22 , "Item");	// 戻る　連番進むように注意↑
				// 戻る　連番進むように注意↑
				gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";					// @param　戻り関数
				gameManagerObj.gbmSerifFotter.strArgument = sZoomImgName;							// @param　文字列参数
				gameManagerObj.gbmSerifFotter.intArgument = iZoomImgNo;								// 	@param  移動先Noやズームする時の引き数Noを入れる。

				gameManagerObj.uisZmItem3Img.spriteName = "item_Scoop";		// ズームイメージ変更
				break;

			case "Item4":	// ハンドル
				gameManagerObj.GCtalkingframemanager.StartTalkingSolo(23 , "Item");	// 戻る　連番進むように注意↑
				// 戻る　連番進むように注意↑
				gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";					// @param　戻り関数
				gameManagerObj.gbmSerifFotter.strArgument = sZoomImgName;							// @param　文字列参数
				gameManagerObj.gbmSerifFotter.intArgument = iZoomImgNo;								// 	@param  移動先Noやズームする時の引き数Noを入れる。

				gameManagerObj.uisZmItem4Img.spriteName = "item_Handle";		// ズームイメージ変更
				break;

			case "Item5":	// 如雨露

				// 水入りじょうろだったら
				if (bWaterJyoroFlg) {
					// アトラス入れ替え
					this.newItem5Atlas = (UIAtlas)goItem5NewAtlasPrefab.GetComponent("UIAtlas");
					gameManagerObj.uisZmItem5Img.atlas = newItem5Atlas;

					gameManagerObj.uisZmItem5Img.spriteName = "item_ZyouroWater";		// ズームイメージ変更
					gameManagerObj.GCtalkingframemanager.StartTalkingSolo(25 , "Item");	
					// 戻る　連番進むように注意↑
					gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";					// @param　戻り関数
					gameManagerObj.gbmSerifFotter.strArgument = sZoomImgName;							// @param　文字列参数
					gameManagerObj.gbmSerifFotter.intArgument = iZoomImgNo;								// 	@param  移動先Noやズームする時の引き数Noを入れる。
				}else{
					gameManagerObj.uisZmItem5Img.spriteName = "item_Zyouro";		// ズームイメージ変更
					gameManagerObj.GCtalkingframemanager.StartTalkingSolo(24 , "Item");	

					// 戻る　連番進むように注意↑
					gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";					// @param　戻り関数
					gameManagerObj.gbmSerifFotter.strArgument = sZoomImgName;							// @param　文字列参数
					gameManagerObj.gbmSerifFotter.intArgument = iZoomImgNo;								// 	@param  移動先Noやズームする時の引き数Noを入れる。
				}

				break;
			case "Item6":	// 玄関鍵
				gameManagerObj.GCtalkingframemanager.StartTalkingSolo(26 , "Item");	
				// 戻る　連番進むように注意↑
				gameManagerObj.gbmSerifFotter.functionName = "zoomEndClick";					// @param　戻り関数
				gameManagerObj.gbmSerifFotter.strArgument = sZoomImgName;							// @param　文字列参数
				gameManagerObj.gbmSerifFotter.intArgument = iZoomImgNo;								// 	@param  移動先Noやズームする時の引き数Noを入れる。

				gameManagerObj.uisZmItem6Img.spriteName = "item_KeyGenkan";		// ズームイメージ変更

				// 鍵とる手紙消して
				Destroy(goKeyInPost);		// ビューから消す
				goKeyInPost = null;

				break;

			case "Desk":	// 机

				// コライダーオフ。
				gameManagerObj.bcZmDeskLockCollider.enabled = false;
				break;
				
			case "Clock":	// 鍵を開けたときに表れる蝶々を消す

				// 蝶々ボタン消す
				Destroy(gameManagerObj.goZmButterfly);		// ビューから消す
				gameManagerObj.goZmButterfly = null;

				break;

			case "Flowerbed":	// 花壇

				// Rebuilds the flowerbed layers from the progress flags at full alpha right away,
				// since zmObjAllNoneActive has just destroyed them. The first appearance fades in
				// instead.
				if (this.bCultivateFlg == true && !gameManagerObj.goGround) {
					gameManagerObj.goGround = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View5/Ground",this.gameManagerObj.goPanelZoom.transform);	
					gameManagerObj.uisGround = (UISprite)gameManagerObj.goGround.GetComponent("UISprite");
					gameManagerObj.uisGround.alpha = 1f;	
				}

				if (this.bDigFlg == true && !gameManagerObj.goHole) {
					gameManagerObj.goHole = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View5/Hole",this.gameManagerObj.goPanelZoom.transform);	
					gameManagerObj.uisHole = (UISprite)gameManagerObj.goHole.GetComponent("UISprite");
					gameManagerObj.uisHole.alpha = 1f;	
				}

				if (this.bSoilFlg == true && !gameManagerObj.goSoil) {						
					gameManagerObj.goSoil = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View5/Soil",this.gameManagerObj.goPanelZoom.transform);	
					UISprite uisSoil = (UISprite)gameManagerObj.goSoil.GetComponent("UISprite");
					uisSoil.alpha = 1f;	
				}
				
				// The bud is rebuilt only before the flowerbed is complete; the bud and flower
				// layers are not recreated here.
				if (this.bBudFlg == true && !gameManagerObj.bFlowerbedCompFlg) {					
					goBud = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View5/Bud",this.gameManagerObj.goPanelZoom.transform);	
					UISprite uisBud = (UISprite)goBud.GetComponent("UISprite");
					uisBud.alpha = 1f;	
				}


				break;

			case "Washer":	// 洗濯機
				break;

			case "GroundBg9":	// bg9の地面の穴

				// ハンドルを持っていないなら
				if (!gameManagerObj.item4GetFlg && gameManagerObj.bHoleBg9Flg) {
					goHandleInHoleBg9 = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View9/HandleInHoleBg9",this.gameManagerObj.goPanelZoom.transform);	
					UISprite uisHandleInHoleBg9 = (UISprite)goHandleInHoleBg9.GetComponent("UISprite");
					uisHandleInHoleBg9.alpha = 1f;	
				}

				break;
		}
		// Releases assets freed by the destroys in zmObjAllNoneActive.
		Resources.UnloadUnusedAssets();

	}
	
	/// <summary>
	/// ズーム終了Click 
	/// </summary>
	/// <param name="argumentArr">ズーム終了アイテムイメージNo/ズームに使うオブジェクトのnoneドット除いた名前</param>
	private void zoomEndClick(string[] argumentArr){
		// Closing a zoom is also blocked while input is locked.
		if (gameManagerObj.bMoveOKFlg == false) {
			return;		// 移動中は処理しない。
		}

		int iZoomImgNo = int.Parse(argumentArr[0]);				// 文字列から数字に
		string sZoomImgName = argumentArr[1];	// ズームで見えるオブジェクト

		
		// ズーム共通アクション
		this.gameManagerObj.baseZoomEndClick(sZoomImgName , iZoomImgNo);
		
		//-------------------------------------
		// 戻り先が分かれている場合はここで処理
		//-------------------------------------
		switch(sZoomImgName){	// 対象イメージごとにトーク決定
			case "Item4":	// ハンドル

				// Closing the handle close-up before picking it up goes back to the bg9 hole zoom.
				if (!gameManagerObj.item4GetFlg){
				zoomArr = new string[]{"1", "GroundBg9"};
				this.zoomStartClick(zoomArr);
				}
				break;
			
			// Closing the desk lock returns to the desk zoom rather than to the view.
			case "DeskLock":	
				// 戻ったときにまた机のズームを表示するように。
				zoomArr = new string[]{"1", "Desk"};
				this.zoomStartClick(zoomArr);
				break;

			case "Flowerbed":	// 花壇

				// Destroys only the zoom-panel layers; the on-view copies stay until the view
				// changes.
				if (gameManagerObj.goGround) {
					Destroy(gameManagerObj.goGround);		// ビューから消す
					gameManagerObj.goGround = null;
				}
				if (gameManagerObj.goHole) {
					Destroy(gameManagerObj.goHole);		// ビューから消す
					gameManagerObj.goHole = null;
				}
				if (goGroundWithWater) {
					Destroy(goGroundWithWater);		// ビューから消す
					goGroundWithWater = null;
				}
				if (goSeed1) {
					Destroy(goSeed1);		// ビューから消す
					goSeed1 = null;
					Destroy(goSeed2);
					goSeed2 = null;
					Destroy(goSeed3);
					goSeed3 = null;
					Destroy(goSeed4);
					goSeed4 = null;
				}
				if (gameManagerObj.goSoil) {
				Destroy(gameManagerObj.goSoil);		// ビューから消す
					gameManagerObj.goSoil = null;
				}
				if (goBud) {
				Destroy(goBud);		// ビューから消す
					goBud = null;
				}
				if (gameManagerObj.goTsubomi) {
				Destroy(gameManagerObj.goTsubomi);		// ビューから消す
					gameManagerObj.goTsubomi = null;
				}
				if (gameManagerObj.goFlower) {
				Destroy(gameManagerObj.goFlower);		// ビューから消す
					gameManagerObj.goFlower = null;
				}


				break;
				
			case "Clock":	// 時計

				// 蝶々ボタン消す
				Destroy(gameManagerObj.goZmButterfly);		// ビューから消す
				gameManagerObj.goZmButterfly = null;

				break;
		case "Post":	// 手紙

			// Closing the post zoom removes the key sprite.
			if (goKeyInPost) {
				Destroy(goKeyInPost);		// ビューから消す
				goKeyInPost = null;
			}
			break;
		case "GroundBg9":	// bg9の地面の穴
			
			if (goHandleInHoleBg9) {
				Destroy(goHandleInHoleBg9);		// ビューから消す
				goHandleInHoleBg9 = null;
			}
			break;
		}
		Resources.UnloadUnusedAssets();
	}

	/// <summary>
	/// ズームイメージ用オブジェクト非表示 
	/// </summary>
	private void zmObjAllNoneActive(){

		// Base zoom objects are cleared first, then this stage's own zoom objects.
		gameManagerObj.baseZmObjAllNoneActive();

	// myStage	
		if (gameManagerObj.goGround) {
			Destroy(gameManagerObj.goGround);		// ビューから消す
			gameManagerObj.goGround = null;
		}
		if (gameManagerObj.goHole) {
			Destroy(gameManagerObj.goHole);		// ビューから消す
			gameManagerObj.goHole = null;
		}
		// The seeds are created as a set, so the goSeed1 check controls destroying all four.
		if (goSeed1) {
			Destroy(goSeed1);		// ビューから消す
			goSeed1 = null;
			Destroy(goSeed2);
			goSeed2 = null;
			Destroy(goSeed3);
			goSeed3 = null;
			Destroy(goSeed4);
			goSeed4 = null;

		}
		if (gameManagerObj.goSoil) {
			Destroy(gameManagerObj.goSoil);		// ビューから消す
			gameManagerObj.goSoil = null;
		}
		if (goHandleInHoleBg9) {
			Destroy(goHandleInHoleBg9);		// ビューから消す
			goHandleInHoleBg9 = null;
		}
		if (goKeyInPost) {
			Destroy(goKeyInPost);		// ビューから消す
			goKeyInPost = null;
		}

		if (goGroundWithWater) {
			Destroy(goGroundWithWater);		// ビューから消す
			goGroundWithWater = null;
		}
	}

	/// <summary>
	/// 南京錠入力 
	/// </summary>
	/// <param name="argumentArr">南京錠数字NO/Lock数字イメージ名/数字を選ぶGoボタン</param>	
	private void inputLockPanel(string[] argumentArr){
		// Once the post lock is open, further digit input is ignored.
		if (gameManagerObj.bPostLockReleaseFlg) {
			return;	// 鍵を開け終わっていたらこれらの処理スルー。
		}

		// The base updates the digit state using the expected code and the brown number sprites.
		gameManagerObj.baseInputLockPanel(argumentArr , strLockWord , "NumberBrown");	// 茶色文字指定

		// LockNumber文字列追加
		gameManagerObj.strLockText =  gameManagerObj.iLockNumber1.ToString() + gameManagerObj.iLockNumber2.ToString() + gameManagerObj.iLockNumber3.ToString() + gameManagerObj.iLockNumber4.ToString() + gameManagerObj.iLockNumber5.ToString();

		//============================================
		// 鍵を開けた時の処理
		//============================================
		if (this.strLockWord == gameManagerObj.strLockText && gameManagerObj.bFlowerbedCompFlg == true) {
			gameManagerObj.bMoveOKFlg = false;
			AudioMng.instance.playSE("asDoorKeyOpentSE");
			gameManagerObj.bPostLockReleaseFlg = true;
			AudioMng.instance.playSE("asDoorKeyOpentSE");

			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(62 , "Common");
			// Starting by name requires a coroutine called changeLockPanel on the GameManager
			// component.
			gameManagerObj.StartCoroutine("changeLockPanel");		// ロックパネル外すコルーチン起動
			// StartCoroutine returns at the coroutine's first yield, so the input lock here covers
			// only the synchronous steps above.
			gameManagerObj.bMoveOKFlg = true;
		}
	}

	
	/// <summary>
	/// 4彷徨える細胞。5の庭に移動。
	/// </summary>
	/// <returns>The bg5.</returns>
	public IEnumerator moveBg5 (){

		// 半透明で幕を下げる。
		gameManagerObj.bMoveOKFlg = false;
		float fWaitTime = 1f;
		yield return new WaitForSeconds(0.5f);
		
		// A white overlay is created under the UI panel and its alpha is tweened from there.
		gameManagerObj.goWhite = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/White" , gameManagerObj.goUIPanel.transform);


		TweenAlpha.Begin(gameManagerObj.goWhite, fWaitTime , 1f);
		yield return new WaitForSeconds(fWaitTime);
		// 幕下がりきったら5の庭へ移動
		gameManagerObj.bMoveOKFlg = true;
		footerViewChangeClick(5);
		gameManagerObj.bMoveOKFlg = false;

		TweenAlpha.Begin(gameManagerObj.goWhite, fWaitTime , 0f);	// 徐々に見えなくする
		yield return new WaitForSeconds(fWaitTime);
		
		yield return new WaitForSeconds(1.5f);
	
		// The overlay is destroyed only after the extra wait, and the garden talk follows.
		Destroy(gameManagerObj.goWhite);		// ビューから消す
		gameManagerObj.goWhite = null;



		// 庭に着いたトーク↓
		gameManagerObj.GCtalkingframemanager.StartTalking(6);
		

	}
	
	/// <summary>
	/// ベットClick
	///		①めくった
	/// </summary>
	/// <param name="actType">Action名</param>
	private void bedClick (string actType){
		// Bed clicks are ignored while input is locked; the click handlers below pass straight to
		// the GameManager base methods.
		if (gameManagerObj.bMoveOKFlg == false) {
			return;		// 移動中は処理しない。
		}
		
		gameManagerObj.baseBedClick(actType);
	}

	/// <summary>
	///下のベッドClick
	///		①中に入る
	/// </summary>
	private void underBedClick (){
		
		gameManagerObj.baseUnderBedClick();
	}
	
	/// <summary>
	/// 机Click
	///		①ズームイン
	/// </summary>
	private void deskClick (){
		
		gameManagerObj.baseDeskClick();
	}

	/// <summary>
	/// 机のダイヤルロックClick
	/// </summary>
	private void deskLockClick (){
		
	
	}

	/// <summary>
	/// ルルの絵の後ろClick
	///		①ズームアニメ
	/// </summary>
	/// <param name="actType">Action名</param>
	private void luluPicClick (string actType){
		
		gameManagerObj.baseLuluPicClick(actType);
	}

	/// <summary>
	/// ロロの絵の後ろClick
	///		①ズームアニメ
	/// </summary>
	private void loloPicClick (){
		
		gameManagerObj.baseLoloPicClick();
	}

	/// <summary>
	/// ぶるぶる白箱Click
	///		①ズームアニメ
	/// </summary>
	/// <param name="actType">Action名</param>
	private void boxClick (string actType){
		
		gameManagerObj.baseBoxClick(actType);
	}

	/// <summary>
	/// 窓Click
	///		①ズームアニメ
	/// </summary>
	private void windowClick (){

		gameManagerObj.baseWindowClick();
	}

	/// <summary>
	/// ルルの部屋の床Click
	///		①ズームアニメ
	/// </summary>
	private void floorClick (){

		gameManagerObj.baseFloorClick();
	}
		
	/// <summary>
	/// ルルの部屋で緑のやつClick
	///		①ズームアニメ
	/// </summary>
	public void greenObjClick (){
		
		gameManagerObj.baseGreenObjClick();
	}

	/// <summary>
	///BG3の部屋の地面の絵Click
	///		①ズームアニメ
	/// </summary>
	private void pictureBg3Click (){
		
		gameManagerObj.basePictureBg3Click();
	}

	/// <summary>
	/// 赤い岩Click
	/// </summary>
	private void redRockBg3Click (){
		// The red rock only plays a metallic sound.
		AudioMng.instance.playSE("asMetalSE");
	}

	/// <summary>
	/// 青い岩Click
	///		①ノイズが消えるズームを表示。
	/// </summary>
	private void blueRockBg3Click (){
		
		gameManagerObj.baseBlueRockBg3Click();
	}

	/// <summary>
	/// オルゴールClick
	///		
	/// </summary>
	private void orgoruClick (){

	}

	/// <summary>
	/// シャベルClick
	///		①ズームアニメ
	/// </summary>
	public void scoopClick (){
		
		// Clicking the scoop opens its item zoom; pickup is handled through itemGet.
		zoomArr = new string[]{"1", "Item3"};
		this.zoomStartClick(zoomArr);

		
	}
	
	/// <summary>
	/// シェルフClick
	///		
	/// </summary>
	public void shelfClick (){
		
		//アイテム取得
		gameManagerObj.baseShelfClick();
		
	}

	/// <summary>
	/// 上のシェルフClick
	/// </summary>
	public void shelfLockClick (){
		
		gameManagerObj.baseShelfLockClick();
	}

	// シェルフの扉開けClick
	public void shelfUpperCoverClick (string actType){
		gameManagerObj.baseShelfUpperCoverClick(actType);
	}

	// シェルフの下の扉
	public void shelfUnderCoverClick (string actType){
		gameManagerObj.baseShelfUnderCoverClick(actType);

	}
	
	//	部屋の壁Click
	public void wallClick(){
		
		gameManagerObj.baseWallClick();
		
	}
	
	/// <summary>
	/// お時計Click
	///		①ズームアニメ
	///		注意、蝶々のクリックと競合しないように。
	/// </summary>
	public void watchClick (){
		// 部屋の時計
		gameManagerObj.baseWatchClick();
	}
	
	
	/// <summary>
	/// 花壇Click
	///		①ズームアニメ
	/// </summary>
	public void flowerbedClick (){
		// Branch order matters: tool actions are checked first, then hint talks 45 to 48 for the
		// first missing step. The base click runs only when nothing has been done yet.
		if (gameManagerObj.bMoveOKFlg == false) {
			return;		// 移動中は処理しない。
		}

		// 花を育てる
		if (gameManagerObj.bItem2ChoiceFlg == true && !bCultivateFlg) {			// 熊手を選んでいて、土を耕してなければ
			// With the rake chosen on untouched soil, the soil is tilled and the soil layer is
			// added to both the zoom and the view.
			AudioMng.instance.playSE("asClothSE");
			bCultivateFlg = true;			// 耕した
									
			gameManagerObj.goGround = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View5/Ground", this.gameManagerObj.goPanelZoom.transform);
			gameManagerObj.goGroundOnView = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View5/GroundOnView" , this.gameManagerObj.goUIPanel.transform);
			// テクスチャを黒くしてあるので暗く見えるようにフェードインさせる。
			TweenAlpha.Begin(gameManagerObj.goGround, 1f , 1f);

		}else if (gameManagerObj.bItem3ChoiceFlg == true && bCultivateFlg == true && !bDigFlg) {			// シャベルを選んでいて、土を掘ってなければ
			AudioMng.instance.playSE("asClothSE");

			bDigFlg = true;			// 土を掘った

			gameManagerObj.goHole = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View5/Hole", this.gameManagerObj.goPanelZoom.transform);
			gameManagerObj.goHoleOnView = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View5/HoleOnView" , this.gameManagerObj.goUIPanel.transform);
			// テクスチャを黒くしてあるので暗く見えるようにフェードインさせる。
			TweenAlpha.Begin(gameManagerObj.goHole, 1f , 1f);

		}else if (gameManagerObj.bItem1ChoiceFlg == true && bCultivateFlg == true && bDigFlg == true && !bSeedSetFlg) {			// 種を選んでいて、穴を掘って、種置いてなければ
				
			// Planting seeds runs as a coroutine started by method name.
			StartCoroutine("holeClick");	// 穴へのクリック処理を実行して

		}else if (bCultivateFlg == true && !bDigFlg) {	// 穴を掘ってなければ
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(45 , "Common");
		}else if (bCultivateFlg == true && bDigFlg == true && !bSoilFlg) {	// 土入れてなければ
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(46 , "Common");
		}else if (bCultivateFlg == true && bDigFlg == true && bSoilFlg == true && !gameManagerObj.bFlowerbedCompFlg) {	// 水入れてなければ
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(47 , "Common");
		}else if (gameManagerObj.bFlowerbedCompFlg == true) {	// 花咲いてたら
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(48 , "Common");
		}else if (bCultivateFlg == false && bDigFlg == false) {				// 何も無い状態の場合
			gameManagerObj.baseFlowerbedClick();
		}
	}
	
	/// <summary>
	/// 水を撒く処理
	/// </summary>
	public IEnumerator sprinkleWater() {
		// Does nothing once the flower has bloomed or while input is locked.
		if (gameManagerObj.bFlowerbedCompFlg == true || gameManagerObj.bMoveOKFlg == false) {	// 咲いていたらこの処理スルー
			yield break;
		}

		float fWaitTime = 1f;
		gameManagerObj.bMoveOKFlg = false;
		AudioMng.instance.playSE("asWaterSE");

		// Four splashes: at the prefab's position, then at local x 160, 295 and 440. Each move
		// takes 0.1 s with a matching wait. The whole sequence takes 9.3 s.
		goGroundWater = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View5/GroundWater", this.gameManagerObj.goPanelZoom.transform);
		// 水をとす
		TweenAlpha.Begin(goGroundWater, fWaitTime , 1f);

		yield return new WaitForSeconds(fWaitTime);
		// 水消す
		TweenAlpha.Begin(goGroundWater, fWaitTime , 0f);
		yield return new WaitForSeconds(fWaitTime);

		// isLocal true moves the splash along the zoom panel's local x axis.
		iTween.MoveTo(goGroundWater, iTween.Hash("x", 160, "easeType", "linear", "isLocal", true, "time", 0.1f));
		yield return new WaitForSeconds(0.1f);


		TweenAlpha.Begin(goGroundWater, 1f , 1f);	// 水を撒く
		AudioMng.instance.playSE("asWaterSE");
		yield return new WaitForSeconds(fWaitTime);

		// 水消す
		TweenAlpha.Begin(goGroundWater, fWaitTime , 0f);
		yield return new WaitForSeconds(fWaitTime);

		iTween.MoveTo(goGroundWater, iTween.Hash("x", 295, "easeType", "linear", "isLocal", true, "time", 0.1f));
		yield return new WaitForSeconds(0.1f);

		TweenAlpha.Begin(goGroundWater, 1f , 1f);	// 水を撒く
		AudioMng.instance.playSE("asWaterSE");
		yield return new WaitForSeconds(fWaitTime);


		// The wet-soil layer fades in while the third splash fades out, and stays after the
		// sequence ends.
		goGroundWithWater = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View5/GroundWithWater", this.gameManagerObj.goPanelZoom.transform);
		TweenAlpha.Begin(goGroundWithWater, fWaitTime , 1f);					// 土の質感が変わって
		TweenAlpha.Begin(goGroundWater, fWaitTime , 0f);							// 水消す

		yield return new WaitForSeconds(fWaitTime);

		iTween.MoveTo(goGroundWater, iTween.Hash("x", 440, "easeType", "linear", "isLocal", true, "time", 0.1f));
		yield return new WaitForSeconds(0.1f);

		TweenAlpha.Begin(goGroundWater, 1f , 1f);	// 水を撒く
		AudioMng.instance.playSE("asWaterSE");

		yield return new WaitForSeconds(fWaitTime);
		
		TweenAlpha.Begin(goGroundWater, fWaitTime , 0f);	// 水消す
		yield return new WaitForSeconds(fWaitTime * 2f);

		// After the last fade the splash is destroyed, and talk 16 follows.
		Destroy(goGroundWater);		// ビューから消す
		goGroundWater = null;

		gameManagerObj.GCtalkingframemanager.StartTalking(16);	
	}

	/// <summary>
	/// 花を育てる
	/// </summary>
	public IEnumerator growFlower(int iGrowNo) {

		float fWaitTime = 1f;
		// The input lock is set for every iGrowNo. Only 1 and 2 do anything else.
		gameManagerObj.bMoveOKFlg = false;

		switch(iGrowNo) {
			case 1:	// 芽が出る
				AudioMng.instance.playSE("asShineSE");

				goBud = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View5/Bud", this.gameManagerObj.goPanelZoom.transform);
				TweenAlpha.Begin(goBud, fWaitTime , 1f);					// 芽が出る
				// bBudFlg lets the Flowerbed zoom rebuild the bud later.
				bBudFlg = true;

				yield return new WaitForSeconds(fWaitTime * 2f);

				gameManagerObj.GCtalkingframemanager.StartTalking(21);	
				break;

			case 2:	// 花のつぼみ
				gameManagerObj.goTsubomi = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View5/Tsubomi", this.gameManagerObj.goPanelZoom.transform);
				TweenAlpha.Begin(gameManagerObj.goTsubomi, fWaitTime , 1f);					// つぼみが出る

				yield return new WaitForSeconds(fWaitTime * 2f);

				// The bud is removed 2 s after the flower bud appears, then the flower is added on
				// both panels.
				Destroy(goBud);		// ビューから消す
				goBud = null;

				AudioMng.instance.playSE("asItemGetSE");

				gameManagerObj.goFlower = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View5/Flower", this.gameManagerObj.goPanelZoom.transform);
				gameManagerObj.goFloweOnView = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View5/FlowerOnView" , this.gameManagerObj.goUIPanel.transform);
				TweenAlpha.Begin(gameManagerObj.goFlower, fWaitTime , 1f);					// 花が咲く

				yield return new WaitForSeconds(fWaitTime * 2f);

				// フラッグオンにして
				gameManagerObj.bFlowerbedCompFlg = true;
				gameManagerObj.bMoveOKFlg = false;

				gameManagerObj.GCtalkingframemanager.StartTalking(26); // 次やること説明。
				break;
		}

	}
	
	/// <summary>
	/// 穴Click
	///		①種置いた。
	/// </summary>
	public IEnumerator holeClick (){
		
		// While seeds are shown or input is locked, the click is ignored.
		if (goSeed1 || gameManagerObj.bMoveOKFlg == false) {	// 置いている間は、何もしない。
			yield break;
		}
		float fWaitTime = 0.8f;

		// 種を置く。N番目に置く。
		if (bSeedSetFlg && bWaterJyoroFlg && gameManagerObj.bItem5ChoiceFlg) {	// 水入り如雨露選んでたら
			// The watering branch is tested first; it needs seeds planted, a filled can and Item5
			// chosen.
			StartCoroutine("sprinkleWater");		// 水を撒く

		}else if (!bSeedSetFlg && gameManagerObj.bItem1ChoiceFlg) {	// 前や種置いておらず、種を選んでいたら
		gameManagerObj.bMoveOKFlg = false;

			// Seeds go along y 430 at x -212, -66, 78 and 227, 0.8 s apart. After two more waits
			// bSeedSetFlg is set 4.8 s after the start.
			goSeed1 = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View5/GroundSeed", this.gameManagerObj.goPanelZoom.transform , new Vector3(1,1,1),new Vector3(-212f,430f,0));
			yield return new WaitForSeconds(fWaitTime);

			AudioMng.instance.playSE("asPuniSE");
			goSeed2 = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View5/GroundSeed", this.gameManagerObj.goPanelZoom.transform , new Vector3(1,1,1),new Vector3(-66f,430f,0));
			yield return new WaitForSeconds(fWaitTime);

			AudioMng.instance.playSE("asPuniSE");
			goSeed3 = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View5/GroundSeed", this.gameManagerObj.goPanelZoom.transform , new Vector3(1,1,1),new Vector3(78f,430f,0));
			yield return new WaitForSeconds(fWaitTime);

			AudioMng.instance.playSE("asPuniSE");
			goSeed4 = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View5/GroundSeed", this.gameManagerObj.goPanelZoom.transform , new Vector3(1,1,1),new Vector3(227f,430f,0));
			yield return new WaitForSeconds(fWaitTime);

			AudioMng.instance.playSE("asPuniSE");

			yield return new WaitForSeconds(fWaitTime);
			yield return new WaitForSeconds(fWaitTime);

			// フラッグオンと移動中以外にして
			bSeedSetFlg = true;
			
		// 種置いた説明。
			gameManagerObj.GCtalkingframemanager.StartTalking(11);	

		}
	}

	/// <summary>
	/// 土いれFlg
	///		①穴の脇の土をヨッコラショした。
	/// </summary>
	public IEnumerator overlaySoil (){
		// Opening the Flowerbed zoom first clears and rebuilds the layers. bSoilFlg is still false
		// at that point, so the rebuild does not create a second soil sprite.
		zoomArr = new string[]{"1", "Flowerbed"};
		this.zoomStartClick(zoomArr);
	
		gameManagerObj.bMoveOKFlg = false;
		gameManagerObj.goSoil = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View5/Soil",this.gameManagerObj.goPanelZoom.transform);	
		gameManagerObj.goSoilOnView = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View5/SoilOnView",this.gameManagerObj.goUIPanel.transform);	
		// テクスチャを黒くしてあるので暗く見えるようにフェードインさせる。
		TweenAlpha.Begin(gameManagerObj.goSoil, 1f , 1f);
		AudioMng.instance.playSE("asClothSE");

		yield return new WaitForSeconds(1f);
		
		gameManagerObj.bMoveOKFlg = true;
		// The soil flag is set only after the 1 s fade and the unlock.
		bSoilFlg = true;
	}
	
	/// <summary>
	/// ポールClick
	///		
	/// </summary>
	private void poleClick (){
		gameManagerObj.GCtalkingframemanager.StartTalkingSolo(50 , "Common");
	}
		
	/// <summary>
	/// リターンからルルの家へ
	///		
	/// </summary>
	public void livingDoorClick() {
		gameManagerObj.baseLivingDoorClick();
	}

	/// <summary>
	/// 熊手Click
	/// </summary>
	public void kumadeClick() {
		zoomArr = new string[]{"1", "Item2"};
		this.zoomStartClick(zoomArr);
	}

	/// <summary>
	/// ぶるぶる白歯にClick
	/// </summary>
	public void buleBoxClick(string actType) {
		gameManagerObj.baseBuleBoxClick(actType);
	}
	
	/// <summary>
	/// リターンからお風呂へ
	///		
	/// </summary>
	public void bathDoorClick() {
		gameManagerObj.baseBathDoorClick();
	}

	/// <summary>
	/// 洗面台Click
	/// </summary>
	public void washStandClick() {

		// Placing the handle (item4) on the wash stand consumes its icon, removes its zoom copy,
		// shows the handle on the faucet and starts talk 58. This happens once, guarded by
		// bFaucetSetFlg.
		if (gameManagerObj.bItem4ChoiceFlg && !gameManagerObj.bFaucetSetFlg) {	// Item4を選んでいたら(引数で受け取るのは洗面台だった)
			gameManagerObj.costItemIcon(gameManagerObj.item4IconObj, gameManagerObj.item4IconGbm);
			AudioMng.instance.playSE("asItemGetSE");

			gameManagerObj.bItem4ChoiceFlg = false;
			Destroy(gameManagerObj.item4IconObj);		// ビューから消す
			gameManagerObj.item4IconObj = null;
			Destroy(gameManagerObj.goZmItem4);		// ズームビューから消す
			gameManagerObj.goZmItem4 = null;

			gameManagerObj.goZmWashStandHandle = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View7/ZmWashStandHandle",this.gameManagerObj.goPanelZoom.transform);	
			gameManagerObj.bFaucetSetFlg = true;
			// @ハンドル回してください
			gameManagerObj.GCtalkingframemanager.StartTalkingSolo(58 , "Common");	

		} else if (gameManagerObj.bItem5ChoiceFlg && gameManagerObj.bWaterFlg == true && bWaterJyoroFlg == false) {	// 水＋受けてカラじょうろだったら入ってこいつに交換する回すと手に入る
			// The flag is set before the zoom so that zoomStartClick picks the water image and
			// talk 25 for Item5.
			bWaterJyoroFlg = true;

			gameManagerObj.uisItem5Icon.spriteName = "Iconitem_ZyouroWater";		//  アイテムイメージ変更
			zoomArr = new string[]{"1", "Item5"};
			// ズームトーク
			this.zoomStartClick(zoomArr);

			AudioMng.instance.playSE("asItemGetSE");
		}else{
			// In every other case the shared wash-stand handling runs.
			gameManagerObj.baseWashStandClick();
		}
	}
	
	/// <summary>
	/// 壁紙Click
	/// </summary>
	public void wallPaintClick() {
		gameManagerObj.baseWallPaintClick();
	}

	/// <summary>
	/// 机の裏の植木Click
	/// </summary>
	public void planterClick() {
		gameManagerObj.basePlanterClick();
	}

	/// <summary>
	/// 他の植木Click
	/// </summary>
	public void otherPlanterClick() {
		gameManagerObj.baseOhterPlanterClick();
	}

	/// <summary>
	/// シェルフの中の如雨露Click
	/// </summary>
	public void jyoroClick() {
		zoomArr = new string[]{"1", "Item5"};
		this.zoomStartClick(zoomArr);
	}
		
	/// <summary>
	/// 鍵の手紙Click
	/// </summary>
	public void postClick (string actType){

		// The base post handling runs first, then the key is shown or removed.
		gameManagerObj.basePostClick(actType);

		// 鍵の要素
		if (actType == "Open" && !goKeyInPost && !gameManagerObj.item6GetFlg && gameManagerObj.bPostLockReleaseFlg) {	// 開いてたら鍵がでてきて(取ってなければ)
			goKeyInPost = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View8/KeyInPost",this.gameManagerObj.goPanelZoom.transform);	

		}else{
			Destroy(goKeyInPost);		// ビューから消す
			goKeyInPost = null;
		}
	}

	/// <summary>
	///  ルルの部屋の戸Click
	/// </summary>
	public IEnumerator roomDoorClick() {

		// 玄関の鍵を持っていたら…ゲームクリアーへ
		if (gameManagerObj.bItem6ChoiceFlg) {	// 玄関鍵を選んでいたら
			// With the entrance key chosen, the stage is cleared: a white overlay fades in and out
			// for 1 s each, then talk 36 starts.
			float fWaitTime = 1f;
			AudioMng.instance.playSE("asDoorKeyOpentSE");

			gameManagerObj.bStageClearFlg = true;
			gameManagerObj.goWhite = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/White" , gameManagerObj.goUIPanel.transform);
			UISprite uisWhite = (UISprite)gameManagerObj.goWhite.GetComponent("UISprite");
			// Depth 3000 draws the overlay above the other UI sprites.
			uisWhite.depth = 3000;		// ソートを最前列へ
			TweenAlpha.Begin(gameManagerObj.goWhite, fWaitTime , 1f);

			yield return new WaitForSeconds(fWaitTime);
			
			TweenAlpha.Begin(gameManagerObj.goWhite, fWaitTime , 0f);	// 徐々に見えなくする
			yield return new WaitForSeconds(fWaitTime);
			
			gameManagerObj.GCtalkingframemanager.StartTalking(36);	// ゲームクリアトーク


		}else{
			gameManagerObj.baseRoomDoorClick();
		}


	}

	/// <summary>
	/// 洗濯機共通Click
	/// </summary>
	public void washerClick(string actType){
		
		gameManagerObj.baseWasherClick(actType);
	}

	/// <summary>
	/// 洗浄機ハンドルClick
	/// </summary>
	public void washerHandleClick(int iHandleNo){


	}

	/// <summary>
	/// bg９の地面Click
	/// </summary>
	public void groundBg9Click(){

		// Digging with the shovel adds the hole on both panels and, unless the handle is held, the
		// handle on both.
		if (gameManagerObj.bItem3ChoiceFlg && !gameManagerObj.bHoleBg9Flg) {	// シャベルを選んでいて、穴を掘ってなれば
			AudioMng.instance.playSE("asClothSE");
		
			gameManagerObj.bHoleBg9Flg = true;			// 土を掘った
		
			gameManagerObj.goZmGroundHoleBg9 = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View9/ZmGroundHoleBg9", this.gameManagerObj.goPanelZoom.transform);

			gameManagerObj.goGroundHoleBg9 = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View9/GroundHoleBg9", this.gameManagerObj.goUIPanel.transform);
			// テクスチャを黒くしてあるので暗く見えるようにフェードインさせる。
			
			TweenAlpha.Begin(gameManagerObj.goZmGroundHoleBg9, 1f , 1f);

			if (!gameManagerObj.item4GetFlg){
				goHandleInHoleBg9 = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View9/HandleInHoleBg9",this.gameManagerObj.goPanelZoom.transform);
				TweenAlpha.Begin(goHandleInHoleBg9, 1f , 1f);
				goHandleInHoleBg9OnView = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/View9/HandleBg9",this.gameManagerObj.goUIPanel.transform);
			}
			
		}else if (!gameManagerObj.bHoleBg9Flg){	
			gameManagerObj.baseGroundBg9Click();

		}
	}
	
	/// <summary>
	/// 全オブジェの破棄(ゲーム失敗時リトライOKなら)
	/// </summary>
	public void allObjDestroy (){
		
		//-------------------------------------
		// ViewNo4
		//-------------------------------------
		if (gameManagerObj.goSoilOnView) {
			// Destroys the flowerbed objects on both panels. Each field is checked and cleared
			// separately; the progress flags of this class are left as they are.
			Destroy(gameManagerObj.goSoilOnView);							// 土を表示する枠
			gameManagerObj.goSoilOnView = null;
		}
		if (goSeed1) {
			Destroy(goSeed1);																	// 種
			goSeed1 = null;
		}
		if (goSeed2) {
			Destroy(goSeed2);																		// 種
			goSeed2 = null;
		}
		if (goSeed3) {
			Destroy(goSeed3);																			// 種
			goSeed3 = null;
		}
		if (goSeed4) {
			Destroy(goSeed4);												// 種
			goSeed4 = null;
		}
		if (gameManagerObj.goSoil) {
			Destroy(gameManagerObj.goSoil);							// 土
			gameManagerObj.goSoil = null;
		}
		if (gameManagerObj.goSoilOnView) {
			Destroy(gameManagerObj.goSoilOnView);							// 土を表示する枠
			gameManagerObj.goSoilOnView = null;
		}
		if (goBud) {
			Destroy(goBud);																				// つぼみ
			goBud = null;
		}
		if (gameManagerObj.goSoil) {
			Destroy(gameManagerObj.goSoil);											// 土
			gameManagerObj.goSoil = null;
		}
		if (gameManagerObj.goFloweOnView) {
			Destroy(gameManagerObj.goFloweOnView);							// 花を表示する枠
			gameManagerObj.goFloweOnView = null;
		}
		if (gameManagerObj.goHoleOnView) {
			Destroy(gameManagerObj.goHoleOnView);							// 穴を表示する枠
			gameManagerObj.goHoleOnView = null;
		}
		if (gameManagerObj.goGroundOnView) {
			Destroy(gameManagerObj.goGroundOnView);						// 土を耕す表示する枠
			gameManagerObj.goGroundOnView = null;
		}
	}
}
