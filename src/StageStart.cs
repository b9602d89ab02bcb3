/*
 * Builds the stage start screen: Start plays a sound effect, raises challengeStageNum to at least
 * 1, then calls stageStart. stageStart instantiates the start prefab under the object named
 * "Panel" and enables the character's sprite animation 1.5 seconds later. The gameSceneMove
 * coroutines wait 0.7 seconds, then load a "Room" scene numbered by stage and capped at 10. Start
 * must find goUIPanel before stageStart, which parents the prefab to it.
 */
using UnityEngine;
using System.Collections;

public class StageStart : MonoBehaviour  {
	//mainのオブジェクト
	protected GameObject goStageStart = null;

	protected GameObject goStageStartTitle = null;
	protected GameObject goChara = null;
	protected UISpriteAnimation uisaChara = null;
	protected UISprite uisStageStart = null;
	
	protected GameObject goStageStartLoad = null;
	protected int opFlg;
		
	protected GameObject goOpLoad = null;
	protected GameObject goOp = null;

	protected GameObject goUIPanel = null;
	
	//スクリーンの幅
	private int Width;
	//スクリーン高さ
	private int Height;
	//rect
	Rect rect1;
	
	//
	// スクリーンのサイズを取得
	//
	void Awake()
	{
		Width = Screen.width / 2;
		Height = Screen.height;
		rect1 = new Rect( 0,Height,1,1);
	}
	
	
	
	void OnGUI(){
		GUI.TextField(rect1,string.Empty);
	}
	
	// Use this for initialization
	void Start() { 
		goUIPanel = GameObject.Find("Panel");
		AudioMng.instance.playSE("asStageStartSE");
		// Zero and negative stage numbers become 1 before the start screen is built.
		if(GameinfoScript.challengeStageNum < 1) {
			GameinfoScript.challengeStageNum = 1;	
		}
		stageStart();
		//ゲームスタートの演出
		
		
	}
	
	
	
	
	
	
	void Update() { 
	}

	
	void startStage1 () {
		Object.Destroy(goOp);
		goOp = null;
		goOpLoad = null;
		Resources.UnloadUnusedAssets();

		PlayerPrefs.SetInt("opFlg", 1);
		
		stageStart();
	}
	
	/// <summary>
	// ステージの開始演出
	// </summary>
	//開始画面生成&アニメーション
	public void stageStart()
	{
		AudioMng.instance.playBGM("asStageStartSE");
		
		goStageStartLoad = Resources.Load("Prefabs/StageStart", typeof(GameObject)) as GameObject;
		goStageStart = Instantiate(goStageStartLoad, transform.position, transform.rotation) as GameObject;
		ajustInstantiateObj(goStageStart,goUIPanel,new Vector3(0f,0f,0f));
		
		goChara = goStageStart.transform.FindChild("Chara").gameObject;
		uisaChara = goChara.GetComponent("UISpriteAnimation") as UISpriteAnimation;
		// Invoke calls startAnimation after 1.5 seconds, which enables the character's sprite
		// animation.
		Invoke("startAnimation",1.5f);
		
		// Stage 1 keeps the prefab's own title sprite; other stages use a numbered sprite, e.g.
		// stage 4 shows "StageStart_Title4".
		if(GameinfoScript.challengeStageNum != 1) {
			goStageStartTitle = goStageStart.transform.FindChild("Title").gameObject;
			uisStageStart = goStageStartTitle.GetComponent("UISprite") as UISprite;
			uisStageStart.spriteName = "StageStart_Title" + GameinfoScript.challengeStageNum.ToString();
		}
	}
	
	public void startAnimation() {
		uisaChara.enabled = true;
	}
	
	protected void ajustInstantiateObj(GameObject ajustObj, GameObject parentObj, Vector3 pos)
	{
		ajustObj.transform.parent = parentObj.transform;
		ajustObj.transform.localScale = new Vector3(1f,1f,1f);
		ajustObj.transform.localPosition = pos;
	}


	/// <summary>
	// ゲームシーンに判定せずに移行
	// </summary>
	public IEnumerator gameSceneMove()
	{
		yield return new WaitForSeconds(0.7f);

		if(GameinfoScript.challengeStageNum > 10) {
			GameinfoScript.challengeStageNum = 10;
		}

		// The "000" format pads to three digits, so stage 7 loads "Room007".
		Application.LoadLevel("Room" + GameinfoScript.challengeStageNum.ToString("000"));
		
	}
	
	public IEnumerator gameSceneMove(int stageNum)
	{
		yield return new WaitForSeconds(0.7f);
		
		if(stageNum > 10) {
			stageNum = 10;
		}

		// Only stages up to one past the cleared stage load; with 3 cleared, stage 4 loads
		// "Room004" but 5 goes to TopScene and leaves challengeStageNum unchanged.
		if(stageNum <= GameinfoScript.getClearStage() + 1) {
		GameinfoScript.challengeStageNum = stageNum;
		Application.LoadLevel("Room" + stageNum.ToString("000"));
		
		}else{
		Application.LoadLevel("TopScene");
		}
	}

}
