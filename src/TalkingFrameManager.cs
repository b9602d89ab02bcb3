/*
 * Runs the in-game conversation and hint windows. Dialogue rows are read once from CSV text assets
 * into string grids in Awake, and each talk call builds the serif window, the shared footer button
 * on the GameManager, and character, face, eye and hand sprites from that row's columns. The
 * footer button is pointed at FrameTap or FrameTapSolo, which advance one row per tap until column
 * 7 reads "End". EndTalking then tears every object down and fires the stage component's event for
 * the last row index. The talk flag, the GameManager's movement flag and the three row cursors are
 * the state these calls share; Update only drives eye blinking.
 */
using UnityEngine;
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;

/// <summary>
/// One conversation at a time is tracked: person slots 1 and 2, one serif window and one text label
/// are reused and replaced in place.
/// </summary>
public class TalkingFrameManager : MonoBehaviour
{
	//クラス変数宣言
	protected GameManager       gameManagerObj;
	/// <summary>
	/// Start fills only the stage field matching GameinfoScript.challengeStageNum (1 to 7); the
	/// others stay null, and EndTalking dereferences only the one for the current stage.
	/// </summary>
	protected Stage1            Stg1Obj;
	protected Stage2            Stg2Obj;
	protected Stage3            Stg3Obj;
	protected Stage4            Stg4Obj;
	protected Stage5            Stg5Obj;
	protected Stage6            Stg6Obj;
	protected Stage7            Stg7Obj;
    
    private GameObject masterObj = null;

    /// <summary>
    /// Serializable so each public instance below is edited in the Inspector; it loads a prefab
    /// from ResPath and parents it, and goObjectDelete undoes that.
    /// </summary>
    [System.Serializable]
    public class ClassCharaSetting
    {
        public string       CharaName;
        /// <summary>
        /// Passed unchanged to Resources.Load, so it must be a Resources-relative prefab path
        /// without extension.
        /// </summary>
        public string       ResPath = "Prefabs/Chara/";
        [HideInInspector]
        public string       TempPostion = "NoStand";
        [HideInInspector]
        public GameObject   goObject    = null;

        public ClassCharaSetting()
        {
        }

        /// <summary>
        /// The copy is parented under Pearent with zero local position and unit scale, so it sits
        /// at the parent's origin wherever it was spawned; a path that loads nothing makes
        /// Instantiate throw before anything is parented.
        /// </summary>
        public void CCSInstantiateObject(GameObject Pearent)
        {
            goObject                        = Instantiate( Resources.Load( ResPath ) ) as GameObject;
            goObject.transform.parent       = Pearent.transform;
            goObject.transform.localPosition= new Vector3(0, 0, 0);
            goObject.transform.localScale   = new Vector3(1, 1, 1);
        }

        /// <summary>
        /// Destroy is deferred to the end of the frame, but the field is cleared at once, so
        /// callers see no object; unreferenced assets are then released.
        /// </summary>
        public void goObjectDelete()
        {
            Destroy( goObject );
            goObject    = null;
            Resources.UnloadUnusedAssets();
        }
    }

    //会話フレーム用縦隊(キャラ毎の特殊設定読み込み用)
    [SerializeField]
    public ClassCharaSetting Zyosyu     = new ClassCharaSetting();
    [SerializeField]
    public ClassCharaSetting Falao      = new ClassCharaSetting();

	/// <summary>
	/// Must carry the GameManager and, for stages 1 to 7, the matching Stage component; Awake and
	/// Start read both from it.
	/// </summary>
	public  GameObject       goMngBoj;
	public  GameObject       goUIPanel;
    private GameObject       goLoadPrefab;

	/// <summary>
	/// Slot 1 of the talk: the person sprite and its Face and FaceDefalut children are replaced on
	/// each new speaker by callTalkObj and released in EndTalking.
	/// </summary>
	[HideInInspector]
	public  GameObject  goTalkPerson1;
	[HideInInspector]
	public  UISprite    uisTalkPerson1;
	[HideInInspector]
	public  GameObject  goTalkPerson2;
	[HideInInspector]
	public  UISprite    uisTalkPerson2;

	[HideInInspector]
	public  GameObject  goFace1;
	[HideInInspector]
	public  UISprite    uisFace1;
	[HideInInspector]
	public  GameObject  goFaceDefalut1;
	[HideInInspector]
	public  UISprite    uisFaceDefalut1;
    /// <summary>
    /// Recreated by callTalkObj from an Eye prefab; Update watches whether its animation is enabled
    /// to time blinking.
    /// </summary>
    [HideInInspector]
    public  GameObject  goEye1;
    [HideInInspector]
    public  UISpriteAnimation    uisaEye1;

	[HideInInspector]
	public  GameObject  goFace2;
	[HideInInspector]
	public  UISprite    uisFace2;
	[HideInInspector]
	public  GameObject  goFaceDefalut2;
	[HideInInspector]
	public  UISprite    uisFaceDefalut2;
    [HideInInspector]
    public  GameObject  goEye2;
    [HideInInspector]
    public  UISpriteAnimation    uisaEye2;

    /// <summary>
    /// Hands are created lazily by baseChangeHand and destroyed whenever callTalkObj replaces the
    /// person in the same slot, so each new person gets a fresh hand.
    /// </summary>
    [HideInInspector]
	public  GameObject  goHand1;
	[HideInInspector]
	public  UISprite    uisHandGerda;
	[HideInInspector]
	public  GameObject  goHandNicsLeft;
	[HideInInspector]
	public  UISprite    uisHandNicsLeft;
	[HideInInspector]
	public  GameObject  goHandNicsRight;
	[HideInInspector]
	public  UISprite    uisHandNicsRight;

	[HideInInspector]
	public  GameObject  goHand2;
	[HideInInspector]
	public  UISprite    uisHandQueen;

	/// <summary>
	/// Instantiated once per conversation by callSerif; EndTalking destroys the copy and clears
	/// goSerif so the next talk makes a new one.
	/// </summary>
	public  GameObject  goSerifPrefab;

	[HideInInspector]
	public  GameObject  goSerif;
	[HideInInspector]
	public  UISprite    uisSerif;

	[HideInInspector]
	public  GameObject  goName;
	[HideInInspector]
	public  UISprite    uisName;
	[HideInInspector]
	public  GameObject  goNameBg;

	/// <summary>
	/// Valid only while the hint window exists; callHint refuses to open a second window while
	/// goHint is set.
	/// </summary>
	[System.NonSerialized]
	public  GameObject  goHint;
	[System.NonSerialized]
	public  GameObject  goHintMessage;
	[System.NonSerialized]
	public  UISprite    uisHintMessage;
	[System.NonSerialized]
	public int      iHintPageNo = 1;
	[System.NonSerialized]
	public  GameObject  goSuperHintButton;
	[System.NonSerialized]
	public  GameObject  goNextHintButton;
	[System.NonSerialized]
	public GameButtonManager  gbmNextHintButton;
	[System.NonSerialized]
	public  GameObject  goBeforeHintButton;
	[System.NonSerialized]
	public GameButtonManager  gbmBeforeHintButton;

