/*
 * Builds the room select screen and handles leaving it. Start lays out seven room buttons on
 * goUIPanel, open ones from the OpenButton prefab and locked ones from the smaller ButtounLock
 * prefab, based on the cleared stage count read in Awake. roomSelectActionNomal and homeMove fade
 * in a white overlay, load the next scene and call objDestroy, which destroys the buttons held in
 * the lockObj and resObj fields and unloads unused assets.
 */
using UnityEngine;
using System.Collections;
using MyLibrary;

public class RoomSelectSceneController : MonoBehaviour {
    public GameObject goUIPanel;

    /// <summary>
    /// Highest cleared stage, read once in Awake so that Start can decide which rooms are open.
    /// </summary>
    private int tmpClearStageNum;
    
    private GameObject resObj1;
    private GameObject resObj2;
    private GameObject resObj3;
    private GameObject resObj4;
    private GameObject resObj5;
    private GameObject resObj6;
    private GameObject resObj7;
    private GameObject resObj8;
    private GameObject resObj9;
    private GameObject resObj10;
    private GameObject lockObj1;
    private GameObject lockObj2;
    private GameObject lockObj3;
    private GameObject lockObj4;
    private GameObject lockObj5;
    private GameObject lockObj6;
    private GameObject lockObj7;

    //SE
    public AudioClip asButtonSE;
    private AudioSource SEsource;

    private GameObject goWhite;

    /// <summary>
    /// Number of button pages Start lays out; with 1 the outer loop runs once and only rooms 1 to 7
    /// are built.
    /// </summary>
    private int roomSelectScrolPageNum = 1;
    //ボタンの表示数
    private int pageViewRoomNum = 7;

	private void Awake(){
		tmpClearStageNum = GameinfoScript.getClearStage();
	}

