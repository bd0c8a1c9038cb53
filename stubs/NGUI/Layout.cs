// Stand-in for NGUI's layout helpers (UIGrid, UICenterOnChild).
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIGrid : MonoBehaviour
{
	public enum Sorting { None, Custom }

	public Sorting sorting = Sorting.None;
	public float cellWidth = 200f;
	public Comparison<Transform> onCustomSort;
	bool mReposition;

	public bool repositionNow { set { if (value) mReposition = true; } }

	void Start()
	{
		Reposition();
	}

	void Update()
	{
		if (mReposition) Reposition();
	}

	public List<Transform> GetChildList()
	{
		List<Transform> list = new List<Transform>();
		foreach (Transform t in transform)
			if (NGUITools.GetActive(t.gameObject)) list.Add(t);
		if (sorting == Sorting.Custom && onCustomSort != null) list.Sort(onCustomSort);
		return list;
	}

	// one row going right, each cell cellWidth wide
	public void Reposition()
	{
		mReposition = false;
		int x = 0;
		foreach (Transform t in GetChildList())
			t.localPosition = new Vector3(cellWidth * x++, 0f, t.localPosition.z);
	}
}

public class UICenterOnChild : MonoBehaviour
{
	public SpringPanel.OnFinished onFinished;
	GameObject mCenteredObject;

	public GameObject centeredObject { get { return mCenteredObject; } }

	// the centre of the clipped area in the panel's space; without a scroll view, the origin of the parent's space
	static Vector3 Center(UIPanel panel)
	{
		if (panel == null) return Vector3.zero;
		Vector4 clip = panel.finalClipRegion;
		return new Vector3(clip.x, clip.y, 0f);
	}

	Vector3 InPanelSpace(UIPanel panel, Transform t)
	{
		Transform space = panel != null ? panel.cachedTransform : transform.parent;
		return space != null ? space.InverseTransformPoint(t.position) : t.position;
	}

	// centre on the active child that is nearest to the centre of the view
	public void Recenter()
	{
		UIScrollView sv = NGUITools.FindInParents<UIScrollView>(gameObject);
		UIPanel panel = sv != null ? sv.panel : null;
		Vector3 pick = Center(panel);
		if (sv != null)
		{
			pick = pick - sv.currentMomentum * (sv.momentumAmount * 0.1f);
			sv.currentMomentum = Vector3.zero;
		}
		float min = float.MaxValue;
		Transform closest = null;
		foreach (Transform t in transform)
		{
			if (!t.gameObject.activeInHierarchy) continue;
			float sqrDist = Vector3.SqrMagnitude(InPanelSpace(panel, t) - pick);
			if (sqrDist < min)
			{
				min = sqrDist;
				closest = t;
			}
		}
		CenterOn(closest);
	}

	// with a scroll view the panel springs to the target and onFinished follows when it arrives
	public void CenterOn(Transform target)
	{
		mCenteredObject = target != null ? target.gameObject : null;
		if (target == null) return;
		UIScrollView sv = NGUITools.FindInParents<UIScrollView>(gameObject);
		UIPanel panel = sv != null ? sv.panel : null;
		if (panel == null)
		{
			if (onFinished != null) onFinished();
			return;
		}
		Vector3 offset = InPanelSpace(panel, target) - Center(panel);
		if (sv.scale.x == 0f) offset.x = 0f;
		if (sv.scale.y == 0f) offset.y = 0f;
		offset.z = 0f;
		SpringPanel.Begin(panel.gameObject, panel.cachedTransform.localPosition - offset, 8f).onFinished = onFinished;
	}
}