    /// <summary>
    /// Set from GameinfoScript.challengeStageNum each time the hint window opens.
    /// </summary>
    [System.NonSerialized]
    public int nowStage = 0;

    private string sTmpFileName;
	//テキストファイル関係
	[SerializeField]
	private TextAsset   csvFile;
	[SerializeField]
	private TextAsset   csvFileCommon;
	[SerializeField]
	private TextAsset   csvFileItem;
	[SerializeField]
	private TextAsset   csvFileHint;

	/// <summary>
	/// Grids with one row per CSV line and one column per field. Columns used: 0 text, 1 and 2
	/// speaker names for slots 1 and 2, 3 and 4 their expressions, 5 and 6 their hand sprites, 7
	/// "End" to stop, 8 which name plate to show, 9 "1" to shake. Hint rows use column 0 only.
	/// </summary>
	public  string[,]   stLoadText;
    public  string[,]   stLoadTextCommon;
	public  string[,]   stLoadTextItem;
	public  string[,]   stLoadTextHint;

	public GameObject   goParentObj;
	public  GameObject  goTextField;
	[System.NonSerialized]
	public  UILabel     uLbTextField;

	//セリフ表示用の番号
	private int         TempTextIndex       = 0;
	/// <summary>
	/// The Common and Item cursors are not reset when a talk ends, so EndTalking can still compare
	/// the last Common row during later stage talks.
	/// </summary>
	private int         TempTextIndexCommon = 0;
	private int         TempTextIndexItem   = 0;

	//会話中かどうかのフラグ
	private bool
	boTalkFlg;
	/// <summary>
	/// Set by StartOp, StartTalking and StartTalkingSolo and cleared by EndTalking; callHint will
	/// not open while it is true.
	/// </summary>
	public bool SetGetTalkFlg {
		get { return boTalkFlg; }
		set { boTalkFlg = value; }
	}

	/// <summary>
	/// Seconds an eye animation may run before WaitForIt stops it; fBlinkTime and fBlinkTime2 count
	/// up toward it for slots 1 and 2.
	/// </summary>
	protected float fClearBlinkTime = 0.6f;
	protected float fBlinkTime      = 0f;
	protected float fBlinkTime2     = 0f;

	private UIAtlas HintAtlas;
	private int iHintTxtIndex = 0;
	private GameObject goHintImg;


	//終了コードを格納
	private string sEndStr;

    /// <summary>
    /// After this Zyosyu and Falao are null, so nothing may touch them later during teardown.
    /// </summary>
    private void OnDestroy()
    {
        Zyosyu.goObject = null;
        Zyosyu = null;
        Falao.goObject = null;
        Falao = null;
    }
    /// <summary>
    /// Loading in Awake means the grids exist before any Start in the scene runs; an unassigned
    /// asset leaves its grid null, and any talk that reads that grid would throw.
    /// </summary>
    private void Awake()
    {
		// Throws if goMngBoj is unassigned; every talk method relies on gameManagerObj.
		gameManagerObj = goMngBoj.GetComponent<GameManager>();
		// CSVファイルからロード
		if (null != csvFile)     { stLoadText       = CSVLoad (csvFile); }
		if (null != csvFileCommon) { stLoadTextCommon = CSVLoad (csvFileCommon); }
		if (null != csvFileItem) { stLoadTextItem   = CSVLoad (csvFileItem); }

		if (null != csvFileHint) { stLoadTextHint   = CSVLoad (csvFileHint); }

		//プライベート変数の初期設定
        InitVariableSet();

	}

	// Use this for initialization
	void Start()
	{
				// Stages 8 to 10 get no component here, so EndTalking has no stage event for them.
				if ( GameinfoScript.challengeStageNum == 1 ) Stg1Obj = goMngBoj.GetComponent<Stage1>();
		else if( GameinfoScript.challengeStageNum == 2 ) Stg2Obj = goMngBoj.GetComponent<Stage2>();
		else if( GameinfoScript.challengeStageNum == 3 ) Stg3Obj = goMngBoj.GetComponent<Stage3>();
		else if( GameinfoScript.challengeStageNum == 4 ) Stg4Obj = goMngBoj.GetComponent<Stage4>();
		else if( GameinfoScript.challengeStageNum == 5 ) Stg5Obj = goMngBoj.GetComponent<Stage5>();
		else if( GameinfoScript.challengeStageNum == 6 ) Stg6Obj = goMngBoj.GetComponent<Stage6>();
		else if( GameinfoScript.challengeStageNum == 7 ) Stg7Obj = goMngBoj.GetComponent<Stage7>();
	}
	
	// Update is called once per frame
    void Update()
    {
        // まばたき
        if (goEye1 && uisaEye1.enabled)
        {
            // Counts only while the animation is enabled. Past fClearBlinkTime the coroutine
            // disables the animation before StartCoroutine returns, so the condition is false next
            // frame and one coroutine runs per blink.
            fBlinkTime += Time.deltaTime;
            if (fClearBlinkTime < fBlinkTime)
            {
                // String form of StartCoroutine: renaming WaitForIt breaks this at run time rather
                // than at compile time.
                StartCoroutine("WaitForIt", uisaEye1);
            }
        }
        if (goEye2 && uisaEye2.enabled)
        {
            fBlinkTime2 += Time.deltaTime;
            if (fClearBlinkTime < fBlinkTime2)
            {
                StartCoroutine("WaitForIt", uisaEye2);
            }
        }
    }

    /// <summary>
    /// まばたき・生成後6～10秒待機
    /// </summary>
    /// <param name="uisaTarget"></param>
    /// <returns></returns>
    private IEnumerator WaitForIt(UISpriteAnimation uisaTarget)
    {
        // The eye can be destroyed by callTalkObj or EndTalking between frames; Unity treats a
        // destroyed component as null, so the coroutine quits.
        if (!uisaTarget) yield break;

        // Both timers are cleared whichever eye triggered. Example: eye 1 passes 0.6 s, this also
        // zeroes fBlinkTime2, and eye 2 counts a fresh 0.6 s.
        fBlinkTime          = 0f;
        fBlinkTime2         = 0f;
        uisaTarget.enabled  = false;
        uisaTarget.Reset();
        // ランダムで6～10秒待つ
        yield return new WaitForSeconds(UnityEngine.Random.Range(6f, 10f));

        // Checked again because the 6 to 10 second wait may span a speaker change that destroys
        // this eye.
        if (!uisaTarget) yield break;
        uisaTarget.enabled = true;
    }

