/*
 * Bobs this object 15 local units down and back, endlessly, in linear half-second swings.
 */
using UnityEngine;

public class Arrow : MonoBehaviour
{
	void Start ()
	{
		//ひとまず、下方向への移動処理をして、ループポンちんで動かす
		iTween.MoveTo(gameObject, iTween.Hash("y", transform.localPosition.y-15, "easeType", "linear", "looptype", iTween.LoopType.pingPong, "isLocal", true, "time", 0.5f));

	}
}
