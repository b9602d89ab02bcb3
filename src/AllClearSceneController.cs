/*
 * Runs the final all-clear scene. Start puts a sparkle effect, an end message and an end title
 * under goUIPanel, starts the BGM and the interstitial ad coroutine, and reads the most recently
 * cleared stage. It then resets the four ending flags on GameinfoScript. Four coroutines leave the
 * scene. All of them destroy the spawned objects, null their fields, unload unused assets and then
 * call Application.LoadLevel. homeMove first fades a white overlay in and out over two seconds;
 * the other three wait 0.5 seconds.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AllClearSceneController : MonoBehaviour
{
	public GameObject goUIPanel;
	public GameObject bgObj; 
	private GameObject goLoadPrefab;
	private UISprite bgSprite;
	private UISprite messageSprite;
	private int recentClearStage;
	
	private GameObject goEndTitle;
	private GameObject goShine;
	private GameObject goMessage;

	private GameObject goReloadBg;
	private UIWidget UIWReloadBg;
	
	private GameObject masterObj;
	private GameManager gameManagerObj;

	private GameObject goPrticle;
	private float bgAlphavalue = 1.0f;
	private float waitTime = 0.5f;

	protected float fBlinkTime;
	protected float fClearBlinkTime = 0.6f;

	private void Start ()
	{

		//参照する、まずはパパ
		masterObj = this.gameObject.transform.root.gameObject;
		//参照する、GameManager
		gameManagerObj = this.gameObject.GetComponent<GameManager>();
		
		//エフェクトロード
		goLoadPrefab = (GameObject )Resources.Load("Prefabs/GameSecne/Prticle_kiraraClear", typeof(GameObject));
		// The effect is created at this object's transform and then reparented to the panel.
		// ajustInstantiateObj then resets its scale to 1 and its position to the panel origin.
		goPrticle = (GameObject)Instantiate(goLoadPrefab, transform.position, transform.rotation);
		ajustInstantiateObj(goPrticle,goUIPanel,new Vector3(0,0,0));
		
		// The message sits at the panel origin and the title 300 units above it, both at scale 1.
		goMessage = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/AllClearSecne/EndMessage", goUIPanel.transform, new Vector3(1, 1, 1), new Vector3(0, 0, 0));
		goEndTitle = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/AllClearSecne/EndTitle", goUIPanel.transform, new Vector3(1, 1, 1), new Vector3(0, 300, 0));
		
		//ステージクリア音再生
		AudioMng.instance.playBGM("Orugoru");

		//interBS広告を表示する
		AdsManager.Instance.StartCoroutine("IntersAdsShowt");
		
		//最近クリアした、ステージ番号を取得する
		recentClearStage = GameinfoScript.getRecentClearStage();
		// ClearSceneController.Start branches on these flags, so clearing them here stops an old
		// ending from carrying over into a later clear.
		GameinfoScript.bBadEndFlg = false;
		GameinfoScript.bNomalEnd1Flg = false;
		GameinfoScript.bNomalEnd2Flg = false;
		GameinfoScript.bTrueEndFlg = false;
	}
	
	private void Update ()
	{
		
	}
	
	
	/// <summary>
	/// The parent is assigned first because setting transform.parent keeps the world transform.
	/// Scale and position are then overwritten so they are relative to parentObj.
	/// </summary>
	public void ajustInstantiateObj( GameObject ajustObj,GameObject parentObj,Vector3 pos){
		ajustObj.transform.parent = parentObj.transform;
		ajustObj.transform.localScale = new Vector3(1,1,1);
		ajustObj.transform.localPosition = pos;
	}
	
	//ホームに戻る
	public IEnumerator homeMove()
	{
		AudioMng.instance.playSE ("asButtonSE");
		float fWaitTime = 1.0f;
		goReloadBg = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/White", goUIPanel.transform);
		// The overlay fades to full alpha over 1 second and back to zero over another second, so
		// the scene changes about 2 seconds after the tap.
		TweenAlpha.Begin(goReloadBg,fWaitTime,1.0f);
		yield return new WaitForSeconds (fWaitTime);
		TweenAlpha.Begin(goReloadBg,fWaitTime,0.0f);
		yield return new WaitForSeconds (fWaitTime);
		
		
		Destroy(goShine);
		goShine = null;
		Destroy(goEndTitle);
		goEndTitle = null;
		Destroy(goMessage);
		goMessage = null;
		Destroy(goPrticle);
		goPrticle = null;
		//不要アセット削除
		Resources.UnloadUnusedAssets();
		
		// Application.LoadLevel takes effect at the end of the frame, so the overlay cleanup below
		// it still runs.
		Application.LoadLevel("TopScene");
		Destroy(goReloadBg);
		goReloadBg = null;
	}

	/// <summary>
	/// Teardown happens before the button sound and the 0.5 second wait, so the scene objects
	/// vanish while the sound plays.
	/// </summary>
	public IEnumerator roomSelectMove()
	{
		Destroy(goShine);
		goShine = null;
		Destroy(goEndTitle);
		goEndTitle = null;
		Destroy(goMessage);
		goMessage = null;
		Destroy(goPrticle);
		goPrticle = null;
		//不要アセット削除
		Resources.UnloadUnusedAssets();
		AudioMng.instance.playSE ("asButtonSE");
		yield return new WaitForSeconds (0.5f);
		Application.LoadLevel("RoomSelectScene");
	}

	/// <summary>
	/// Same teardown as roomSelectMove but with no button sound.
	/// </summary>
	public IEnumerator gallerySceneMove()
	{
		Destroy(goShine);
		goShine = null;
		Destroy(goEndTitle);
		goEndTitle = null;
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
		Destroy(goShine);
		goShine = null;
		Destroy(goEndTitle);
		goEndTitle = null;
		Destroy(goMessage);
		goMessage = null;
		Destroy(goPrticle);
		goPrticle = null;
		Resources.UnloadUnusedAssets();
		
		yield return new WaitForSeconds (0.5f);
		int nextStage = GameinfoScript.challengeStageNum;
		Application.LoadLevel("StageStart");
	}
}