    //目パチパチ
    private void Blink()
    {
        uisaEye1.enabled = true;
    }

	//会話開始を行うインデックス番号を代入し、会話中状態をセットする
	public void StartOp ( int TextIndex ) {
		// Only primes the row and the talk flag; nothing is shown until StartTalking or FrameTap
		// reads TempTextIndex.
		TempTextIndex = TextIndex;
		SetGetTalkFlg = true;
	}

	/// <summary>
	/// Single-speaker talk that can read any of the three grids. setTmpTextIndex stores the row in
	/// that grid's cursor, only slot 1 is filled from columns 1, 3, 5 and 0, and the footer is
	/// pointed at FrameTapSolo with fileType, so the next tap continues in the same grid.
	/// </summary>
	public void StartTalkingSolo ( int TextIndex, string fileType ) {
		//person表示中のメッセージを設定
		setTmpTextIndex( TextIndex, fileType );
		//フレーム表示
        gameManagerObj.callSerifFotter();
        SetGetTalkFlg = true;
		baseSerifProgress();
        // Looked up only when missing; after EndTalking destroys the label, this finds the Text
        // child of the new serif window.
        if (!goTextField)
        {
            goTextField = goSerif.transform.FindChild("Text").gameObject;
            uLbTextField = (null == goTextField) ? null : goTextField.GetComponent("UILabel") as UILabel;
        }
        // Any fileType other than Common or Item, including an unknown one, reads the stage grid.
        if (fileType == "Common")
        {
            //キャラ表示
            if (stLoadTextCommon[TextIndex, 1] != string.Empty)
            {
                callTalkObj(stLoadTextCommon[TextIndex, 1], 1, "Small");
                uisTalkPerson1.spriteName = "TextChara_" + stLoadTextCommon[TextIndex, 1];
                baseChangeFaceSmall(stLoadTextCommon[TextIndex, 1], stLoadTextCommon[TextIndex, 3], 1);
            }
            baseChangeHand(stLoadTextCommon[TextIndex, 5], 1);
            ViewText(stLoadTextCommon[TextIndex, 0]);
        }
        else if (fileType == "Item")
        {
            //キャラ表示
            if (stLoadTextItem[TextIndex, 1] != string.Empty)
            {
                callTalkObj(stLoadTextItem[TextIndex, 1], 1, "Small");
                uisTalkPerson1.spriteName = "TextChara_" + stLoadTextItem[TextIndex, 1];
                baseChangeFaceSmall(stLoadTextItem[TextIndex, 1], stLoadTextItem[TextIndex, 3], 1);
            }
            baseChangeHand(stLoadTextItem[TextIndex, 5], 1);
            ViewText(stLoadTextItem[TextIndex, 0]);
            sTmpFileName = fileType;
        }
        else
        {
            //キャラ表示
            if (stLoadText[TextIndex, 1] != string.Empty)
            {
                callTalkObj(stLoadText[TextIndex, 1], 1, "Small");
                uisTalkPerson1.spriteName = "TextChara_" + stLoadText[TextIndex, 1];
                baseChangeFaceSmall(stLoadText[TextIndex, 1], stLoadText[TextIndex, 3], 1);
            }
            baseChangeHand(stLoadText[TextIndex, 5], 1);
            ViewText(stLoadText[TextIndex, 0]);
            sTmpFileName = fileType;
        }
        // Solo rows hide the name plate and its background and place the text at -100 rather than
        // the -240 used by StartTalking.
        goName.SetActive(false);
        goNameBg.SetActive(false);
        goTextField.transform.localPosition = new Vector3(-100f, -312f, 0f);
        // Overrides the increment made in baseSerifProgress: the footer argument becomes the grid
        // name, and intArgument is set to 0.
        gameManagerObj.gbmSerifFotter.functionName = "FrameTapSolo";
        gameManagerObj.gbmSerifFotter.strArgument = fileType;
		gameManagerObj.gbmSerifFotter.intArgument = 0;

		gameManagerObj.uisHeaderHomeButton.spriteName = "common_header_homeOff";
		gameManagerObj.uisHeaderHelpButton.spriteName = "common_header_helpOff";
		gameManagerObj.uisHeaderHintButton.spriteName = "common_header_hintOff";
	}

    /// <summary>
    /// 会話中は無条件でボタンイベントは変更不可
    /// 会話に必要なもの全部生成→会話ボタン活性化→その他画像生成
    /// 変数表示
    /// </summary>
    /// <param name="TextIndex"></param>
    public void StartTalking(int TextIndex)
    {
        // Two-speaker talk from the stage grid only; movement stays locked until EndTalking. An
        // empty name in column 1 or 2 skips that slot, so a speaker from the previous row stays on
        // screen.
        TempTextIndex = TextIndex;
        SetGetTalkFlg = true;
        gameManagerObj.bMoveOKFlg = false;
        //フレーム表示
        baseSerifProgress();
        gameManagerObj.callSerifFotter();

        //キャラ表示
        if (stLoadText[TextIndex, 1] != string.Empty)
        {
            callTalkObj(stLoadText[TextIndex, 1], 1, string.Empty);
            baseChangeFace(stLoadText[TextIndex, 1], stLoadText[TextIndex, 3], 1);
            if (stLoadText[TextIndex, 5] != string.Empty)
            {
                baseChangeHand(stLoadText[TextIndex, 5], 1);
            }
        }
        // When column 6 is empty baseChangeHand is skipped, so a slot whose person was just
        // rebuilt by callTalkObj gets no new hand.
        if (stLoadText[TextIndex, 2] != string.Empty)
        {
            callTalkObj(stLoadText[TextIndex, 2], 2, string.Empty);
            baseChangeFace(stLoadText[TextIndex, 2], stLoadText[TextIndex, 4], 2);
            if (stLoadText[TextIndex, 6] != string.Empty)
            {
                baseChangeHand(stLoadText[TextIndex, 6], 2);
            }
        }

        //名前変更＆ゆれ
        if (stLoadText[TextIndex, 8] == "1")
        {
            // Column 8 chooses the name plate: 1 or 2 takes the name from column 1 or 2, 3 uses
            // the fixed combined name, and anything else keeps the previous plate. Column 9 = "1"
            // shakes the speaking slot, or both slots for 3.
            baseChangeName(stLoadText[TextIndex, 1]);
            if (stLoadText[TextIndex, 9] == "1")
            {
                iTween.ShakePosition(goTalkPerson1, iTween.Hash(
                    "y", 0.01));
            }
        }
        else if (stLoadText[TextIndex, 8] == "2")
        {
            baseChangeName(stLoadText[TextIndex, 2]);
            if (stLoadText[TextIndex, 9] == "1")
            {
                iTween.ShakePosition(goTalkPerson2, iTween.Hash(
                    "y", 0.01));
            }
        }
        else if (stLoadText[TextIndex, 8] == "3")
        {
            baseChangeName("LULULOLO");
            if (stLoadText[TextIndex, 9] == "1")
            {
                iTween.ShakePosition(goTalkPerson1, iTween.Hash(
                    "y", 0.01));
                iTween.ShakePosition(goTalkPerson2, iTween.Hash(
                    "y", 0.01));
            }
        }

        // Same lazy lookup as in StartTalkingSolo, but this text is placed at -240.
        if (!goTextField)
        {
            goTextField = goSerif.transform.FindChild("Text").gameObject;
            uLbTextField = (null == goTextField) ? null : goTextField.GetComponent("UILabel") as UILabel;
        }
        goTextField.transform.localPosition = new Vector3(-240f, -312f, 0f);
        ViewText(stLoadText[TextIndex, 0]);
        // FrameTap takes no argument, so only functionName is set; the intArgument incremented in
        // baseSerifProgress is left as it is.
        gameManagerObj.gbmSerifFotter.functionName = "FrameTap";
        gameManagerObj.uisHeaderHomeButton.spriteName = "common_header_homeOff";
        gameManagerObj.uisHeaderHelpButton.spriteName = "common_header_helpOff";
        gameManagerObj.uisHeaderHintButton.spriteName = "common_header_hintOff";
    }

