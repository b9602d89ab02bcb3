/*
 * Makes the sprite blink. A coroutine fades it in and out changeNum times, and Update restarts the
 * coroutine after more than 3.5 seconds without blinking.
 */
using UnityEngine;
using System.Collections;

public class Crystal : MonoBehaviour 
{
    private float totalTime;
    private float keikaTime;

    public int changeNum = 4;
    public float waitTime = 1.0f;
    private UISprite uisImg;

    /// <summary>
    /// This is true while the coroutine runs, which freezes keikaTime so the 3.5-second pause
    /// counts only the time between runs.
    /// </summary>
    private bool bCrystalFlashFlg = false;

	// Use this for initialization
	void Start () {

        totalTime = changeNum + waitTime * 2;
        uisImg = (UISprite)gameObject.GetComponent("UISprite");

        StartCoroutine("changeSpriteStatus");
	}



	
	// Update is called once per frame
	void Update () 
    {
        if ( !bCrystalFlashFlg) {
            keikaTime += Time.deltaTime;
        }

        if( 3.5f < keikaTime ) {
            StartCoroutine("changeSpriteStatus");
            keikaTime = 0.0f;
        }

    }

    private IEnumerator changeSpriteStatus(){

        bCrystalFlashFlg = true;

        // With changeNum 4 and waitTime 1.0, one run lasts 8 seconds and each fade takes about
        // 0.67 seconds.
        for( int i = 1; i <= changeNum; i++ ) {
            yield return new WaitForSeconds( waitTime );
            TweenAlpha.Begin( gameObject, waitTime/1.5f, 1.0f );

            yield return new WaitForSeconds(waitTime);
            TweenAlpha.Begin(gameObject, waitTime / 1.5f, 0);

        }

        bCrystalFlashFlg = false;

        yield break;
    }
}
