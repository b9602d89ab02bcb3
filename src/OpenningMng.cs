/*
 * Runs a tap-through sequence of text pages with illustrations, either the opening or, when
 * GameinfoScript.bTrueEndFlg is set, the ending. Awake caches the children of goPanelBase and
 * their sprites and tweens. Start picks the first row of the TalkingFrameManager's stLoadText
 * table, shows it, starts music and frees the GameManager's background and frame. WaitForScene
 * fades in the black layer, then the text, then shows the tap button. nextTap moves to the next
 * row and counts taps, and once the count reaches its limit it loads the next scene.
 */
using System;
using System.Collections;
using UnityEngine;

public class OpenningMng : MonoBehaviour
{
	public GameObject goPanelBase;

	private GameObject goIllust;

	private GameObject goIllustED;

	private GameObject goWhiteFame;

	private GameObject goText;

	[NonSerialized]
	public UILabel uLbText;

	private GameObject goBlack;

	private GameObject goTextTapButton;

	private GameObject goEndTitle;

	private UISprite uisEndTitle;

	/// <summary>
	/// Page counter, compared with iTapMaxCount in nextTap; it starts at 1 because Start already
	/// shows the first page.
	/// </summary>
	private int iTapNo = 1;

	private GameManager gameManagerObj;

	[HideInInspector]
	public TalkingFrameManager GCtalkingframemanager;

	private UISprite uisIllust;

	private UISprite uisIllustED;

	private UISprite uisText;

	private string sTxtFileName;

	private TweenAlpha twaIllust;

	private TweenAlpha twaIllustED;

	private TweenAlpha twaText;

	private int iTapMaxCount;

	/// <summary>
	/// Row of stLoadText on screen; column 0 holds the text and column 1 the sprite name.
	/// </summary>
	private int iStartIndex;

	/// <summary>
	/// True only for the opening; nextTap uses it to pick goIllust over goIllustED.
	/// </summary>
	private bool bOpFlg;

	public GameObject goEndingPrefab;

	private UIAtlas newAtlas;

	private void Awake()
	{
		this.gameManagerObj = base.gameObject.GetComponent<GameManager>();
		this.GCtalkingframemanager = base.GetComponent<TalkingFrameManager>();
		GameinfoScript.bGbMngFlg = true;
		this.goIllust = this.goPanelBase.transform.FindChild("Illust").gameObject;
		this.goIllustED = this.goPanelBase.transform.FindChild("IllustED").gameObject;
		this.goWhiteFame = this.goPanelBase.transform.FindChild("WhiteFame").gameObject;
		this.goText = this.goPanelBase.transform.FindChild("Text").gameObject;
		this.uLbText = ((!(this.goText != null)) ? null : (this.goText.GetComponent("UILabel") as UILabel));
		this.goTextTapButton = this.goPanelBase.transform.FindChild("TextTap").gameObject;
		this.goBlack = this.goPanelBase.transform.FindChild("Black").gameObject;
		this.goEndTitle = this.goPanelBase.transform.FindChild("EndTitle").gameObject;
		this.uisEndTitle = this.goEndTitle.GetComponent<UISprite>();
		this.uisIllust = this.goIllust.GetComponent<UISprite>();
		this.uisIllustED = this.goIllustED.GetComponent<UISprite>();
		this.twaIllust = this.goIllust.GetComponent<TweenAlpha>();
		this.twaIllustED = this.goIllustED.GetComponent<TweenAlpha>();
		this.twaText = this.goText.GetComponent<TweenAlpha>();
		AdsManager.Instance.ImobileIconVIewSetting(false);
	}

	private void Start()
	{
		// The ending starts at row 10 with limit 9: taps 1 to 8 show rows 10 to 17, and the ninth
		// tap loads AllClearScene.
		if (GameinfoScript.bTrueEndFlg)
		{
			this.iStartIndex = 10;
			this.iTapMaxCount = 9;
			this.sTxtFileName = "ED_Illust";
			this.ViewText(this.GCtalkingframemanager.stLoadText[this.iStartIndex, 0]);
			// Gives the ending sprite the atlas held by goEndingPrefab, so that the sprite names
			// in the ending rows can be found.
			this.newAtlas = (UIAtlas)this.goEndingPrefab.GetComponent("UIAtlas");
			this.uisIllustED.atlas = this.newAtlas;
			this.uisIllustED.spriteName = "ED_Illust01";
			this.uisIllustED.spriteName = this.GCtalkingframemanager.stLoadText[this.iStartIndex, 1];
			AudioMng.instance.playBGM("Orugoru");
		}
		else
		{
			// The opening starts at row 0 with limit 8: rows 0 to 6 are shown, and the eighth tap
			// loads StageStart.
			this.iStartIndex = 0;
			this.ViewText(this.GCtalkingframemanager.stLoadText[this.iStartIndex, 0]);
			this.goIllust.SetActive(true);
			this.twaIllust.enabled = true;
			this.goIllustED.SetActive(false);
			this.iTapMaxCount = 8;
			this.bOpFlg = true;
			AudioMng.instance.playBGM("Opening");
		}
		this.GCtalkingframemanager.StartOp(this.iStartIndex);
		this.goBlack.SetActive(true);
		base.StartCoroutine(this.WaitForScene());
		this.goTextTapButton.SetActive(false);
		// Destroys the GameManager's background and frame and clears its references to them, so
		// the following UnloadUnusedAssets can free their assets.
		UnityEngine.Object.Destroy(this.gameManagerObj.goBg);
		this.gameManagerObj.goBg = null;
		UnityEngine.Object.Destroy(this.gameManagerObj.goFrame);
		this.gameManagerObj.goFrame = null;
		Resources.UnloadUnusedAssets();
	}