    /// <summary>
    /// セリフ画像生成
    /// </summary>
    /// <param name="loadPrefab"></param>
    protected void callSerif(string loadPrefab)
    {
        // Creates the serif window once per conversation and reactivates it on later rows; the
        // Name and NameBg children are cached for baseChangeName and for the solo hiding.
        if (!goSerif)
        {
            goSerif = (GameObject)Instantiate(goSerifPrefab, transform.position, transform.rotation);
            gameManagerObj.ajustInstantiateObj(goSerif, goUIPanel, new Vector3(0, 0, 0));
            uisSerif = (UISprite)goSerif.GetComponent("UISprite");
            goName = goSerif.transform.FindChild("Name").gameObject;
            uisName = (UISprite)goName.GetComponent("UISprite");
            goNameBg = goSerif.transform.FindChild("NameBg").gameObject;
        }
        else
        {
            goSerif.SetActive(true);
        }
    }

    /// <summary>
    /// セリフ進行ボタンの生成or処理復帰
    /// </summary>
    protected void baseSerifProgress()
    {
        // The normal footer is hidden while talking and shown again near the end of EndTalking.
        if (gameManagerObj.goFooter) gameManagerObj.goFooter.SetActive(false);
        // The serif footer and its button, button manager and dummyCollider are cached on the
        // GameManager, because the talk methods rewire that button's target on each row.
        if (!gameManagerObj.goSerifFotter)
        {
            gameManagerObj.goLoadPrefab = (GameObject)Resources.Load("Prefabs/GameSecne/FooterSerif", typeof(GameObject));
            gameManagerObj.goSerifFotter = (GameObject)Instantiate(gameManagerObj.goLoadPrefab, transform.position, transform.rotation);
            gameManagerObj.ajustInstantiateObj(gameManagerObj.goSerifFotter, gameManagerObj.goUIPanel, new Vector3(0, 0, 0));
            gameManagerObj.goSerifFotterBtn = gameManagerObj.goSerifFotter.transform.FindChild("FooterBtn").gameObject;
            gameManagerObj.gbmSerifFotter = (GameButtonManager)gameManagerObj.goSerifFotterBtn.GetComponent("GameButtonManager");
            gameManagerObj.goDummyCollider = gameManagerObj.goSerifFotter.transform.FindChild("dummyCollider").gameObject;
        }
        else
        {
            gameManagerObj.goSerifFotter.SetActive(true);
        }
        // Incremented on every row. StartTalkingSolo sets it back to 0 right afterwards, while
        // StartTalking leaves it counting.
        gameManagerObj.gbmSerifFotter.intArgument++;
        //各種セリフ窓にもデリゲートを付与
        callSerif("Serif");
    }

