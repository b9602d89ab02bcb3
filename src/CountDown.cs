/*
 * Runs the stage time limit. Awake resets the shared count state and starts the countdown audio on
 * the BGM source. Update adds frame time while GameinfoScript.bCountDownFlg is true, and
 * countDownSecond maps that time to a number sprite, GameinfoScript.CountNo and one alert per
 * second. Once 31 seconds have passed, it clears the flag and starts WaitForBadEnd. That coroutine
 * fades a red overlay over the panel and loads OpenningScene with bBadEndFlg set. Only the flag
 * gates the accumulation, so clearing it freezes the count.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Thirty-second countdown. fElapsedTime counts elapsed seconds upward, and each whole second picks
/// the shown sprite and the shared CountNo.
/// </summary>
public class CountDown : MonoBehaviour {

    /// <summary>
    /// The whole-second part picks the band in countDownSecond. The value is set back to 0 once the
    /// limit is reached.
    /// </summary>
    private float fElapsedTime;
    private GameObject goRedPanel;
    private UISprite uisSelf;
    /// <summary>
    /// This counts the alerts already played, which is also the index of the next band allowed to
    /// sound. Band k plays only while this equals k, so each band sounds at most once.
    /// </summary>
    private int iAlertCount = 0;

    void Awake()
    {
        // This needs AudioMng.instance to be set already, so AudioMng's Awake has to run before
        // this one.
        GameinfoScript.bCountDownFlg = true;
        GameinfoScript.CountNo = 30;
        // Because this goes through playBGM, the countdown audio loops on AudioMng's BGM source in
        // place of the stage music.
        AudioMng.instance.playBGM("asCountDownSE");
    }

    void Start()
    {
        uisSelf = this.gameObject.GetComponent<UISprite>();
        // With CountNo at 30 this builds numberCD30. The bands below ten use zero-padded names
        // such as numberCD09, which plain concatenation of a one-digit CountNo would not produce.
        uisSelf.spriteName = "numberCD" + GameinfoScript.CountNo;
        // With CountNo set to 30 just above, this always starts fElapsedTime at 0.
        fElapsedTime = 30 - GameinfoScript.CountNo;
    }

	void Update () {

        // Only the accumulation is gated. countDownSecond still runs every frame, and once the
        // time is reset to 0 no band matches, so nothing changes on screen.
        if (GameinfoScript.bCountDownFlg)
            fElapsedTime += Time.deltaTime;
        

            //1秒たつと値ごとに切り替え
            countDownSecond();
	}

    /// <summary>
    /// Each band from k up to k+1 shows sprite 30 − k, sets CountNo to 30 − k, and plays the alert
    /// when iAlertCount equals k. For example, at fElapsedTime 5.3 band 5 matches: the sprite
    /// becomes numberCD25 and CountNo becomes 25. If iAlertCount is 5, the alert plays and the
    /// count becomes 6, so later frames in the same second stay silent. The bands do not overlap,
    /// so a frame matches at most one. The alerts rely on the bands being reached in order, since
    /// each band tests for exactly its own index.
    /// </summary>
    void countDownSecond()
    {
        // With fElapsedTime exactly 0 no branch matches, so the first alert waits until time has
        // advanced.
        if (0 < fElapsedTime && fElapsedTime < 1)
        {
            uisSelf.spriteName = "numberCD30"; 
            // CountNo lives in GameinfoScript, so other scripts reading it see the current
            // second's value, from 30 down to 0.
            GameinfoScript.CountNo = 30;

            if (iAlertCount == 0)
            {
                AudioMng.instance.playSE("asCountDown2SE");
                iAlertCount++;
            } 
        }

        if (1 <= fElapsedTime && fElapsedTime < 2)
        {
            uisSelf.spriteName = "numberCD29"; 
            GameinfoScript.CountNo = 29;

            if (iAlertCount == 1)
            {
                AudioMng.instance.playSE("asCountDown2SE");
                iAlertCount++;
            } 
        }

        if (2 <= fElapsedTime && fElapsedTime < 3)
        {
            uisSelf.spriteName = "numberCD28"; 
            GameinfoScript.CountNo = 28;

            if (iAlertCount == 2)
            {
                AudioMng.instance.playSE("asCountDown2SE");
                iAlertCount++;
            } 
        }

        if (3 <= fElapsedTime && fElapsedTime < 4)
        {
            uisSelf.spriteName = "numberCD27"; 
            GameinfoScript.CountNo = 27;

            if (iAlertCount == 3)
            {
                AudioMng.instance.playSE("asCountDown2SE");
                iAlertCount++;
            } 
        }

        if (4 <= fElapsedTime && fElapsedTime < 5)
        {
            uisSelf.spriteName = "numberCD26"; 
            GameinfoScript.CountNo = 26;

            if (iAlertCount == 4)
            {
                AudioMng.instance.playSE("asCountDown2SE");
                iAlertCount++;
            } 
        }

        if (5 <= fElapsedTime && fElapsedTime < 6)
        {
            uisSelf.spriteName = "numberCD25"; 
            GameinfoScript.CountNo = 25;

            if (iAlertCount == 5)
            {
                AudioMng.instance.playSE("asCountDown2SE");
                iAlertCount++;
            } 
        }

        if (6 <= fElapsedTime && fElapsedTime < 7)
        {
            uisSelf.spriteName = "numberCD24";
            GameinfoScript.CountNo = 24;

            if (iAlertCount == 6)
            {
                AudioMng.instance.playSE("asCountDown2SE");
                iAlertCount++;
            } 
        }

        if (7 <= fElapsedTime && fElapsedTime < 8)
        {
            uisSelf.spriteName = "numberCD23";
            GameinfoScript.CountNo = 23;

            if (iAlertCount == 7)
            {
                AudioMng.instance.playSE("asCountDown2SE");
                iAlertCount++;
            } 
        }

        if (8 <= fElapsedTime && fElapsedTime < 9)
        {
            uisSelf.spriteName = "numberCD22";
            GameinfoScript.CountNo = 22;

            if (iAlertCount == 8)
            {
                AudioMng.instance.playSE("asCountDown2SE");
                iAlertCount++;
            } 
        }

        if (9 <= fElapsedTime && fElapsedTime < 10)
        {
            uisSelf.spriteName = "numberCD21"; 
            GameinfoScript.CountNo = 21;

            if (iAlertCount == 9)
            {
                AudioMng.instance.playSE("asCountDown2SE");
                iAlertCount++;
            } 
        }

        if (10 <= fElapsedTime && fElapsedTime < 11)
        {
            uisSelf.spriteName = "numberCD20"; 
            GameinfoScript.CountNo = 20;

            if (iAlertCount == 10)
            {
                // The same pattern repeats for every band. Only the sprite name, the CountNo value
                // and the expected alert index change, and all three step together with the band's
                // lower bound.
                AudioMng.instance.playSE("asCountDown2SE");
                iAlertCount++;
            } 
        }

        if (11 <= fElapsedTime && fElapsedTime < 12)
        {
            uisSelf.spriteName = "numberCD19";
            GameinfoScript.CountNo = 19;

            if (iAlertCount == 11)
            {
                AudioMng.instance.playSE("asCountDown2SE");
                iAlertCount++;
            } 
        }

        if (12 <= fElapsedTime && fElapsedTime < 13)
        {
            uisSelf.spriteName = "numberCD18"; 
            GameinfoScript.CountNo = 18;

            if (iAlertCount == 12)
            {
                AudioMng.instance.playSE("asCountDown2SE");
                iAlertCount++;
            } 
        }

        if (13 <= fElapsedTime && fElapsedTime < 14)
        {
            uisSelf.spriteName = "numberCD17";
            GameinfoScript.CountNo = 17;

            if (iAlertCount == 13)
            {
                AudioMng.instance.playSE("asCountDown2SE");
                iAlertCount++;
            } 
        }

        if (14 <= fElapsedTime && fElapsedTime < 15)
        {
            uisSelf.spriteName = "numberCD16"; 
            GameinfoScript.CountNo = 16;

            if (iAlertCount == 14)
            {
                AudioMng.instance.playSE("asCountDown2SE");
                iAlertCount++;
            } 
        }

        if (15 <= fElapsedTime && fElapsedTime < 16)
        {
            uisSelf.spriteName = "numberCD15"; 
            GameinfoScript.CountNo = 15;

            if (iAlertCount == 15)
            {
                AudioMng.instance.playSE("asCountDown2SE");
                iAlertCount++;
            } 
        }

        if (16 <= fElapsedTime && fElapsedTime < 17)
        {
            uisSelf.spriteName = "numberCD14"; 
            GameinfoScript.CountNo = 14;

            if (iAlertCount == 16)
            {
                AudioMng.instance.playSE("asCountDown2SE");
                iAlertCount++;
            } 
        }

        if (17 <= fElapsedTime && fElapsedTime < 18)
        {
            uisSelf.spriteName = "numberCD13"; 
            GameinfoScript.CountNo = 13;

            if (iAlertCount == 17)
            {
                AudioMng.instance.playSE("asCountDown2SE");
                iAlertCount++;
            } 
        }

        if (18 <= fElapsedTime && fElapsedTime < 19)
        {
            uisSelf.spriteName = "numberCD12"; 
            GameinfoScript.CountNo = 12;

            if (iAlertCount == 18)
            {
                AudioMng.instance.playSE("asCountDown2SE");
                iAlertCount++;
            } 
        }

        if (19 <= fElapsedTime && fElapsedTime < 20)
        {
            uisSelf.spriteName = "numberCD11"; 
            GameinfoScript.CountNo = 11;

            if (iAlertCount == 19)
            {
                AudioMng.instance.playSE("asCountDown2SE");
                iAlertCount++;
            } 
        }

        if (20 <= fElapsedTime && fElapsedTime < 21)
        {
            uisSelf.spriteName = "numberCD10"; 
            GameinfoScript.CountNo = 10;

            if (iAlertCount == 20)
            {
                AudioMng.instance.playSE("asCountDown2SE");
                iAlertCount++;
            } 
        }

        if (21 <= fElapsedTime && fElapsedTime < 22)
        {
            uisSelf.spriteName = "numberCD09"; 
            GameinfoScript.CountNo = 9;

            if (iAlertCount == 21)
            {
                AudioMng.instance.playSE("asCountDown2SE");
                iAlertCount++;
            } 
        }

        if (22 <= fElapsedTime && fElapsedTime < 23)
        {
            uisSelf.spriteName = "numberCD08"; 
            GameinfoScript.CountNo = 8;

            if (iAlertCount == 22)
            {
                AudioMng.instance.playSE("asCountDown2SE");
                iAlertCount++;
            } 
        }

        if (23 <= fElapsedTime && fElapsedTime < 24)
        {
            uisSelf.spriteName = "numberCD07"; 
            GameinfoScript.CountNo = 7;

            if (iAlertCount == 23)
            {
                AudioMng.instance.playSE("asCountDown2SE");
                iAlertCount++;
            } 
        }

        if (24 <= fElapsedTime && fElapsedTime < 25)
        {
            uisSelf.spriteName = "numberCD06"; 
            GameinfoScript.CountNo = 6;

            if (iAlertCount == 24)
            {
                AudioMng.instance.playSE("asCountDown2SE");
                iAlertCount++;
            } 
        }

        if (25 <= fElapsedTime && fElapsedTime < 26)
        {
            uisSelf.spriteName = "numberCD05"; 
            GameinfoScript.CountNo = 5;

            if (iAlertCount == 25)
            {
                AudioMng.instance.playSE("asCountDown2SE");
                iAlertCount++;
            } 
        }

        if (26 <= fElapsedTime && fElapsedTime < 27)
        {
            uisSelf.spriteName = "numberCD04";
            GameinfoScript.CountNo = 4;

            if (iAlertCount == 26)
            {
                AudioMng.instance.playSE("asCountDown2SE");
                iAlertCount++;
            } 
        }

        if (27 <= fElapsedTime && fElapsedTime < 28)
        {
            uisSelf.spriteName = "numberCD03"; 
            GameinfoScript.CountNo = 3;

            if (iAlertCount == 27)
            {
                AudioMng.instance.playSE("asCountDown2SE");
                iAlertCount++;
            } 
        }

        if (28 <= fElapsedTime && fElapsedTime < 29)
        {
            uisSelf.spriteName = "numberCD02";
            GameinfoScript.CountNo = 2;

            if (iAlertCount == 28)
            {
                AudioMng.instance.playSE("asCountDown2SE");
                iAlertCount++;
            } 
        }

        if (29 <= fElapsedTime && fElapsedTime < 30)
        {
            uisSelf.spriteName = "numberCD01";
            GameinfoScript.CountNo = 1;

            if (iAlertCount == 29)
            {
                AudioMng.instance.playSE("asCountDown2SE");
                iAlertCount++;
            } 
        }

        // The last band shows numberCD00 with CountNo 0 for a full second before the time-out
        // branch below runs.
        if ( 30 <= fElapsedTime && fElapsedTime < 31)
        {
            uisSelf.spriteName = "numberCD00";
            GameinfoScript.CountNo = 0;

            if (iAlertCount == 30)
            {
                AudioMng.instance.playSE("asCountDown2SE");
                iAlertCount++;
            } 
        }

        // There is no upper bound here, so a single long frame that jumps straight past 31 still
        // triggers the time-out.
        if (31 <= fElapsedTime)
        {
            // Resetting fElapsedTime and clearing the flag stop the count, so the coroutine is
            // started only once.
            fElapsedTime = 0.0f;
            GameinfoScript.bCountDownFlg = false;

            StartCoroutine(WaitForBadEnd());
        }
    }

    private IEnumerator WaitForBadEnd()
    {
        // GameObject.Find returns only an active object with this name. If none is found, goPanel
        // is null and setting the parent below throws.
        GameObject goPanel = GameObject.Find("Panel");

        goRedPanel = Instantiate(
            Resources.Load("Prefabs/Red")
            ) as GameObject;

        // Parenting to the panel, then setting zero position and 1.1 scale, centres the overlay
        // and enlarges it by a tenth. Depth 5000 draws it above sprites of lower depth.
        goRedPanel.transform.parent = goPanel.transform;
        goRedPanel.transform.localPosition = new Vector3(0, 0, 0);
        goRedPanel.transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
        goRedPanel.GetComponent<UISprite>().depth = 5000;

        // This fades the overlay's alpha to 1 over 2 seconds. The 2.5-second wait leaves it fully
        // shown for half a second before the scene changes.
        TweenAlpha.Begin(goRedPanel, 2.0f, 1.0f);

        yield return new WaitForSeconds(2.5f);
        
        //Badシーン再生へ
        GameinfoScript.bBadEndFlg = true;
        // The flag is set before LoadLevel, so it already reads true when OpenningScene starts.
        Application.LoadLevel("OpenningScene");
    }
}
