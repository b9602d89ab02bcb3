/*
 * Runs the stage-clear scene, which also presents the bad, normal and true endings. Start spawns
 * sparkles, a shine, two characters that follow named iTween paths, and a message under goUIPanel.
 * It then branches on the GameinfoScript ending flags: a bad end turns the next button into a
 * retry, a normal or true end hides the message and next button and rearranges the share and
 * gallery buttons, and a plain clear shows an interstitial ad. Gallery cards unlock only once,
 * tracked by PlayerPrefs keys. Update drives an eye-blink timer, and the leave methods tear down
 * the spawned objects before loading another scene.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ClearSceneController : MonoBehaviour
{
	public GameObject goUIPanel;
	public GameObject bgObj; 
	public GameObject messageObj; 
	private GameObject goLoadPrefab;
	private UISprite bgSprite;
	private UISprite messageSprite;
	private int recentClearStage;
	

	private GameObject goShine;
	private GameObject goLULU;
	private GameObject goLOLO;
	private GameObject goMessage;
	
	/// <summary>
	/// This field is public so it can be set in the inspector for fadeOut; nextStageMove replaces
	/// it with a freshly created white overlay.
	/// </summary>
	public GameObject goReloadBg;
	private UIWidget UIWReloadBg;

	public GameObject nexStageObj = null;
	private UISprite nexStageSprite;
	protected UIButtonMessage uibmNexStage;
	private GameObject goOpening; 

	private GameObject goGalleryGetClear; 
	private GameObject goGalleryGetClearImg; 
	private UISprite uisGalleryGetClearImg; 

	private GameObject goGalleryGetMessage; 
	private UISprite uisGalleryGetMessage;

	private GameObject goTrueEndIllust;
	private GameObject goEndTitle;
	private UISprite uisEndTitle;
	
	private GameObject goGalleryGetClearButton; 
	private GameButtonManager gbmGalleryGetClearButton;

	private GameObject goNics;
	private GameObject goNicsEye;
	private UISpriteAnimation uisaNicsEye;
	private GameButtonManager gbmNics;
	private GameObject goNicsHandRight;
	private GameObject goNicsHandLeft;

	private GameObject goPrticle;
	private float bgAlphavalue = 1.0f;
	private float waitTime = 0.5f;
	
	/// <summary>
	/// fBlinkTime counts the seconds the blink animation has been running. Once it passes
	/// fClearBlinkTime (0.6 seconds), Update starts WaitForIt to pause the animation.
	/// </summary>
	protected float fBlinkTime;
	protected float fClearBlinkTime = 0.6f;

	/// <summary>
	/// Alpha drops by 0.1 per frame, not per second. Starting from 1.0 the overlay needs about ten
	/// frames to go below zero, and then it is deactivated.
	/// </summary>
	private IEnumerator fadeOut(){
		//白フェードアウト
		UIWReloadBg = (UIWidget)goReloadBg.GetComponent ("UIWidget");
		UIWReloadBg.color = new Color (1, 1, 1, 1);
		double waited = 0;
		while (0 <= bgAlphavalue) {
			waited += Time.deltaTime;
			bgAlphavalue -= 0.1f;
			UIWReloadBg.color = new Color (1, 1, 1, bgAlphavalue);
			yield return 0;
		}
		goReloadBg.SetActive (false);

	}
	private void Start ()
	{
		//エフェクトロード
		goLoadPrefab = (GameObject )Resources.Load("Prefabs/GameSecne/Prticle_kiraraClear", typeof(GameObject));
		goPrticle = (GameObject)Instantiate(goLoadPrefab, transform.position, transform.rotation);
		ajustInstantiateObj(goPrticle,goUIPanel,new Vector3(0,0,0));

		goShine = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/ClearSecne/Shine", goUIPanel.transform);
		// Lulu starts at x -480 and Lolo at x 480, both at 0.77 scale, and each follows its named
		// path linearly over 1.5 seconds.
		goLULU = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/ClearSecne/Lulu", goUIPanel.transform,new Vector3(0.77f, 0.77f, 0.77f), new Vector3(-480,0, 0));
		iTween.MoveTo(goLULU, iTween.Hash( "path", iTweenPath.GetPath("LULUPATH"), "time", 1.5f , "easetype",iTween.EaseType.linear) );
		goLOLO = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/ClearSecne/Lolo", goUIPanel.transform,new Vector3(0.77f, 0.77f, 0.77f), new Vector3(480, 0, 0));
		iTween.MoveTo(goLOLO, iTween.Hash( "path", iTweenPath.GetPath("LOLOPATH"), "time", 1.5f , "easetype",iTween.EaseType.linear) );
		goMessage = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/ClearSecne/Message", goUIPanel.transform, new Vector3(1, 1, 1), new Vector3(0, 450, 0));
		// This runs after both GetPath calls have handed their node arrays to the tweens. Moving
		// it above them would leave GetPath nothing to find.
		iTweenPath.paths.Clear();

		// The bad end is tested first, so it wins if several flags are set; after it, normal end 1
		// is preferred over the true end.
		if(GameinfoScript.bBadEndFlg){
			//ステージクリア音再生
			AudioMng.instance.playBGM ("asBadEndSE");

			//ギャラリーにカード手に入れたよ演出
			if( PlayerPrefs.GetInt("iGalleryNo11",0) != 1)
			{
				goLoadPrefab = (GameObject )Resources.Load("Prefabs/GalleryScene/GalleryGet", typeof(GameObject));
				goGalleryGetClear = (GameObject)Instantiate(goLoadPrefab, transform.position, transform.rotation);
				ajustInstantiateObj(goGalleryGetClear,goUIPanel,new Vector3(0,0,0));
				PlayerPrefs.SetInt("iGalleryNo11",1);
				goGalleryGetClearButton = goGalleryGetClear.transform.FindChild("Button").gameObject;
				gbmGalleryGetClearButton = (GameButtonManager)goGalleryGetClearButton.GetComponent("GameButtonManager");
				gbmGalleryGetClearButton.selfFlg = false;
				AudioMng.instance.playSE ("asItemGetSE");
			}



			
			messageObj.SetActive ( false );

			//NextButtonボタンを(もう一度挑戦する)に変更する
			nexStageSprite = (UISprite)nexStageObj.GetComponent("UISprite");
			nexStageSprite.spriteName = "Button_ReTry";
			uibmNexStage = (UIButtonMessage)nexStageObj.GetComponent("UIButtonMessage");
			uibmNexStage.functionName = "nextStageMove";
		}
		else if(GameinfoScript.bNomalEnd1Flg || GameinfoScript.bTrueEndFlg){
			if(GameinfoScript.bNomalEnd1Flg){
				AudioMng.instance.playBGM ("asNormalEndSE");

				//ギャラリーにカード手に入れたよ演出
				if( PlayerPrefs.GetInt("iGalleryNo12",0) != 1)
				{
					goLoadPrefab = (GameObject )Resources.Load("Prefabs/GalleryScene/GalleryGet", typeof(GameObject));
					goGalleryGetClear = (GameObject)Instantiate(goLoadPrefab, transform.position, transform.rotation);
					ajustInstantiateObj(goGalleryGetClear,goUIPanel,new Vector3(0,0,0));
					PlayerPrefs.SetInt("iGalleryNo12",1);
					goGalleryGetClearImg = goGalleryGetClear.transform.FindChild("Img").gameObject;
					uisGalleryGetClearImg = (UISprite)goGalleryGetClearImg.GetComponent("UISprite");
					uisGalleryGetClearImg.spriteName = "CardGallery_12";
					goGalleryGetMessage = goGalleryGetClear.transform.FindChild("Message").gameObject;
					uisGalleryGetMessage = (UISprite)goGalleryGetMessage.GetComponent("UISprite");
					uisGalleryGetMessage.spriteName = "GalleryGetText_12";
					goGalleryGetClearButton = goGalleryGetClear.transform.FindChild("Button").gameObject;
					gbmGalleryGetClearButton = (GameButtonManager)goGalleryGetClearButton.GetComponent("GameButtonManager");
					gbmGalleryGetClearButton.selfFlg = false;
					AudioMng.instance.playSE ("asItemGetSE");
				}
				
			}
			else if(GameinfoScript.bTrueEndFlg){
				AudioMng.instance.playBGM ("Orugoru");
			}
			


			messageObj.SetActive ( false );
			// Both endings hide the next button. They then move Nics to (-208, -10), the Line and
			// Twitter buttons down to y -315, and the gallery button to near the centre.
			nexStageObj.SetActive(false);	//ボタン類全部表示しないように。
			goNics = goUIPanel.transform.FindChild("Nics").gameObject;
			goNics.transform.localPosition = new Vector3(-208,-10,0);
			GameObject goButtons = goUIPanel.transform.FindChild("Buttons").gameObject;
			GameObject goButtonLine = goButtons.transform.FindChild("Line").gameObject;
			goButtonLine.transform.localPosition = new Vector3(223,-315,0);
			GameObject goButtonTwitter = goButtons.transform.FindChild("Twitter").gameObject;
			goButtonTwitter.transform.localPosition = new Vector3(145,-315,0);
			GameObject goButtonGallery = goButtons.transform.FindChild("Galley").gameObject;
			goButtonGallery.transform.localPosition = new Vector3(0,-2,0);
			// The gallery button's TweenPosition is disabled before iTween bobs it 10 units each
			// way over 1 second, so only one tween drives its position.
			TweenPosition objTP = (TweenPosition)goButtonGallery.GetComponent("TweenPosition");
			objTP.enabled = false;
			iTween.MoveTo(goButtonGallery, iTween.Hash("y", goButtonGallery.transform.localPosition.y-10, "easeType", "linear", "looptype", iTween.LoopType.pingPong, "isLocal", true, "time", 1.0f));

		}
		else{
			//通常のステージクリア処理
			
			//interBS広告を表示する
			AdsManager.Instance.StartCoroutine("IntersAdsShowt");
			
			//ステージクリア音再生
			AudioMng.instance.playSE ("asStageClearSE");
		}
		


		//最近クリアした、ステージ番号を取得する
		recentClearStage = GameinfoScript.getRecentClearStage();
		// The flags are cleared only after branching on them, so this order must stay after the if
		// chain.
		GameinfoScript.bBadEndFlg = false;
		GameinfoScript.bNomalEnd1Flg = false;
		GameinfoScript.bNomalEnd2Flg = false;
		GameinfoScript.bTrueEndFlg = false;
	}
	
	private void Update ()
	{
		// The check on goNicsEye uses Unity's object bool, so nothing happens while it is null or
		// destroyed. While WaitForIt has the animation disabled, the timer stops counting.
		if (goNicsEye && uisaNicsEye.enabled)
		{
			fBlinkTime += Time.deltaTime;
			if (fClearBlinkTime < fBlinkTime)
			{
				// WaitForIt zeroes fBlinkTime and disables the animation straight away, so only
				// one coroutine starts per blink cycle.
				StartCoroutine("WaitForIt", uisaNicsEye);
			}
		}
	}


	/// <summary>
	/// まばたきアニメーションを止めて、ランダムな時間の後に再開する
	/// </summary>
	IEnumerator WaitForIt(UISpriteAnimation uisaTarget)
	{
		// The target is checked again after the wait because the animation may have been destroyed
		// in the meantime.
		if (!uisaTarget){ yield break; }
		fBlinkTime = 0;
		uisaTarget.enabled = false;
		// Reset returns the animation to its first frame before the 6 to 10 second pause;
		// Random.Range with floats can return both ends of the range.
		uisaTarget.Reset();
		yield return new WaitForSeconds(Random.Range(6f, 10f));
		if (!uisaTarget) { yield break; }
		uisaTarget.enabled = true;
	}

	private void delOpeningObj()
	{
		Destroy(goOpening);
		goOpening = null;
		Resources.UnloadUnusedAssets();

		// The NomalEnd1Show key makes the popup appear only the first time normal end 1 is
		// reached.
		int iVal = PlayerPrefs.GetInt("NomalEnd1Show",0);
		if(GameinfoScript.bNomalEnd1Flg && iVal == 0)
		{
			AudioMng.instance.playSE ("asItemGetSE");
			PlayerPrefs.SetInt("NomalEnd1Show",1);
			GameinfoScript.bNomalEnd1Flg = false;
			goLoadPrefab = (GameObject )Resources.Load("Prefabs/GalleryScene/GalleryGet", typeof(GameObject));
			goGalleryGetClear = (GameObject)Instantiate(goLoadPrefab, transform.position, transform.rotation);
			ajustInstantiateObj(goGalleryGetClear,goUIPanel,new Vector3(0,0,0));

		}

		GameinfoScript.bBadEndFlg = false;
		GameinfoScript.bNomalEnd1Flg = false;
		GameinfoScript.bNomalEnd2Flg = false;
		GameinfoScript.bTrueEndFlg = false;
	}


	private void delGalleryGetObj()
	{
		// Closes the unlock popup and plays the clear sound that the popup deferred.
		Destroy(goGalleryGetClear);
		goGalleryGetClear = null;
		Resources.UnloadUnusedAssets();
		AudioMng.instance.playSE( "asStageClearSE" );
	}


	
	public void ajustInstantiateObj( GameObject ajustObj,GameObject parentObj,Vector3 pos){
		ajustObj.transform.parent = parentObj.transform;
		ajustObj.transform.localScale = new Vector3(1,1,1);
		ajustObj.transform.localPosition = pos;
	}
	
	/// <summary>
	/// Unlike the coroutines, this loads TopScene at once, with no delay and no fade.
	/// </summary>
	public void homeMove()
	{
		AudioMng.instance.playSE ("asButtonSE");
		Destroy(goShine);
		goShine = null;
		Destroy(goLULU);
		goLULU = null;
		Destroy(goLOLO);
		goLOLO = null;
		Destroy(goMessage);
		goMessage = null;
		Destroy(goPrticle);
		goPrticle = null;
		Resources.UnloadUnusedAssets();
		Application.LoadLevel ("TopScene");
	}
	
	public IEnumerator roomSelectMove()
	{
		Destroy(goShine);
		goShine = null;
		Destroy(goLULU);
		goLULU = null;
		Destroy(goLOLO);
		goLOLO = null;
		Destroy(goMessage);
		goMessage = null;
		Destroy(goPrticle);
		goPrticle = null;
		Resources.UnloadUnusedAssets();
		AudioMng.instance.playSE ("asButtonSE");
		// The half-second wait lets the button sound start before the scene is replaced.
		yield return new WaitForSeconds (0.5f);
		Application.LoadLevel("RoomSelectScene");
	}
	
	public IEnumerator gallerySceneMove()
	{
		Destroy(goShine);
		goShine = null;
		Destroy(goLULU);
		goLULU = null;
		Destroy(goLOLO);
		goLOLO = null;
		Destroy(goMessage);
		goMessage = null;
		Destroy(goPrticle);
		goPrticle = null;
		Resources.UnloadUnusedAssets();
		yield return new WaitForSeconds (0.5f);
		Application.LoadLevel("GalleryScene");
	}

	public IEnumerator nextStageMove()
	{
		AudioMng.instance.playSE ("asButtonSE");

		float fWaitTime = 1.0f;
		goReloadBg = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/White", goUIPanel.transform);
		UISprite uisReloadBg = (UISprite) (goReloadBg.GetComponent("UISprite") );
		// A depth of 10000 draws the white overlay above the other widgets on the panel while it
		// fades in over 1 second.
		uisReloadBg.depth = 10000;
		TweenAlpha.Begin(goReloadBg,fWaitTime,1.0f);
		yield return new WaitForSeconds (fWaitTime);
		// The scene objects are destroyed only after the screen is fully white, so the player does
		// not see them disappear.
		Destroy(goLULU);
		goLULU = null;
		Destroy(goLOLO);
		goLOLO = null;
		Destroy(goMessage);
		goMessage = null;
		Destroy(goShine);
		goShine = null;
		Destroy(goPrticle);
		goPrticle = null;

		int nextStage = GameinfoScript.challengeStageNum;

		Application.LoadLevel("StageStart");
		yield return new WaitForSeconds (0.5f);
		Destroy(goReloadBg);
		goReloadBg = null;
		//不要アセット削除
		Resources.UnloadUnusedAssets();

	}
}