    //会話の終了
    public void EndTalking()
    {
		// Teardown runs before the stage events below, so an event that opens a new talk, such as
		// StartTalking(36) in stage 6, builds on fresh objects.
		AudioMng.instance.playSE ("asCancelSE");
        //フラグ初期化
        SetGetTalkFlg = false;
        gameManagerObj.bMoveOKFlg = true;
        //テキストフィールドの文字も消す
        ViewText();
        //各種オブジェクトやコライダーを消去 あとボタンも
        Destroy(goTalkPerson1);
        // ViewText above must run before goTextField is destroyed, because it writes through the
        // cached label. Destroy is deferred, and each field is nulled below so the lazy checks
        // elsewhere recreate the objects.
        Destroy(goTalkPerson2);
        Destroy(goSerif);
        Destroy(goEye1);
        Destroy(goFaceDefalut1);
        Destroy(goFace1);

        Destroy(goEye2);
        Destroy(goFaceDefalut2);
        Destroy(goFace2);

        Destroy(goTextField);

        Destroy(goHandNicsRight);
        Destroy(goHandNicsLeft);
        
        Destroy(goHand1);
        Destroy(goHand2);

        goHand1 = null;
        goHand2 = null;

        goTalkPerson1   = null;
        goTalkPerson2   = null;
        goSerif         = null;
        goEye1          = null;
        goFaceDefalut1  = null;
        goFace1         = null;

        goEye2          = null;
        goFaceDefalut2  = null;
        goFace2         = null;

        goTextField     = null;

        goHandNicsRight = null;
        goHandNicsLeft  = null;

        //技以外表示
        if (gameManagerObj.bZoomFlg == false)
        {
            gameManagerObj.uisHeaderHomeButton.spriteName = "common_header_home";
            gameManagerObj.uisHeaderHelpButton.spriteName = "common_header_help";
			gameManagerObj.uisHeaderHintButton.spriteName = "common_header_hint";
        }

        // The GameManager's reference is cleared too, so baseSerifProgress builds a fresh footer
        // for the next talk.
        Destroy(gameManagerObj.goSerifFotter);
        gameManagerObj.goSerifFotter = null;

        Resources.UnloadUnusedAssets();

        if (gameManagerObj.goFooter) gameManagerObj.goFooter.SetActive(true);

        // Ends a conversation by firing the stage event that belongs to the line where it stopped;
        // TempTextIndex still holds the index of the final line at this point (-1 after a Common
        // or Item line).
        if ( GameinfoScript.challengeStageNum == 1 )
        {
            if(TempTextIndex == 2 ) {
                Stg1Obj.StartCoroutine("moveDoor");
            } else if( TempTextIndex == 17 ) {
                Stg1Obj.StartCoroutine("moveKeyZoom");
            } else if( TempTextIndex == 22 ) {
                gameManagerObj.bMoveOKFlg = true;
                // bMoveOKFlg is raised only around zoomStartClick and lowered right after, so
                // movement stays locked while this zoom is shown with the cancel button hidden.
                string[] strArgsTmp = { "1" , "DoorRock" };
                Stg1Obj.zoomStartClick( strArgsTmp );
                gameManagerObj.bMoveOKFlg = false;
                gameManagerObj.goCancelBtn.SetActive( false );
            } else if (!gameManagerObj.bFirstHelpFlg)
            {
                // Reached when no stage-1 row matched and help has not been shown yet; the flag
                // makes this run once, and the footer button is repointed to showHelp with page 1.
                gameManagerObj.bFirstHelpFlg = true;
                gameManagerObj.showHelp(1);
                gameManagerObj.gbmSerifFotter.functionName = "showHelp";
                gameManagerObj.gbmSerifFotter.intArgument = 1;
            }
            //糸通し拡大会話中常に実行(用のサイトテスト)
            else if(TempTextIndexCommon == 23 || TempTextIndexCommon == 24)
            {
                // Checked only after first help has been shown, because the branch above takes
                // priority; TempTextIndexCommon still holds the last Common row even when a stage
                // talk ran afterwards.
                if (Stg1Obj.bHandleSetFlg && Stg1Obj.bDollSetFlg)
                {
                    Stg1Obj.StartCoroutine("releaseBearKey");
                }
            }

        } //Stage1クリア後処理
		else if( GameinfoScript.challengeStageNum == 2 ) {
			// The key zoom moves only when the door flag is already set; row 25 only plays a
			// sound.
			if( TempTextIndex == 18 && Stg2Obj.bDoorMoveOkFlg == true ) {
				Stg2Obj.StartCoroutine("moveKeyZoom");
			}
            //石版開放表現
            else if(TempTextIndex == 25) {
                AudioMng.instance.playSE("asDoorOpentSE");
            }
		} //Stage2クリア後処理
		else if( GameinfoScript.challengeStageNum == 3 ) {
		    if( TempTextIndex == 2 ) {
				Stg3Obj.StartCoroutine("moveBg5");
			}
		} //Stage3クリア後処理
		else if( GameinfoScript.challengeStageNum == 4 ) {
            if (TempTextIndex == 12 && !Stg4Obj.bSoilFlg)
            {
                Stg4Obj.StartCoroutine("overlaySoil");
            }
            else if (TempTextIndex == 17)
            {
                Stg4Obj.StartCoroutine("growFlower", 1);
            }
            else if (TempTextIndex == 22)
            {
                Stg4Obj.StartCoroutine("growFlower", 2);
            }
            //猫首開放表現
            else if( TempTextIndex == 40 ) {
                AudioMng.instance.playSE("asDoorOpentSE");
            }
		} //Stage4クリア後処理
		else if( GameinfoScript.challengeStageNum == 5 ) {
            if (TempTextIndex == 9)
                Stg5Obj.StartCoroutine("bakePie", 2);
            else if (TempTextIndex == 14)
                Stg5Obj.StartCoroutine("bakePie", 3);
            else if (TempTextIndex == 19)
            {
                // Row 19 removes the smoke and, unless item 6 is already held, opens its zoom and
                // keeps movement locked; row 31 does the same for item 7.
                Destroy(Stg5Obj.goSmoke);
                Stg5Obj.goSmoke = null;
                if (gameManagerObj.item6GetFlg == false)
                {
                    string[] strArgsTmp = { "1", "Item6" };
                    Stg5Obj.zoomStartClick(strArgsTmp);
                    gameManagerObj.bMoveOKFlg = false;
                }
            }
            else if (TempTextIndex == 31)
            {
                if (gameManagerObj.item7GetFlg == false)
                {
                    string[] strArgsTmp = { "1", "Item7" };
                    Stg5Obj.zoomStartClick(strArgsTmp);
                    gameManagerObj.bMoveOKFlg = false;
                }
            }
            //鑑定開放表現
            else if (TempTextIndex == 45)
            {
                AudioMng.instance.playSE("asDoorOpentSE");
            }
		} //Stage5クリア後処理
		else if( GameinfoScript.challengeStageNum == 6 ) {
            if (TempTextIndex == 10)
            {
                // Row 10 closes the bathtub zoom, keeps movement locked and starts the monster
                // coroutine.
                string[] strArgsTmp = { "1", "Bathtub" };
                Stg6Obj.zoomEndClick(strArgsTmp);
                gameManagerObj.bMoveOKFlg = false;
                Stg6Obj.StartCoroutine("createBubbleMonster");
            }
            else if (TempTextIndex == 26)
            {
                Stg6Obj.StartCoroutine("bubbleClick");
            }
            //お風呂開放表現
            else if (TempTextIndex == 40)
            {
                // Setting bStageClearFlg here lets the check at the end of this method start the
                // clear coroutine in the same call.
                AudioMng.instance.playSE("asDoorOpentSE");
                gameManagerObj.bStageClearFlg = true;
            }
            else if (TempTextIndexCommon == 4 && gameManagerObj.bLivingDoorReleaseFlg)
            {
                // Chains straight into stage row 36; that call sets TempTextIndex and the talk
                // flag again after the teardown above.
                StartTalking(36);
            }
		} //Stage6クリア後処理
		else if( GameinfoScript.challengeStageNum == 7 ) {
            if (TempTextIndex == 1)
            {
                Stg7Obj.StartCoroutine("moveSofa");
            }
            else if (TempTextIndex == 28)
            {
                Stg7Obj.StartCoroutine("goEnding");
            }
		} //Stage7クリア後処理

        // Runs for any stage whenever the GameManager's clear flag is set, after the stage event
        // above.
        if (gameManagerObj.bStageClearFlg)
        {
            gameManagerObj.StartCoroutine("stageClear", gameManagerObj.panelViewNumber);
        }
    }

    //フィールドにテキストを表示させる
    public void ViewText(string Text) {
		// Each '@' in the CSV text becomes a line break, so "A@B" shows on two lines; a null cell
		// would throw here.
		Text      = Text.Replace('@', '\n');
		uLbTextField.text = Text;
	}
	//nullのテキストフィールドを表示したい時用
	public void ViewText() {
		// Clears the label without destroying it; EndTalking calls this before its teardown.
		uLbTextField.text = string.Empty;
	}

