/*
 * Publishes the AudioManager through a static instance, alongside inspector-assigned AudioSource
 * fields for BGM and sound effects, one field per clip. The controllers shown here play their
 * sounds through AudioMng.instance instead.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour
{
	public static AudioManager instance;
	
	//効果音は、AudioSourceを使用した案
    public AudioSource BgmClear;
	public AudioSource BgmClearEnding;
	public AudioSource BgmPlay;
	public AudioSource BgmTitle;

	public AudioSource Button;
	public AudioSource Button2;
	public AudioSource Clear;
	public AudioSource CoolerBox;
	public AudioSource DoorClose;
	public AudioSource DoorOpen;
	public AudioSource ItemGet;
	public AudioSource LunchBox;
	public AudioSource Memo;
	public AudioSource SafeButton;
	public AudioSource SafeOpen;
	public AudioSource SafePanel;
	public AudioSource Start;
	public AudioSource Stg2Staff1;

	public AudioSource Stg2Staff2;
	public AudioSource Stg3Staff1;
	public AudioSource Stg5Water;
	public AudioSource Stg5Water2;
	public AudioSource Stg6Staff1;
	public AudioSource Stg6Staff2;
	public AudioSource Stg8Mog;
	public AudioSource Stg9MusicStart;
	public AudioSource Stg9Music;
	public AudioSource Stg9Seat;
	public AudioSource Stg9Screw;
	public AudioSource Stg10Hole;
	public AudioSource Stg10Rope1;
	public AudioSource Stg10Rope2;
	public AudioSource Stg10Smoke;
	public AudioSource Stg10Staff1;

	
	
	/// <summary>
	/// Each Awake overwrites instance, so the last AudioManager to wake is the one reachable
	/// through it.
	/// </summary>
	void Awake (){
		instance = this;
	}
	
}
