/*
 * Picks the ending or opening presentation once when the scene starts: Start checks the ending
 * flags on GameinfoScript in a fixed order, plays the matching BGM and swaps the illustration
 * sprite through the UISprite that Awake cached from goIllust.
 */
using UnityEngine;
using MyLibrary;

public class OpEdController : MonoBehaviour {
	public GameObject goButtonNext;
    public GameObject goIllust;
	
    protected UISprite IllustSprite;
    
    protected GameObject masterObj;
	protected GameManager gameManagerObj;

	private void Awake(){
		gameManagerObj = this.gameObject.GetComponent<GameManager>();
		IllustSprite = goIllust.GetComponent<UISprite>();
	}

	void Update(){
		
	}

	void Start () {
        
		// Only the first flag that is set counts; with none set the opening BGM plays and the
		// sprite keeps its scene value.
		if(GameinfoScript.bBadEndFlg){
			AudioMng.instance.playBGM ("asBadEndSE");
            IllustSprite.spriteName = "Text_EndBad";
		}else if(GameinfoScript.bNomalEnd1Flg){
			AudioMng.instance.playBGM ("asNormalEndSE");
            IllustSprite.spriteName = "Text_EndNormal1";
		}else if(GameinfoScript.bNomalEnd2Flg){
			AudioMng.instance.playBGM ("asNormalEndSE");
            IllustSprite.spriteName = "Text_EndNormal2";
		}else if(GameinfoScript.bTrueEndFlg){
			AudioMng.instance.playBGM ("asTrueEndSE");
            IllustSprite.spriteName = "Text_EndTrue";
		}else{
			AudioMng.instance.playBGM ("asOpeningSE");
		}
    }

}
