// Stand-in for NGUI (not NGUI): a small working replacement of the members the scripts call.
// Widgets keep their depth, alpha, colour, sprite and text (a label prints "[text] ..." as its
// text is set); TweenAlpha really fades a widget's alpha over simulated time.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	[SerializeField] int widgetDepth;
	[SerializeField] float widgetAlpha = 1f;
	[SerializeField] Color widgetColor = new Color(1, 1, 1, 1);

	public int depth { get { return widgetDepth; } set { widgetDepth = value; } }

	public float alpha { get { return widgetAlpha; } set { widgetAlpha = value; } }

	public Color color { get { return widgetColor; } set { widgetColor = value; widgetAlpha = value.a; } }
}

public class UISprite : UIWidget
{
	[SerializeField] string sprite;
	[SerializeField] UIAtlas spriteAtlas;

	public string spriteName { get { return sprite; } set { sprite = value; } }

	public UIAtlas atlas { get { return spriteAtlas; } set { spriteAtlas = value; } }
}

public class UILabel : UIWidget
{
	[SerializeField] string labelText;
	[SerializeField] int lines;

	public string text
	{
		get { return labelText; }
		set { labelText = value; Engine.Log("[text] " + value); }
	}

	public int maxLineCount { get { return lines; } set { lines = value; } }
}

public class UIAtlas : MonoBehaviour
{
	[SerializeField] UIAtlas replacementAtlas;

	/// <summary>The atlas this one stands for: its sprites are then looked up there.</summary>
	public UIAtlas replacement { get { return replacementAtlas; } set { replacementAtlas = value; } }
}

/// <summary>Plays a widget's frames; the frames are art, so there is nothing to show here.</summary>
public class UISpriteAnimation : MonoBehaviour
{
	public void Reset() { }
}

public class UIButtonMessage : MonoBehaviour
{
	public string functionName;
}

/// <summary>Runs while enabled, from factor 0 to 1 over duration seconds, then turns itself off.</summary>
public class UITweener : MonoBehaviour
{
	public float duration = 1f;
	float factor;

	public void Reset()
	{
		factor = 0f;
		Sample(0f);
	}

	void Update()
	{
		factor = duration > 0f ? System.Math.Min(1f, factor + Time.deltaTime / duration) : 1f;
		Sample(factor);
		if (factor >= 1f) enabled = false;
	}

	protected virtual void Sample(float f) { }
}

public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 1f;

	protected override void Sample(float f)
	{
		GetComponent<UIWidget>().alpha = from + (to - from) * f;
	}

	public static TweenAlpha Begin(GameObject go, float duration, float alpha)
	{
		TweenAlpha comp = go.GetComponent<TweenAlpha>();
		if (comp == null) comp = go.AddComponent<TweenAlpha>();
		UIWidget widget = go.GetComponent<UIWidget>();
		comp.from = widget != null ? widget.alpha : 1f;
		comp.to = alpha;
		comp.duration = duration;
		comp.Reset();
		comp.enabled = true;
		return comp;
	}
}

public class TweenPosition : UITweener { }
