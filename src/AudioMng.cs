/*
 * Central sound player that other scripts reach through the static instance. Sound effects use
 * clips assigned in the Inspector, and every effect is played through one shared AudioSource. BGM
 * and each ambient loop get their own AudioSource on the same GameObject, so they can play
 * alongside the effects. Awake must run before any caller uses instance, because it both publishes
 * the instance and creates the BGM and effect sources.
 */
using UnityEngine;
using System;

public class AudioMng : MonoBehaviour {

	/// <summary>
	/// Awake sets this with no check for an existing value. If two AudioMng objects wake, every
	/// caller reaches the one that woke last.
	/// </summary>
	public static AudioMng instance = null;
	
	#region 各効果音
	
	/// <summary>
	/// Each clip field name is also the string key that playSE matches. A new effect needs both a
	/// field here and a matching case in playSE.
	/// </summary>
	public AudioClip asClothSE = null;
	public AudioClip asButtonSE = null;
	public AudioClip asCancelSE = null;
	public AudioClip asDoorLockSE = null;
	public AudioClip asItemGetSE = null;
	public AudioClip asSafeButtonSE = null;
	public AudioClip asShelfOpenSE = null;
	public AudioClip asShineSE = null;
	public AudioClip asWoodSE = null;
	public AudioClip asStageStartSE = null;
	public AudioClip asStageClearSE = null;
	public AudioClip asZoomSE = null;
	public AudioClip asScrewSE = null;
	public AudioClip asPuniSE = null;

	public AudioClip asDoorOpentSE = null;
	public AudioClip asDoorKeyOpentSE = null;

	public AudioClip asMissSE = null;
	public AudioClip asPityanSE = null;

	public AudioClip asWalkSE = null;
	public AudioClip asBoxOpenSE = null;
	public AudioClip asIceBoxOpenSE = null;
	public AudioClip asPlantSE = null;
	public AudioClip asTinSE = null;
	
	public AudioClip asOvenSE = null;
	public AudioClip asWindowSE = null;
	public AudioClip asFrameSE = null;
	public AudioClip asMetalSE = null;
	public AudioClip asCartainSE = null;
	
	public AudioClip asWaterSE = null;
	public AudioClip asGataGataSE = null;
	public AudioClip asPiiiSE = null;
	public AudioClip asHandleSE = null;
	public AudioClip asGoshiSE = null;
	public AudioClip asBubbleSE = null;
	public AudioClip asCountDown2SE = null;
	
	#endregion
	
	#region 再生BGM見識用AudioSource
	
	/// <summary>
	/// These fields are not serialized, so they start null. They are created with AddComponent when
	/// first needed rather than wired in the Inspector.
	/// </summary>
	[NonSerializedAttribute] public AudioSource BGMsource;
	[NonSerializedAttribute] public AudioSource Watersource;
	[NonSerializedAttribute] public AudioSource Carsource;
	[NonSerializedAttribute] public AudioSource Bubblesource;
	[NonSerializedAttribute] public AudioSource Ovensource;
	private AudioSource SEsource;
	private AudioSource Firesource;
	private AudioSource Boilingsource;
	
	#endregion

    void Awake()
    {
        AudioMng.instance = this;
        // This uses Unity's overloaded null test on the component. Because the field is not
        // serialized it is normally null here, so each Awake adds a fresh AudioSource.
        if (!BGMsource)
        {
            this.BGMsource = this.gameObject.AddComponent<AudioSource>();
        }
        if (!SEsource)
        {
            this.SEsource = this.gameObject.AddComponent<AudioSource>();
        }
    }


	public void stopSound(){
	}
	
	#region BGM再生
	
	/// <summary>
	/// 指定の音楽をループ再生する。
	/// </summary>
	public void playBGM(string strSoundName = ""){
		// stopSound has an empty body, so only the BGMsource calls below change playback.
		stopSound();
		BGMsource.loop = true;
		BGMsource.Stop();
		// The name is a path under the Bgm folder of a Resources directory: playBGM("Title") loads
		// Bgm/Title. CountDown's playBGM("asCountDownSE") loads Bgm/asCountDownSE onto this
		// looping source and replaces whatever BGM was playing. When no asset matches, including
		// for the default empty name, Resources.Load returns null and the source has no clip.
		BGMsource.clip = (Resources.Load("Bgm/" + strSoundName) as AudioClip);
		BGMsource.Play();
	}

	#region ごきちゃ環境音
	public void playWater(){
		// The source is created on the first call. Later calls reuse it, reload the clip and
		// restart the loop from the beginning.
		if (!Watersource) {
			Watersource = this.gameObject.AddComponent<AudioSource>();
		}
		Watersource.loop = true;
		Watersource.clip = (Resources.Load("Bgm/Water") as AudioClip);
		Watersource.Play();
	}

	public void stopWater(){
		// playWater must run first, because the source only exists after it. The same holds for
		// stopOven, stopBubble and stopCar.
		Watersource.Stop();
	}