    //---------------------------
    //ヒント表示
    //---------------------------
    public void callHint()
    {
        // Opening is refused while zoomed, while talking, while a hint window already exists, or
        // while movement is locked.
        if (gameManagerObj.bZoomFlg || SetGetTalkFlg || goHint) return;
        if (!gameManagerObj.bMoveOKFlg) return;

        AudioMng.instance.playSE("asButtonSE");

        // The GameManager's current hint index becomes this window's first page; moveHintPage
        // clamps against it and delHintObj restores it.
        iHintTxtIndex = gameManagerObj.iHintStartIndex;
        iHintPageNo = 1;

        //何ステージか判定
        nowStage = GameinfoScript.challengeStageNum;

		goLoadPrefab = (GameObject)Resources.Load("Prefabs/Hint", typeof(GameObject));
        goHint = (GameObject)Instantiate(goLoadPrefab, transform.position, transform.rotation);
        gameManagerObj.ajustInstantiateObj(goHint, goUIPanel, new Vector3(0, 0, 0));
        goHintImg = goHint.transform.FindChild("Img").gameObject;

        //フィールド表示オブジェクトの生成
        if(!goTextField) {
            // With no label cached, the hint's Message child becomes the shared text label, so
            // ViewText writes into the hint window; a label that is still cached receives the hint
            // text instead.
            goTextField  = goHint.transform.FindChild("Message").gameObject;
			uLbTextField = (null == goTextField) ? null : goTextField.GetComponent("UILabel") as UILabel;
        }
        ViewText(stLoadTextHint[gameManagerObj.iHintStartIndex, 0]);

        goNextHintButton         = goHint.transform.FindChild("Next").gameObject;
		gbmNextHintButton        = (GameButtonManager)goNextHintButton.GetComponent("GameButtonManager");

        // With one page there is nothing ahead, so Next is hidden; Back is left as the prefab has
        // it.
        if (gameManagerObj.iHintMaxPage == 1)
        {
            goNextHintButton.SetActive( false );
        }

        goBeforeHintButton       = goHint.transform.FindChild("Back").gameObject;
		gbmBeforeHintButton      = (GameButtonManager)goBeforeHintButton.GetComponent("GameButtonManager");

		//インタースティシャル広告余裕あれば
		AdsManager.Instance.StartCoroutine( "IntersAdsShowt" );
    }

    //--------------------------
    //ヒント送りインデックスを代入
    //--------------------------
    public void moveHintPage(string moveType)
    {
        // Any other moveType leaves the index unchanged and only refreshes the buttons and the
        // text.
        if (moveType == "Plus")
        {
            gameManagerObj.iHintStartIndex += 1;
        }
        else if (moveType == "Minus")
        {
            gameManagerObj.iHintStartIndex -= 1;
        }

		// Valid pages run from iHintTxtIndex to iHintTxtIndex + iHintMaxPage - 1. Example: first
		// page 10 with three pages gives 10 to 12; Plus from 12 tries 13, which is not below 13,
		// so the index goes back to 12.
		if (gameManagerObj.iHintMaxPage + iHintTxtIndex <= gameManagerObj.iHintStartIndex) {
			// Going past the end stays on the last page and returns before any text is redrawn.
			gameManagerObj.iHintStartIndex = iHintTxtIndex + gameManagerObj.iHintMaxPage - 1;
			return;
		} else if (gameManagerObj.iHintMaxPage + iHintTxtIndex - 1 > gameManagerObj.iHintStartIndex) {
			goNextHintButton.SetActive( true );
		} else {
			goNextHintButton.SetActive( false );
		}
        // This runs after Next was set, so a Minus from the first page also shows Next before
        // returning.
        if (gameManagerObj.iHintStartIndex < iHintTxtIndex) {
			// Going below the first page stays on the first page and returns without redrawing.
			gameManagerObj.iHintStartIndex = iHintTxtIndex;
			return;
		}
        // Back shows on any page after the first.
        if (gameManagerObj.iHintStartIndex > iHintTxtIndex) {
			goBeforeHintButton.SetActive( true );
		} else {
			goBeforeHintButton.SetActive( false );
		}
        // Only reached for an index inside the valid range, so the grid row always exists if the
        // hint file has iHintMaxPage rows from the first page.
        ViewText(stLoadTextHint[gameManagerObj.iHintStartIndex, 0]);
    }

    //--------------------------
    //ヒント消去＆現在ページ差し替え
    //--------------------------
    public void delHintObj()
    {
        // Restores the first page so the next callHint opens at the same page this window started
        // on.
        gameManagerObj.iHintStartIndex = iHintTxtIndex;
		AudioMng.instance.playSE ("asCancelSE");
        Destroy(goHint);
        goHint = null;
        Resources.UnloadUnusedAssets();
    }


    //--------------------------
    //次の進行先に進める + 消去
    //--------------------------
    public void FrameTap()
    {
        // Advances the stage grid one row per footer tap until the current row's column 7 reads
        // "End".
        if ("End" == stLoadText[TempTextIndex, 7])
        {
            EndTalking();
        }
        else
        {
            AudioMng.instance.playSE("asButtonSE");
            // TempTextIndex += 1 updates the field before the call, so from row 5 this calls
            // StartTalking(6).
            StartTalking(TempTextIndex += 1);
        }
    }

    /// <summary>
    /// Every stage type stores its index in TempTextIndex; Common and Item lines set it to -1, so
    /// EndTalking does not fire the event of an earlier stage talk again.
    /// </summary>
    public void setTmpTextIndex(int iTextIndex, string fileType)
    {
        // Any other fileType changes no cursor.
        switch (fileType)
        {
            case "Stg01":
            case "Stg02":
            case "Stg03":
            case "Stg04":
            case "Stg05":
            case "Stg06":
            case "Stg07":
            case "Stg08":
            case "Stg09":
            case "Stg10":
                TempTextIndex = iTextIndex;
                break;
            case "Common":
                TempTextIndexCommon = iTextIndex;
                TempTextIndex = -1;
                break;
            case "Item":
                TempTextIndexItem = iTextIndex;
                TempTextIndex = -1;
                break;
        }

    }

    public void FrameTapSolo(string fileType)
    {

        // Each grid checks its own cursor's column 7; an unknown fileType neither ends nor
        // advances, so the footer stays on the same row.
        switch (fileType)
        {
            case "Stg01":
            case "Stg02":
            case "Stg03":
            case "Stg04":
            case "Stg05":
            case "Stg06":
            case "Stg07":
            case "Stg08":
            case "Stg09":
            case "Stg10":
				// All stage names share stLoadText, so Stg01 and Stg07 read the same grid.
				sEndStr = stLoadText[TempTextIndex, 7];
				if( "End" == sEndStr ){
                    EndTalking();
					break;
				} else {
					StartTalkingSolo(TempTextIndex += 1, fileType);
					break;
				}
            case "Common":
				sEndStr = stLoadTextCommon[TempTextIndexCommon, 7];
				if( "End" == sEndStr ){
					EndTalking();
					break;
				} else {
					// Re-enters StartTalkingSolo with the Common cursor already incremented;
					// setTmpTextIndex then sets TempTextIndex to -1 again.
					StartTalkingSolo(TempTextIndexCommon += 1, fileType);
					break;
				}
            case "Item":
				sEndStr = stLoadTextItem[TempTextIndexItem, 7];
				if( "End" == sEndStr ){
					EndTalking();
					break;
				} else {
					StartTalkingSolo(TempTextIndexItem += 1, fileType);
					break;
				}
        }
	}

