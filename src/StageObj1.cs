/*
 * Declares stage 1 scene references, two four-digit code strings and a talk flag as fields; no
 * methods act on them in this class.
 */
using UnityEngine;

public class StageObj1 : MonoBehaviour
{
	
	public GameObject goRedAll;
	public GameObject goMngObj;
	protected GameObject masterObj;
	protected GameManager gameManagerObj;
	protected GameObject goWingPen;
	protected GameObject goPaper;
	protected GameObject goPaperLoad;
	protected GameObject goBookInTrunk;
	protected string strLockWord = "1589";
	protected string secretWordShelf = "6425";
	protected bool bRedTalkFlg;
	protected GameObject zmItem1Arrow;
	

}