	public void playOven(){
		if (!Ovensource) {
			Ovensource = this.gameObject.AddComponent<AudioSource>();
		}
		Ovensource.loop = true;
		Ovensource.clip = (Resources.Load("Bgm/Oven") as AudioClip);
		Ovensource.Play();
	}
	
	public void stopOven(){
		Ovensource.Stop();
	}

	public void playBubble(){
		if (!Bubblesource) {
			Bubblesource = this.gameObject.AddComponent<AudioSource>();
		}
		Bubblesource.loop = true;
		Bubblesource.clip = (Resources.Load("Bgm/Bubble") as AudioClip);
		Bubblesource.Play();
	}
	
	public void stopBubble(){
		Bubblesource.Stop();
	}

	#endregion
	
	#region ミハ環境音

	public void playCar(){
		if(!Carsource){
			Carsource = this.gameObject.AddComponent<AudioSource>();
		}
		
		Carsource.loop = true;
		Carsource.clip = (Resources.Load("Bgm/Car") as AudioClip);
		Carsource.Play();
	}
	
	public void stopCar(){
		
		Carsource.Stop();
	}
	
	#endregion
	
	#endregion
	
	#region SE再生
	
	/// <summary>
	/// 指定の効果音を鳴らす。
	/// </summary>
	public void playSE(string strSoundName = ""){
		SEsource.Stop();
		
		// The name is matched exactly and case-sensitively against the field names. An unmatched
		// or empty name falls through every case, so the call only does the Stop above.
		switch (strSoundName) {
			case "asButtonSE":
				SEsource.PlayOneShot(this.asButtonSE);
				break;
			case "asClothSE":
				SEsource.PlayOneShot(this.asClothSE);
				break;
			case "asCancelSE":
				SEsource.PlayOneShot(this.asCancelSE);
				break;
			case "asItemGetSE":
				SEsource.PlayOneShot(this.asItemGetSE);
				break;
			case "asZoomSE":
				SEsource.PlayOneShot(this.asZoomSE);
				break;
			case "asScrewSE":
				SEsource.PlayOneShot(this.asScrewSE);
				break;
			case "asPuniSE":
				SEsource.PlayOneShot(this.asPuniSE);
				break;
			case "asSafeButtonSE":
				SEsource.PlayOneShot(this.asSafeButtonSE);
				break;
			case "asDoorLockSE":
				SEsource.PlayOneShot(this.asDoorLockSE);
				break;
			case "asStageClearSE":
				SEsource.PlayOneShot(this.asStageClearSE);
				break;
			case "asStageStartSE":
				SEsource.PlayOneShot(this.asStageStartSE);
				break;
			case "asDoorOpentSE":
				SEsource.PlayOneShot(this.asDoorOpentSE);
				break;
			case "asDoorKeyOpentSE":
				SEsource.PlayOneShot(this.asDoorKeyOpentSE);
				break;

			case "asWalkSE":
				SEsource.PlayOneShot(this.asWalkSE);
				break;
			case "asMissSE":
				SEsource.PlayOneShot(this.asMissSE);
				break;
			case "asPityanSE":
				SEsource.PlayOneShot(this.asPityanSE);
				break;

			//ごきちゃ
			case "asBoxOpenSE":
				SEsource.PlayOneShot(this.asBoxOpenSE);
				break;

			case "asIceBoxOpenSE":
				SEsource.PlayOneShot(this.asIceBoxOpenSE);
				break;

			case "asShelfOpenSE":
				SEsource.PlayOneShot(this.asShelfOpenSE);
				break;
	
			case "asShineSE":
				SEsource.PlayOneShot(this.asShineSE);
				break;
	
			case "asWoodSE":
				SEsource.PlayOneShot(this.asWoodSE);
				break;

			case "asPlantSE":
				SEsource.PlayOneShot(this.asPlantSE);
				break;

			case "asTinSE":
				SEsource.PlayOneShot(this.asTinSE);
				break;

			case "asOvenSE":
				SEsource.PlayOneShot(this.asOvenSE);
				break;
	
			case "asFrameSE":
				SEsource.PlayOneShot(this.asFrameSE);
				break;
			case "asMetalSE":
				SEsource.PlayOneShot(this.asMetalSE);
				break;
	
			case "asCartainSE":
				SEsource.PlayOneShot(this.asCartainSE);
				break;
	
			case "asWaterSE":
				SEsource.PlayOneShot(this.asWaterSE);
				break;
			case "asGataGataSE":
				SEsource.PlayOneShot(this.asGataGataSE);
				break;
			case "asPiiiSE":
				SEsource.PlayOneShot(this.asPiiiSE);
				break;
			case "asHandleSE":
				SEsource.PlayOneShot(this.asHandleSE);
				break;
			case "asGoshiSE":
				SEsource.PlayOneShot(this.asGoshiSE);
				break;
			case "asBubbleSE":
				SEsource.PlayOneShot(this.asBubbleSE);
				break;
			case "asCountDown2SE":
				SEsource.PlayOneShot(this.asCountDown2SE);
				break;
	
		}
	}
	
	#endregion
}