	/// <summary>
	/// Exposes the stage row index, which is -1 during or after a Common or Item talk.
	/// </summary>
	public int ReturnTextIndex {
		get { return TempTextIndex; }
	}

	/// <summary>
	/// テキストフィールドなどコンポーネント取得系
	/// </summary>
	private void InitGetComponent()
	{
		// Reads the label from goTextField and caps it at five lines when one is found.
		uLbTextField = (null ==  goTextField) ? null : goTextField.GetComponent("UILabel") as UILabel;
		if(null != uLbTextField){
			uLbTextField.maxLineCount = 5;
		}

	}

    private void InitVariableSet()
    {
    }

    /// <summary>
    /// 名前描画変更
    /// </summary>
    /// <param name="target"></param>
    public void baseChangeName(string target)
    {
        // The sprite name is Chara_Name plus the raw CSV value, so each new speaker needs a
        // matching sprite in the atlas.
        uisName.spriteName = "Chara_Name" + target;
	}

    /// <summary>
    /// デフォルト描画変更
    /// </summary>
    /// <param name="target"></param>
    /// <param name="expression"></param>
    public void baseChangeFace(string target, string expression, int targetNo)
    {
        // targetNo 1 picks slot 1 and any other value slot 2. An empty expression picks
        // Chara_<name>_Defalut; otherwise the CSV expression is used as the whole sprite name.
        if (targetNo == 1)
        {
            // Replaces the Chara_<name>_Default sprite that callTalkObj set with Chara_<name>.
            uisFaceDefalut1.spriteName = "Chara_" + target;
            if (expression == string.Empty)
            {
                uisFace1.spriteName = "Chara_" + target + "_Defalut";
            }
            else
            {
                uisFace1.spriteName = expression;
            }
        }
        else
        {
            uisFaceDefalut2.spriteName = "Chara_" + target;
            if (expression == string.Empty)
            {
                uisFace2.spriteName = "Chara_" + target + "_Defalut";
            }
            else
            {
                uisFace2.spriteName = expression;
            }
        }
    }

    /// <summary>
    /// hand描画変更
    /// </summary>
    /// <param name="handFileName"></param>
    /// <param name="targetNo"></param>
    public void baseChangeHand(string handFileName, int targetNo)
    {
        //主人公
        if (targetNo == 1)
        {
            // Created only on first use after the slot's person was replaced; later rows only swap
            // the sprite.
            if (!goHand1)
            {
                goHand1 = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Chara/HandLULU", goUIPanel.transform);
                uisHandGerda = (UISprite)goHand1.GetComponent("UISprite");
            }
            // Slot 1 applies the value as given, so an empty column 5 in a solo row sets an empty
            // sprite name.
            uisHandGerda.spriteName = handFileName;
        }
        //女王
        else if (targetNo == 2)
        {
            if (!goHand2)
            {
                goHand2 = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Chara/HandLOLO", goUIPanel.transform);
                uisHandQueen = (UISprite)goHand2.GetComponent("UISprite");
            }
            // Slot 2 maps an empty name or Chara_Queen_Default to Chara_Queen_HandDefault; a
            // targetNo other than 1 or 2 does nothing.
            if (handFileName == string.Empty || handFileName == "Chara_Queen_Default") handFileName = "Chara_Queen_HandDefault";
            uisHandQueen.spriteName = handFileName;

            //モノトーン表示
            if (GameinfoScript.challengeStageNum == 10 && TempTextIndex == 26)
            {
                // The grey tint stays on this instance, since nothing here resets it; a new
                // instance is made only after callTalkObj destroys the slot-2 hand.
                uisHandQueen.color = new Color(0.45f, 0.45f, 0.45f, 1f);
            }
        }
    }

    /// <summary>
    /// デフォルト＋表情描画変更
    /// </summary>
    /// <param name="target"></param>
    /// <param name="expression"></param>
    public void baseChangeFaceSmall(string target, string expression, int targetNo)
    {
        // Small variant used by StartTalkingSolo, with TextChara_ and Text prefixes; slot 1 leaves
        // FaceDefalut as callTalkObj set it.
        if (targetNo == 1)
        {
            if (expression == string.Empty)
            {
                uisFace1.spriteName = "TextChara_" + target + "_Default";
            }
            else
            {
                uisFace1.spriteName = "Text" + expression;
            }
        }
        else
        {
            uisFaceDefalut2.spriteName = "TextChara_" + target;
            // Overwritten by the branch below in both cases.
            uisFace2.spriteName = "Text" + expression ;
            if (expression == string.Empty)
            {
                uisFace2.spriteName = "TextChara_" + target + "_Default";
            }
            else
            {
                uisFace2.spriteName = "Text" + expression;
            }
        }
    }

