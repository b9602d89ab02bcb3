/*
 * Sets the render queue of this object's material and of each direct child's material to
 * _RenderQueue, which defaults to 4000.
 */
using UnityEngine;

public class RenderFrontThanNGUI : MonoBehaviour
{
	[SerializeField]
	private int _RenderQueue = 4000;

	private void Start()
	{
		base.renderer.material.renderQueue = this._RenderQueue;
		for (int i = 0; i < transform.childCount; i++)
		{
			transform.GetChild(i).gameObject.renderer.material.renderQueue = this._RenderQueue;
		}
	}
}