	void Start () {
        int count = 0;
        int cnt = 0;
        bool stageClrOr = false;

        float tmpPx = 0;
        float tmpPy = 0;

        GameObject goOpenButton = (GameObject)Resources.Load("Prefabs/RoomSelectScene/OpenButton", typeof(GameObject));
        GameObject goLockButton = (GameObject)Resources.Load("Prefabs/RoomSelectScene/ButtounLock", typeof(GameObject));


        for (int i = 1; i <= roomSelectScrolPageNum; i++) {

            // From the third page on, room numbers are offset by seven per page; for pages 1 and 2
            // cnt stays 0, so with one page count equals j.
            if(i>=3){
                cnt = ((i - 1) * pageViewRoomNum);
            }

            for(int j=1; j<=pageViewRoomNum; j++) {
                count = j + cnt;

                // A room is open when it is at most one past the cleared stage, so the next
                // uncleared room is playable. Example: a cleared stage of 2 opens rooms 1 to 3 and
                // locks 4 to 7.
                if (count <= tmpClearStageNum+1) {
                    stageClrOr = true;
                } else {
                    stageClrOr = false;
                }
                float c_x = 24;
                // tmpPx is never reset, so it counts buttons across all pages and drives the
                // vertical layout.
                tmpPx++;
                float c_y;

                // Computed y for button k: k=1 gives 70-65*(1-3)=200, k=2 is fixed at 120, k=3
                // gives 70, k=4 gives 5 and k=7 gives -190, so rows step down by 65 from the third
                // button.
                if (tmpPx == 2) {
                    c_y = 120;
                } else {
                    c_y = 70 - (65 * (tmpPx - 3));
                }

                if (!stageClrOr) {
                    // Locked buttons sit at x 24 and 0.57 scale; only room 1 uses c_y, the others
                    // use fixed y values from 133 down to -172.
                    switch (j) {
                        case 1:
                            lockObj1 = MyMethod._ObjectInstanceStartRetrun ("Prefabs/RoomSelectScene/ButtounLock", goUIPanel.transform,
                                new Vector3(0.57f, 0.57f, 0.57f), new Vector3 (c_x, c_y, 0));
                            break;
                        case 2:
                            lockObj2 = MyMethod._ObjectInstanceStartRetrun ("Prefabs/RoomSelectScene/ButtounLock", goUIPanel.transform,
                                new Vector3 (0.57f, 0.57f, 0.57f), new Vector3 (c_x, 133, 0));
                            break;
                        case 3:
                            lockObj3 = MyMethod._ObjectInstanceStartRetrun ("Prefabs/RoomSelectScene/ButtounLock", goUIPanel.transform,
                                new Vector3 (0.57f, 0.57f, 0.57f), new Vector3 (c_x, 70, 0));
                            break;
                        case 4:
                            lockObj4 = MyMethod._ObjectInstanceStartRetrun ("Prefabs/RoomSelectScene/ButtounLock", goUIPanel.transform,
                                new Vector3 (0.57f, 0.57f, 0.57f), new Vector3 (c_x, 9, 0));
                            break;
                        case 5:
                            lockObj5 = MyMethod._ObjectInstanceStartRetrun ("Prefabs/RoomSelectScene/ButtounLock", goUIPanel.transform,
                                new Vector3 (0.57f, 0.57f, 0.57f), new Vector3 (c_x, -51, 0));
                            break;
                        case 6:
                            lockObj6 = MyMethod._ObjectInstanceStartRetrun ("Prefabs/RoomSelectScene/ButtounLock", goUIPanel.transform,
                                new Vector3 (0.57f, 0.57f, 0.57f), new Vector3 (c_x, -110, 0));
                            break;
                        case 7:
                            lockObj7 = MyMethod._ObjectInstanceStartRetrun ("Prefabs/RoomSelectScene/ButtounLock", goUIPanel.transform,
                                new Vector3 (0.57f, 0.57f, 0.57f), new Vector3 (c_x, -172, 0));
                            break;
                        default:
                            break;

                    }

                } else {
                    // Open buttons sit at x 0 at full scale; room 1 is moved to y 180, the rest
                    // use c_y.
                    switch (j) {
                        case 1:
                            c_y = 180;
                            resObj1 = MyMethod._ObjectInstanceStartRetrun ("Prefabs/RoomSelectScene/OpenButton", goUIPanel.transform,
                                new Vector3 (1, 1, 1), new Vector3 (0, c_y, 0));

                            // intArgument carries the room number j on the button's
                            // GameButtonManager.
                            GameButtonManager tmpGbm = resObj1.GetComponent<GameButtonManager> ();
                            tmpGbm.intArgument = j;

                            break;
                        case 2:
                            resObj2 = MyMethod._ObjectInstanceStartRetrun ("Prefabs/RoomSelectScene/OpenButton", goUIPanel.transform,
                                new Vector3 (1, 1, 1), new Vector3 (0, c_y, 0));

                            tmpGbm = resObj2.GetComponent<GameButtonManager> ();
                            tmpGbm.intArgument = j;
                            break;
                        case 3:
                            resObj3 = MyMethod._ObjectInstanceStartRetrun ("Prefabs/RoomSelectScene/OpenButton", goUIPanel.transform,
                                new Vector3 (1, 1, 1), new Vector3 (0, c_y, 0));

                            tmpGbm = resObj3.GetComponent<GameButtonManager> ();
                            tmpGbm.intArgument = j;
                            break;
                        case 4:
                            resObj4 = MyMethod._ObjectInstanceStartRetrun ("Prefabs/RoomSelectScene/OpenButton", goUIPanel.transform,
                                new Vector3 (1, 1, 1), new Vector3 (0, c_y, 0));

                            tmpGbm = resObj4.GetComponent<GameButtonManager> ();
                            tmpGbm.intArgument = j;
                            break;
                        case 5:
                            resObj5 = MyMethod._ObjectInstanceStartRetrun ("Prefabs/RoomSelectScene/OpenButton", goUIPanel.transform,
                                new Vector3 (1, 1, 1), new Vector3 (0, c_y, 0));

                            tmpGbm = resObj5.GetComponent<GameButtonManager> ();
                            tmpGbm.intArgument = j;
                            break;
                        case 6:
                            resObj6 = MyMethod._ObjectInstanceStartRetrun ("Prefabs/RoomSelectScene/OpenButton", goUIPanel.transform,
                                new Vector3 (1, 1, 1), new Vector3 (0, c_y, 0));

                            tmpGbm = resObj6.GetComponent<GameButtonManager> ();
                            tmpGbm.intArgument = j;
                            break;
                        case 7:
                            resObj7 = MyMethod._ObjectInstanceStartRetrun ("Prefabs/RoomSelectScene/OpenButton", goUIPanel.transform,
                                new Vector3 (1, 1, 1), new Vector3 (0, c_y, 0));

                            tmpGbm = resObj7.GetComponent<GameButtonManager> ();
                            tmpGbm.intArgument = j;
                            break;
                        default:
                            break;
                    }
                }
            }
        }

    }