    /// <summary>
    /// さしかえ処理
    /// targetNo:対象となる描画変更オブジェクト
    /// </summary>
    public void callTalkObj(string target, int targetNo, string callObj)
    {
        // Rebuilds a slot from scratch: the old person and its hand are destroyed, then the
        // person, its face children and its eye are created again. callObj "Small" loads
        // TeacherSmall with TextChara_ sprites; any other value, such as empty, loads Teacher with
        // Chara_ sprites.
        if (targetNo == 1)
        {
            if (goTalkPerson1)
            {
                Destroy(goTalkPerson1);
                goTalkPerson1 = null;
                Destroy(goHand1);
                goHand1 = null;
            }
            //各物実体化 & UI取得
            goTalkPerson1 = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Chara/Teacher" + callObj, goUIPanel.transform);
            uisTalkPerson1 = (UISprite)goTalkPerson1.GetComponent("UISprite");

            goFace1 = goTalkPerson1.transform.FindChild("Face").gameObject;
            uisFace1 = (UISprite)goFace1.GetComponent("UISprite");

            goFaceDefalut1 = goTalkPerson1.transform.FindChild("FaceDefalut").gameObject;
            uisFaceDefalut1 = (UISprite)goFaceDefalut1.GetComponent("UISprite");

            if (callObj == "Small")
            {
                uisTalkPerson1.spriteName = "TextChara_" + target;
                uisFaceDefalut1.spriteName = "TextChara_" + target + "_Default";
            }
            else
            {
                uisTalkPerson1.spriteName = "Chara_" + target;
                uisFaceDefalut1.spriteName = "Chara_" + target + "_Default";
            }
            
            if (goEye1)
            {
                Destroy(goEye1);
                goEye1 = null;
            }
            // The eye path joins the speaker name and callObj, so each speaker needs one Eye
            // prefab per size; the old eye is destroyed first, so one eye per slot blinks.
            goEye1 = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Chara/Eye" + target + callObj, goUIPanel.transform);
            uisaEye1 = (UISpriteAnimation)goEye1.GetComponent("UISpriteAnimation");

            // On these stage-10 rows slot 1 is mirrored by a 180 degree turn about Y and its hand
            // is hidden, and rows 31 to 33 also hide the eye. This reaches only a hand that
            // survived, since a replaced person's hand was already cleared above.
            if (GameinfoScript.challengeStageNum == 10 && (TempTextIndex == 28 || TempTextIndex == 29 || TempTextIndex == 31 || TempTextIndex == 32 || TempTextIndex == 33 || TempTextIndex == 54 || TempTextIndex == 55 ) )
            {
                goTalkPerson1.transform.eulerAngles = new Vector3(0, 180, 0);
                goEye1.transform.eulerAngles = new Vector3(0, 180, 0);
                if (goHand1) { goHand1.SetActive(false); }
                if (TempTextIndex == 31 || TempTextIndex == 32 || TempTextIndex == 33) { goEye1.SetActive(false); }
            }
            else
            {
                goTalkPerson1.transform.eulerAngles = new Vector3(0, 0, 0);
                if (goHand1) { goHand1.SetActive(true); }
            }
        }
        else
        {
            // Slot 2 is placed through ajustInstantiateObj instead of the library helper and gets
            // no stage-10 mirroring.
            if (goTalkPerson2)
            {
                Destroy(goTalkPerson2);
                goTalkPerson2 = null;
                Destroy(goHand2);
                goHand2 = null;
            }

            //各物実体化 & UI取得
            goLoadPrefab = (GameObject)Resources.Load("Prefabs/GameSecne/Chara/Teacher" + callObj, typeof(GameObject));
            goTalkPerson2 = (GameObject)Instantiate(goLoadPrefab, transform.position, transform.rotation);
            uisTalkPerson2 = (UISprite)goTalkPerson2.GetComponent("UISprite");
            gameManagerObj.ajustInstantiateObj(goTalkPerson2, goUIPanel, new Vector3(0, 0, 0));

            goFace2 = goTalkPerson2.transform.FindChild("Face").gameObject;
            uisFace2 = (UISprite)goFace2.GetComponent("UISprite");

            goFaceDefalut2 = goTalkPerson2.transform.FindChild("FaceDefalut").gameObject;
            uisFaceDefalut2 = (UISprite)goFaceDefalut2.GetComponent("UISprite");

            if (callObj == "Small")
            {
                uisTalkPerson2.spriteName = "TextChara_" + target;
                uisFaceDefalut2.spriteName = "TextChara_" + target + "_Default";
            }
            else
            {
                uisTalkPerson2.spriteName = "Chara_" + target;
                uisFaceDefalut2.spriteName = "Chara_" + target + "_Default";
            }

            if (goEye2)
            {
                Destroy(goEye2);
                goEye2 = null;
            }
            goEye2 = MyLibrary.MyMethod._ObjectInstanceStartRetrun("Prefabs/GameSecne/Chara/Eye" + target + callObj, goUIPanel.transform);
            uisaEye2 = (UISpriteAnimation)goEye2.GetComponent("UISpriteAnimation");
        }
    }

    /// <summary>
    /// Clears both slots' person, face, eye and hand but, unlike EndTalking, keeps the serif
    /// window, the text label and the footer.
    /// </summary>
    public void destroyTalkObj()
    {
        Destroy(goTalkPerson1);
        goTalkPerson1 = null;
        Destroy(goFace1);
        goFace1 = null;
        Destroy(goEye1);
        goEye1 = null;
        Destroy(goHand1);
        goHand1 = null;

        Destroy(goTalkPerson2);
        goTalkPerson2 = null;
        Destroy(goFace2);
        goFace2 = null;
        Destroy(goEye2);
        goEye2 = null;
        Destroy(goHand2);
        goHand2 = null;
    }

    // CSVファイルから、テキストデータ(2次元配列文字列)を返す。
    private string[,] CSVLoad(TextAsset csvtext) {
        // The asset must be assigned; Awake calls this only for non-null assets.
        return SplitCsvGrid(csvtext.text);
    }

    // CSVを2次元配列に変換する
    private string[,] SplitCsvGrid(string csvText) {
        // Splits on line feeds only; in CRLF files each line keeps its trailing carriage return,
        // which SplitCsvLine turns into one extra empty field.
        string[] lines = csvText.Split("\n"[0]);

        // 列数は先頭行から取得
        int colSize = 0;
        // The column count comes from the first line alone. Example: "a,b,c" plus a carriage
        // return gives four matches, a, b, c and an empty one, so colSize is 4.
        string[] firstCols = SplitCsvLine(lines[0]);
        colSize = Mathf.Max(colSize, firstCols.Length);

        // 最後に連続した空文字を省き、2次元配列に変換
        string[,] grid_tow = new string[lines.Length - 1, colSize - 1];
        // Both sizes are one less: the last split element is the empty text after the final line
        // feed, and the last column is the empty field from the carriage return. Files need CRLF
        // rows and a final line feed, or the last row or the last real column is dropped.
        for (int i = 0; i < lines.Length - 1; i++) {
            string[] cols = SplitCsvLine(lines[i]);
            // A row with more fields than the first line would index past the grid; cells beyond a
            // shorter row stay null.
            for (int j = 0; j < cols.Length - 1; j++) {
                grid_tow[i, j] = cols[j];
                // Undoes CSV quote escaping by turning each doubled quote into one.
                grid_tow[i, j] = grid_tow[i, j].Replace("\"\"", "\"");
            }
        }

        return grid_tow;
    }

    // CSVの行をパースする
    private string[] SplitCsvLine(string line) {
        // With ExplicitCapture only the named group x captures, so Groups[1] is x. A lookahead at
        // a comma or line end yields an empty field, a quoted field yields its inner text, and
        // otherwise the run up to the next comma is taken. Example: a,"b,c",,d gives a, b,c, an
        // empty field and d.
        return (from System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(line, @"(((?<x>(?=[,\r\n]+))|""(?<x>([^""]|"""")+)""|(?<x>[^,\r\n]+)),?)", System.Text.RegularExpressions.RegexOptions.ExplicitCapture)
                select m.Groups[1].Value).ToArray();
    }
}
