// Stand-in for NGUI's widgets, tweens, grid and popup list (no NGUI here): they keep the values the game
// sets, and tweens play on game time.
using System.Collections.Generic;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;
	public int width = 100;
	public int height = 100;

	public float alpha { get { return color.a; } set { color.a = value; } }
}

public class UILabel : UIWidget
{
	public string text = string.Empty;
	public Color gradientTop = Color.white;
	public Color gradientBottom = Color.white;
}

public class UISprite : UIWidget
{
	public string spriteName = string.Empty;
	public float fillAmount = 1f;
}

/// <summary>Runs its onClick delegates, set in the scene, when tapped.</summary>
public class UIButton : MonoBehaviour
{
	public List<EventDelegate> onClick = new List<EventDelegate>();

	void OnClick() { EventDelegate.Execute(onClick); }
}

/// <summary>Plays once from its start when enabled, after delay, over duration; then switches itself off.</summary>
public abstract class UITweener : MonoBehaviour
{
	public float delay;
	public float duration = 1f;
	float m_fElapsed;

	public void ResetToBeginning()
	{
		m_fElapsed = 0f;
		Sample(0f);
	}

	void Update()
	{
		m_fElapsed += Time.deltaTime;
		float t = duration <= 0f ? 1f : System.Math.Clamp((m_fElapsed - delay) / duration, 0f, 1f);
		if (m_fElapsed < delay) return;
		Sample(t);
		if (t >= 1f)
		{
			m_fElapsed = 0f;
			enabled = false;
		}
	}

	protected abstract void Sample(float t);
}

public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 1f;

	protected override void Sample(float t)
	{
		UIWidget w = GetComponent<UIWidget>();
		if (w != null) w.alpha = from + (to - from) * t;
	}
}

public class TweenScale : UITweener
{
	public Vector3 from = Vector3.one;
	public Vector3 to = Vector3.one;

	protected override void Sample(float t) { transform.localScale = Vector3.Lerp(from, to, t); }
}

public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;

	protected override void Sample(float t) { transform.localPosition = Vector3.Lerp(from, to, t); }
}

/// <summary>Lays its active children out in one column, in name order.</summary>
public class UIGrid : MonoBehaviour
{
	public float cellHeight = 200f;

	public void Reposition()
	{
		List<Transform> list = new List<Transform>();
		foreach (Transform t in transform)
			if (t.gameObject.activeSelf) list.Add(t);
		list.Sort((a, b) => string.CompareOrdinal(a.name, b.name));
		for (int i = 0; i < list.Count; i++) list[i].localPosition = new Vector3(0f, -cellHeight * i, 0f);
	}
}

public class UIPopupList : MonoBehaviour
{
	public static UIPopupList current;
	public List<string> items = new List<string>();
	public List<EventDelegate> onChange = new List<EventDelegate>();
	string m_Selected;

	/// <summary>Setting a new value runs onChange with current pointing at this list, as NGUI does.</summary>
	public string value
	{
		get { return m_Selected; }
		set
		{
			if (m_Selected == value) return;
			m_Selected = value;
			UIPopupList before = current;
			current = this;
			EventDelegate.Execute(onChange);
			current = before;
		}
	}
}

public class EventDelegate
{
	public delegate void Callback();

	Callback m_Callback;

	public static void Add(List<EventDelegate> list, Callback callback) { list.Add(new EventDelegate { m_Callback = callback }); }

	public static void Execute(List<EventDelegate> list)
	{
		foreach (EventDelegate d in list.ToArray()) d.m_Callback();
	}
}
