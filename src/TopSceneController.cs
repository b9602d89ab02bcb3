/*
 * Runs the title screen: Start finds the UI panel, turns on ads and spawns the two character
 * prefabs and the title. roomSelectMove waits half a second, loads the room select scene and
 * destroys those objects. The help and about panels share the resHelpPanel field, so each open
 * path first closes whatever panel is there, and itapCnt tracks how far the help pages have
 * advanced.
 */
using UnityEngine;
using System.Collections;
using MyLibrary;

public class TopSceneController : MonoBehaviour {

    protected GameObject masterObj;
    //UIPanel
    protected GameObject goUIPanel;
    protected GameManager gameManagerObj;
	protected GameObject goLULU;
	protected GameObject goLOLO;
	protected GameObject goTitle;

	private GameObject HelpPanel;	
	private GameObject resHelpPanel;	

    private GameObject UIPanel;
	private GameObject HelpButton;

    private GameButtonManager HelpPanelGbm;

    //カウント
    private int itapCnt = 0;

	// Use this for initialization
	void Start () {
        


        goUIPanel = UnityEngine.GameObject.Find("Panel");
        masterObj = UnityEngine.GameObject.Find("ManagerObj");

        GameinfoScript.challengeStageNum = 1000;

        AdsManager.Instance.ImobileIconVIewSetting(true);
        AdsManager.Instance.StartCoroutine("IntersAdsShowt");

		goLULU = MyMethod._ObjectInstanceStartRetrun("Prefabs/TopSecne/Lulu", goUIPanel.transform,
				new Vector3(1, 1, 1), new Vector3(-130, -65, 0));
		
		goLOLO = MyMethod._ObjectInstanceStartRetrun("Prefabs/TopSecne/Lolo", goUIPanel.transform,
				new Vector3(1, 1, 1), new Vector3(138, -53, 0));
		
		// The title is spawned at zero scale, so it stays invisible unless something scales it up.
		goTitle = MyMethod._ObjectInstanceStartRetrun("Prefabs/TopSecne/Title", goUIPanel.transform,
				new Vector3(0, 0, 0), new Vector3(0, 161, 0));
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    public IEnumerator roomSelectMove(){
        yield return new WaitForSeconds(0.5f);

        Application.LoadLevel("RoomSelectScene");

        Destroy(goLULU);
        goLULU = null;
        Destroy(goLOLO);
        goLOLO = null;
        Destroy(goTitle);
        goTitle = null;

        //リソース削除
        Resources.UnloadUnusedAssets();
    }

	public void showHelp(int type){
        //２つのみで初めの２つは大画像の為一つの小判に合わせて小画像にする

        Vector3 setIamgeSize;
        // type 1 keeps full size; any other type shrinks the panel to 0.78.
        if (type == 1){
            setIamgeSize = new Vector3(1, 1, 1);
        }else{
            setIamgeSize = new Vector3(0.78f, 0.78f, 0.78f);
        }

        // Each call is one tap: tap 1 closes any about panel and opens the help panel, taps 2 and
        // 3 switch its sprite to Top_Help2 and Top_Help3, and tap 4 sets Top_Help4 and then closes
        // the panel at once, resetting the count.
        itapCnt++;

        if (itapCnt == 1){
            closeAbout();
            resHelpPanel = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/HelpPanelTop", goUIPanel.transform,
                setIamgeSize, new Vector3(0, 0, 0));

            // 閉じるボタン設定の取得
            HelpButton = resHelpPanel.transform.FindChild("Button").gameObject;
            HelpPanelGbm = (GameButtonManager)HelpButton.GetComponent("GameButtonManager");
            HelpPanelGbm.selfFlg = false;

        }else if(itapCnt >= 2){
            UISprite tmpSprite = (UISprite) resHelpPanel.GetComponent("UISprite");
            tmpSprite.spriteName = "Top_Help" + itapCnt.ToString();

            if(itapCnt==4){
                closeHelp();
            }
        }
		
	}
    //=====最後に呼ぶ＝＝＝＝＝＝＝＝＝＝＝
    public void closeHelp(){
		// Resetting the count lets the next showHelp start again from the first page.
		itapCnt = 0;
		Destroy(resHelpPanel);

        resHelpPanel = null;

        //リソース削除
        Resources.UnloadUnusedAssets();
    }
	//=======================

	//アバウトpanel
	public void showAbout(){
		// closeHelp runs first so a help panel held in resHelpPanel is destroyed and the tap count
		// reset before the about panel replaces it.
		closeHelp();

		//About
		resHelpPanel = MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/AboutPanel", goUIPanel.transform,
			new Vector3(0.85f, 0.85f, 0.85f), new Vector3(0, 20, 0));
	}

	//=====最後に呼ぶ＝＝＝＝＝＝＝＝＝＝＝
	public void closeAbout(){
		// Leaves itapCnt as it is, unlike closeHelp.
		Destroy(resHelpPanel);
		resHelpPanel = null;

		//リソース削除
		Resources.UnloadUnusedAssets();
	}
	//=======================
}
