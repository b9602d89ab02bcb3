/*
 * Plays a bad-end sequence of illustration and text pages. Each page fades in the black backdrop
 * and the illustration, shows the text 0.7 seconds later, and shows the tap button after another
 * 1.5 seconds. nextTap moves through the pages and ends at a card step. There zoomOutCard records
 * progress in PlayerPrefs and shows the end buttons that lead to retry, title or gallery.
 */
using UnityEngine;
using System.Collections;

public class BadEndMng : MonoBehaviour {

    public GameObject goPanelBase;

    private GameObject goIllust;
    private GameObject goText;
    private GameObject goBlack;
    private GameObject goTextTapButton;
    private GameObject goZoom;
    private GameObject goButtons;

    private UISprite uisIllust;
    private UISprite uisText;

    private TweenAlpha twaIllust;
    private TweenAlpha twaText;

    private int iTapNo = 0;

	void Awake () {
	
        GameinfoScript.bGbMngFlg = true;

        // FindChild searches only direct children, so goPanelBase must hold children named Illust,
        // Text, TextTap, Black, Zoom and Buttons. A missing one makes .gameObject throw here.
        goIllust = goPanelBase.transform.FindChild("Illust").gameObject;
        goText = goPanelBase.transform.FindChild("Text").gameObject;
        goTextTapButton = goPanelBase.transform.FindChild("TextTap").gameObject;
        goBlack = goPanelBase.transform.FindChild("Black").gameObject;
        goZoom = goPanelBase.transform.FindChild("Zoom").gameObject;
        goButtons = goPanelBase.transform.FindChild("Buttons").gameObject;

        uisIllust = goIllust.GetComponent<UISprite>();
        uisText = goText.GetComponent<UISprite>();

        twaIllust = goIllust.GetComponent<TweenAlpha>();
        twaText = goText.GetComponent<TweenAlpha>();
	}
	
    void Start()
    {
        goZoom.SetActive(false);
        goButtons.SetActive(false);
        goBlack.SetActive(true);

        uisIllust.spriteName = "common_BadEnd1illust";
        uisText.spriteName = "common_BadEnd1";
        // The coroutine runs synchronously up to its first wait, so the SetActive(false) below
        // still hides the tap button. The coroutine shows it again 2.2 seconds later.
        StartCoroutine( WaitForScene() );
        goTextTapButton.SetActive(false);
    }
    
	void Update () {
	
	}

    private IEnumerator WaitForScene()
    {
        // 少し待機
        goBlack.SetActive(true);
        goBlack.GetComponent<TweenAlpha>().enabled = true;

        goIllust.SetActive(true);
        twaIllust.enabled = true;

        yield return new WaitForSeconds(0.7f);

        goText.SetActive(true);
        twaText.enabled = true;

        yield return new WaitForSeconds(1.5f);

        goTextTapButton.SetActive(true);
    }

    void nextTap()
    {
        iTapNo += 1;
        
        resetObj();
        
        // Tap 1 shows page two, and tap 2 keeps that illustration with the third text. Tap 3 goes
        // straight to zoomOutCard when iGalleryNo07 is already 1 and otherwise shows the Zoom
        // object. Later calls match no case, so they only hide the page through resetObj.
        switch (iTapNo)
        {
            case 1:
                uisIllust.spriteName = "common_BadEnd2illust";
                uisText.spriteName = "common_BadEnd2";
                StartCoroutine(WaitForScene());
                break;

            case 2:
                uisIllust.spriteName = "common_BadEnd2illust";
                uisText.spriteName = "common_BadEnd3";
                StartCoroutine(WaitForScene());
                break;

            case 3:

                if (PlayerPrefs.GetInt("iGalleryNo07") == 1)
                {
                    zoomOutCard();
                    break;
                }

                goZoom.SetActive(true);
                break;
        }
    }

    void resetObj()
    {
        goTextTapButton.SetActive(false);
        goIllust.SetActive(false);
        goText.SetActive(false);

        twaIllust.enabled = false;
        twaText.enabled = false;

        // Rewinding the tweens lets the next enable replay each fade from its start.
        twaIllust.Reset();
        twaText.Reset();
        goBlack.GetComponent<TweenAlpha>().Reset();
    }

    void zoomOutCard()
    {
        // Setting iGalleryNo07 to 1 makes later runs skip the Zoom step at tap 3. iBadEnd set to 2
        // is the value that retryGame checks.
        PlayerPrefs.SetInt("iGalleryNo07", 1);
        PlayerPrefs.SetInt("iBadEnd", 2);

        resetObj();

        goZoom.SetActive(false);
        uisText.spriteName = "common_BadEnd3";

        twaText.enabled = true;
        goText.SetActive(true);
        goButtons.SetActive(true);
        goBlack.GetComponent<TweenAlpha>().enabled = true;
    }

    void moreAppMove()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.amoad.amoadsdk.unity.WallPlugin");
    
        AndroidJavaClass jup = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        // The current Android activity, read from UnityPlayer's static field, is passed to the
        // plugin's static showWall method.
        AndroidJavaObject jo = jup.GetStatic<AndroidJavaObject>("currentActivity");

        jc.CallStatic("showWall", new object[]{jo});
    }

    void retryGame()
    {
        // Retry goes back only when the stored bad-end value is 2, which zoomOutCard stores once
        // the end buttons are shown.
        if (PlayerPrefs.GetInt("iBadEnd") == 2 )
            Application.LoadLevel("MainScene1");

        return;
    }

    void toTitle()
    {
        Application.LoadLevel("TopScene");
    }

    void toGallery()
    {
        Application.LoadLevel("GalleryScene");
    }

    void callLine()
    {
        Application.OpenURL("http://share.example/line");
    }

    void callTwitter()
    {
        Application.OpenURL("http://share.example/twitter");
    }
}