    /// <summary>
    /// Sets the chosen stage, fades a white overlay to full alpha over one second, waits that
    /// second, then routes by stage: stage 1 goes to OpenningScene, a stage no more than one past
    /// the cleared stage goes to StageStart, and anything else returns to TopScene.
    /// </summary>
    public IEnumerator roomSelectActionNomal(int stageNum){
        GameinfoScript.challengeStageNum = stageNum;

        goWhite = MyMethod._ObjectInstanceStartRetrun("Prefabs/White", goUIPanel.transform,
            new Vector3(1, 1, 1), new Vector3(0, 0, 0));
        TweenAlpha.Begin(goWhite, 1, 1);
        // The wait matches the one-second fade, so the scene changes once the screen is white.
        yield return new WaitForSeconds(1);

        //チュートリアル
        if (GameinfoScript.challengeStageNum == 1){
            Application.LoadLevel("OpenningScene");
            objDestroy();
        }else if (GameinfoScript.challengeStageNum <= (GameinfoScript.getClearStage() + 1)){
            //通常
            GameinfoScript.challengeStageNum = GameinfoScript.challengeStageNum;
            // The cleared stage is read again for this check rather than taken from
            // tmpClearStageNum.
            Application.LoadLevel("StageStart");
            objDestroy();
            yield return new WaitForSeconds(1);
        }else{
            objDestroy();
            // A stage beyond the unlock limit does not start; the buttons are destroyed and the
            // title screen loads.
            Application.LoadLevel("TopScene");
        }
    }

    //=====最後に呼ぶ＝＝＝＝＝＝＝＝＝＝＝
    /*
     * ロックボタンを削除
     * */
    private void objDestroy(){
        // Destroys the seven lock and seven open buttons Start can create, whichever were spawned,
        // then clears the fields.
        Destroy(lockObj1);
        Destroy(lockObj2);
        Destroy(lockObj3);
        Destroy(lockObj4);
        Destroy(lockObj5);
        Destroy(lockObj6);
        Destroy(lockObj7);

        lockObj1 = null;
        lockObj2 = null;
        lockObj3 = null;
        lockObj4 = null;
        lockObj5 = null;
        lockObj6 = null;
        lockObj7 = null;

        Destroy(resObj1);
        Destroy(resObj2);
        Destroy(resObj3);
        Destroy(resObj4);
        Destroy(resObj5);
        Destroy(resObj6);
        Destroy(resObj7);
        
        resObj1 = null;
        resObj2 = null;
        resObj3 = null;
        resObj4 = null;
        resObj5 = null;
        resObj6 = null;
        resObj7 = null;

        //リソース削除
        Resources.UnloadUnusedAssets();
        
    }
	//=======================


    public IEnumerator homeMove(){

        //SE
        SEsource = this.gameObject.AddComponent<AudioSource>();
        // A new AudioSource is added to this object on every call and plays the button sound once.
        SEsource.PlayOneShot(asButtonSE);

        // Same white overlay fade as roomSelectActionNomal, but the TopScene load is requested at
        // once and objDestroy runs one second later.
        goWhite = MyMethod._ObjectInstanceStartRetrun("Prefabs/White", goUIPanel.transform,
            new Vector3(1, 1, 1), new Vector3(0, 0, 0));
        TweenAlpha.Begin(goWhite, 1, 1);

        Application.LoadLevel("TopScene");
        yield return new WaitForSeconds(1);

        objDestroy();
    }
}