	private void Update()
	{
	}

	/// <summary>
	/// The tap button shows up about 2.2 seconds after the fades begin (0.7 s plus 1.5 s), so a
	/// page cannot be skipped while it is still fading in.
	/// </summary>
	private IEnumerator WaitForScene()
	{
		this.goBlack.SetActive(true);
		this.goBlack.GetComponent<TweenAlpha>().enabled = true;
		yield return new WaitForSeconds(0.7f);
		this.goText.SetActive(true);
		this.twaText.enabled = true;
		yield return new WaitForSeconds(1.5f);
		this.goTextTapButton.SetActive(true);
	}

	private IEnumerator nextTap()
	{
		this.iTapNo++;
		this.iStartIndex++;
		// Reaching the limit ends the sequence. The ending goes to AllClearScene; the opening sets
		// challengeStageNum to 1 and goes to StageStart.
		if (this.iTapNo == this.iTapMaxCount)
		{
			if (GameinfoScript.bTrueEndFlg)
			{
				this.goTextTapButton.SetActive(false);
				this.goTextTapButton.SetActive(true);
				UnityEngine.Object.Destroy(this.goIllust);
				UnityEngine.Object.Destroy(this.goIllustED);
				UnityEngine.Object.Destroy(this.goEndTitle);
				this.goIllust = null;
				this.goIllustED = null;
				this.goEndTitle = null;
				UnityEngine.Object.Destroy(this.goTextTapButton);
				this.goTextTapButton = null;
				Resources.UnloadUnusedAssets();
				Application.LoadLevel("AllClearScene");
				UnityEngine.Object.Destroy(this.goText);
				this.goText = null;
				yield break;
			}
			UnityEngine.Object.Destroy(this.goIllust);
			this.goIllust = null;
			UnityEngine.Object.Destroy(this.goTextTapButton);
			this.goTextTapButton = null;
			Resources.UnloadUnusedAssets();
			GameinfoScript.challengeStageNum = 1;
			Application.LoadLevel("StageStart");
			UnityEngine.Object.Destroy(this.goBlack);
			this.goBlack = null;
			yield break;
		}
		// A tap past the limit also goes to AllClearScene.
		if (this.iTapNo > this.iTapMaxCount)
		{
			UnityEngine.Object.Destroy(this.goIllust);
			UnityEngine.Object.Destroy(this.goIllustED);
			UnityEngine.Object.Destroy(this.goEndTitle);
			this.goIllust = null;
			this.goIllustED = null;
			this.goEndTitle = null;
			UnityEngine.Object.Destroy(this.goTextTapButton);
			this.goTextTapButton = null;
			Resources.UnloadUnusedAssets();
			Application.LoadLevel("AllClearScene");
			yield break;
		}
		// Hides everything and rewinds the tweens, so the fade-ins started below play again from
		// the start.
		this.resetObj();
		this.ViewText(this.GCtalkingframemanager.stLoadText[this.iStartIndex, 0]);
		if (this.bOpFlg)
		{
			this.uisIllust.spriteName = this.GCtalkingframemanager.stLoadText[this.iStartIndex, 1];
			this.goIllust.SetActive(true);
			this.twaIllust.enabled = true;
		}
		else
		{
			this.uisIllustED.spriteName = this.GCtalkingframemanager.stLoadText[this.iStartIndex, 1];
			if (this.goIllustED)
			{
				this.goIllustED.SetActive(true);
			}
			this.twaIllustED.enabled = true;
		}
		// Runs the fade sequence again for the new page and brings the tap button back afterwards.
		base.StartCoroutine(this.WaitForScene());
		yield break;
	}

	/// <summary>
	/// Each object is checked first, because the end branches destroy some of them and set the
	/// references to null.
	/// </summary>
	private void resetObj()
	{
		if (this.goTextTapButton)
		{
			this.goTextTapButton.SetActive(false);
		}
		if (this.goIllust)
		{
			this.goIllust.SetActive(false);
		}
		if (this.goIllustED)
		{
			this.goIllustED.SetActive(false);
		}
		if (this.goText)
		{
			this.goText.SetActive(false);
		}
		if (this.twaIllust)
		{
			this.twaIllust.enabled = false;
		}
		if (this.twaIllustED)
		{
			this.twaIllustED.enabled = false;
		}
		if (this.twaText)
		{
			this.twaText.enabled = false;
		}
		// Each tween is reset only after it has been disabled, so it stays still until it is
		// enabled again.
		if (this.twaIllust)
		{
			this.twaIllust.Reset();
		}
		if (this.twaIllustED)
		{
			this.twaIllustED.Reset();
		}
		if (this.twaText)
		{
			this.twaText.Reset();
		}
		if (this.goBlack)
		{
			this.goBlack.GetComponent<TweenAlpha>().Reset();
		}
	}

	public void ViewText(string Text)
	{
		// An '@' in the table text marks a line break.
		Text = Text.Replace('@', '\n');
		this.uLbText.text = Text;
	}

	/// <summary>
	/// This overload with no argument clears the label.
	/// </summary>
	public void ViewText()
	{
		this.uLbText.text = string.Empty;
	}
}
