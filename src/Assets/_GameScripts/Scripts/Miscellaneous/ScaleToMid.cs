/*
 * On every physics step, scales this element down the farther its parent Showcase sits from
 * mDistanceFromMid along the scroll panel's x axis. The y position is scaled by the same ratio.
 */
using UnityEngine;

public class ScaleToMid : MonoBehaviour {
	
	public float mDistanceFromMid;
	
	float mRatioToHeight;
	float mStartHeight;
	float mStartY;
	float mStartWidth;
	
	UIScrollView mDrag;
	
	void Start () {
		InitTheSkills();
	}
	
	void InitTheSkills()
	{
		mDrag = NGUITools.FindInParents<UIScrollView>(gameObject);
		
		// The starting scale and y are captured once, so each step scales from them and shrinking
		// never compounds.
		mStartHeight = GetComponent<Transform>().localScale.y;
		mStartWidth = GetComponent<Transform>().localScale.x;
		mStartY = GetComponent<Transform>().localPosition.y;
	}
	
	void FixedUpdate()
	{
		float dPosition = Mathf.Abs(mDrag.panel.cachedTransform.localPosition.x-mDistanceFromMid+NGUITools.FindInParents<Showcase>(gameObject).GetComponent<Transform>().localPosition.x);
		
		float ratioScale = 1.0f;
		if(dPosition != 0.0f)
		{
			// The ratio is min(1, 0.5 + 75/d), and a distance of 0 keeps 1. For example, d = 150
			// gives 1.0, or 0.9 after the factor below, and d = 300 gives 0.75, or 0.675. As
			// distance grows the ratio tends toward 0.5.
			ratioScale = 0.5f + 75.0f / dPosition;
		}
		if(ratioScale > 1.0f)
			ratioScale = 1.0f;

		float re = mStartHeight * ratioScale *0.9f;
		float re2 = mStartWidth * ratioScale *0.9f;
		
		GetComponent<Transform>().localScale = new Vector3(re2, re, 1.0f);
		GetComponent<Transform>().localPosition = new Vector3(
			GetComponent<Transform>().localPosition.x,
			mStartY*ratioScale,
			GetComponent<Transform>().localPosition.z);
	}
}
