// Stand-in for NGUI's panels and scrolling (UIRoot, UIPanel, UIScrollView, UIDragScrollView, SpringPanel).
using UnityEngine;

/// <summary>
/// UIRoot has no behaviour in this stub, unlike NGUI's, which scales the UI below it to fit the
/// screen.
/// </summary>
public class UIRoot : MonoBehaviour
{
}

public class UIPanel : UIRect
{
	public Vector4 baseClipRegion = new Vector4(0f, 0f, 300f, 200f);
	// moves against the panel's transform while it scrolls, so the clipped area stays in place
	internal Vector3 clipOffset = Vector3.zero;
	float mAlpha = 1f;

	public override float alpha
	{
		get { return mAlpha; }
		set { mAlpha = Mathf.Clamp01(value); }
	}

	public Vector4 finalClipRegion
	{
		get { return new Vector4(baseClipRegion.x + clipOffset.x, baseClipRegion.y + clipOffset.y, baseClipRegion.z, baseClipRegion.w); }
	}
}

public class UIScrollView : MonoBehaviour
{
	public delegate void OnDragNotification();
	public delegate void OnScroll(float delta);

	public Vector3 scale = new Vector3(1f, 0f, 0f);
	public float momentumAmount = 35f;
	public UIProgressBar horizontalScrollBar;
	public UIProgressBar verticalScrollBar;
	public Vector3 currentMomentum = Vector3.zero;
	public OnDragNotification onDragFinished;
	public OnDragNotification onStoppedMoving;
	public OnScroll onScroll;

	public UIPanel panel { get { return GetComponent<UIPanel>(); } }

	public void UpdateScrollbars()
	{
		UpdateScrollbars(true);
	}

	// sets the scroll bars from how far the content (the widgets below) reaches past the clipped area on each side
	public void UpdateScrollbars(bool recalculateBounds)
	{
		UIPanel p = panel;
		if (p == null) return;
		UIWidget[] widgets = GetComponentsInChildren<UIWidget>();
		if (widgets.Length == 0) return;
		float minX = float.MaxValue, maxX = float.MinValue, minY = float.MaxValue, maxY = float.MinValue;
		foreach (UIWidget w in widgets)
		{
			Vector3 pos = transform.InverseTransformPoint(w.cachedTransform.position);
			minX = Mathf.Min(minX, pos.x - w.width * 0.5f);
			maxX = Mathf.Max(maxX, pos.x + w.width * 0.5f);
			minY = Mathf.Min(minY, pos.y - w.height * 0.5f);
			maxY = Mathf.Max(maxY, pos.y + w.height * 0.5f);
		}
		Vector4 clip = p.finalClipRegion;
		SetBar(horizontalScrollBar, clip.x - clip.z * 0.5f - minX, maxX - clip.x - clip.z * 0.5f, false);
		SetBar(verticalScrollBar, clip.y - clip.w * 0.5f - minY, maxY - clip.y - clip.w * 0.5f, true);
	}

	static void SetBar(UIProgressBar bar, float before, float after, bool inverted)
	{
		if (bar == null) return;
		float padding = Mathf.Max(before, 0f) + Mathf.Max(after, 0f);
		if (inverted) bar.value = padding > 0.001f ? 1f - Mathf.Max(before, 0f) / padding : 0f;
		else bar.value = padding > 0.001f ? Mathf.Max(before, 0f) / padding : 1f;
	}
}

/// <summary>
/// This stub's body is empty, so presses, drags and scroll-wheel input on its object reach no
/// scroll view, unlike NGUI's, which passes them on to the UIScrollView it belongs to.
/// </summary>
public class UIDragScrollView : MonoBehaviour
{
}

public class SpringPanel : MonoBehaviour
{
	public delegate void OnFinished();

	public Vector3 target;
	public float strength;
	public OnFinished onFinished;

	public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
	{
		SpringPanel sp = go.GetComponent<SpringPanel>();
		if (sp == null) sp = go.AddComponent<SpringPanel>();
		sp.target = pos;
		sp.strength = strength;
		sp.onFinished = null;
		sp.enabled = true;
		return sp;
	}

	void Update()
	{
		Transform trans = transform;
		Vector3 before = trans.localPosition;
		Vector3 after = Vector3.Lerp(before, target, Mathf.Clamp01(strength * Time.deltaTime));
		bool arrived = Vector3.SqrMagnitude(after - target) < 0.01f;
		if (arrived)
		{
			after = target;
			enabled = false;
		}
		trans.localPosition = after;
		UIPanel panel = GetComponent<UIPanel>();
		if (panel != null) panel.clipOffset -= after - before;
		UIScrollView sv = GetComponent<UIScrollView>();
		if (sv != null) sv.UpdateScrollbars(false);
		if (arrived && onFinished != null) onFinished();
	}
}
