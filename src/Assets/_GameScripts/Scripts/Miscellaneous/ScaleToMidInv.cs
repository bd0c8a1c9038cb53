/*
 * Applies the same distance-based scaling as ScaleToMid, without its extra 0.9 factor. The
 * distance is measured from the parent Showcase, or from a parent ShopShowcase when there is no
 * Showcase.
 */
using UnityEngine;

public class ScaleToMidInv : MonoBehaviour {
	
	public float mDistanceFromMid;
	
	float mRatioToHeight;
	float mStartHeight;
	float mStartY;
	float mStartWidth;
	
	UIScrollView mDrag;
	
	public float mRightAndLeftDistance = 50.0f;
	public float mFullAlphaDistance = 300.0f;
	public float mDistanceToFade = 75.0f;
	
	void Start () {
		InitTheSkills();
	}
	
	void InitTheSkills()
	{
		mDrag = NGUITools.FindInParents<UIScrollView>(gameObject);
		
		// Without a parent UIScrollView the start values stay 0, and FixedUpdate does nothing.
		if (mDrag != null){
			mStartHeight = GetComponent<Transform>().localScale.y;
			mStartWidth = GetComponent<Transform>().localScale.x;
			mStartY = GetComponent<Transform>().localPosition.y;
		}
	}
	
	void FixedUpdate(){
		if (mDrag != null){
			float dPosition = 0.0f;
			
			if (NGUITools.FindInParents<Showcase>(gameObject) != null){
				dPosition =
					mDrag.panel.cachedTransform.localPosition.x
					- mDistanceFromMid
					+ NGUITools.FindInParents<Showcase>(gameObject).GetComponent<Transform>().localPosition.x;
			} else {
				dPosition =
					mDrag.panel.cachedTransform.localPosition.x
					- mDistanceFromMid
					+ NGUITools.FindInParents<ShopShowcase>(gameObject).GetComponent<Transform>().localPosition.x;
			}
			
			float xDistance = Mathf.Abs(dPosition);
			
			float ratioScale = 1.0f;
			if(xDistance != 0.0f)
			{
				// For example, dPosition = -225 gives xDistance 225 and ratio 0.5 + 75/225, about
				// 0.833. Elements near the middle stay at full size.
				ratioScale = 0.5f + 75.0f / xDistance;
			}
			if(ratioScale > 1.0f){
				ratioScale = 1.0f;
			}

			// Without ScaleToMid's 0.9 factor, a centred element returns exactly to its starting
			// size.
			float re = mStartHeight * ratioScale;
			float re2 = mStartWidth * ratioScale;
			
			GetComponent<Transform>().localScale = new Vector3(re2, re, 1.0f);
			GetComponent<Transform>().localPosition = new Vector3(
				GetComponent<Transform>().localPosition.x,
				mStartY*ratioScale,
				GetComponent<Transform>().localPosition.z);
			
			float alphaRatio;
			
			if (dPosition < 0f){
				xDistance -= mRightAndLeftDistance;
			} else {
				alphaRatio = 1f - (xDistance - mFullAlphaDistance)/mDistanceToFade;
				if (alphaRatio < 0f){
					alphaRatio = 0f;
				}
				
				if (GetComponent<UIPanel>() == null){
					gameObject.AddComponent<UIPanel>();
				}
			}
		}	
	}
}
