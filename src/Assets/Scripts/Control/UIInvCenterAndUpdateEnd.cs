using UnityEngine;

/// <summary>
/// Attaching this script to an object will make the scroll view constrain its content such that it's always centered on some object.
/// Example use: scrollable list of items where you want the centered item to be scaled, bolder, or have extra stuff shown.
/// </summary>

[AddComponentMenu("NGUI/Interaction/Center On Child")]
public class UIInvCenterAndUpdateEnd : MonoBehaviour
{
    /// <summary>
    /// Strength of the spring used to snap the object to center.
    /// </summary>

    public float springStrength = 8f;

    public GameManager mGameManager;
    float scrollValue;

    /// <summary>
    /// Callback triggered when the centering operation completes.
    /// </summary>

    public SpringPanel.OnFinished onFinished;

    UIScrollView mDrag;
    GameObject mCenteredObject;

    /// <summary>
    /// The object that the collider was centered on after a drag operation.
    /// </summary>

    public GameObject centeredObject { get { return mCenteredObject; } }

    void OnEnable() 
    {
        if (mGameManager == null)
            mGameManager = GameManager.Instance;
        Recenter();
    }

    /// <summary>
    /// Called by the scroll view when dragging stops.
    /// </summary>

    void OnDragFinished () { if (enabled) Recenter(); }

    void OnScroll(float delta)
    {
        if (enabled)
        {
            Debug.Log("Scrolling: " + delta);
            scrollValue += delta;
            // Wheel deltas add up, and a recenter happens only once their sum reaches 0.1 in
            // either direction. For example, three ticks of 0.04 give 0.12 and trigger one
            // recenter.
            if (Mathf.Abs(scrollValue) >= 0.1f)
            {
                Recenter();
                scrollValue = 0;
            }
        }
    }

    /// <summary>
    /// Recenter the draggable list on the center-most child.
    /// </summary>

    public void Recenter()
    {
        // Figure out the difference between the chosen child and the panel's center in local coordinates
        if (mDrag == null)
        {
            mDrag = NGUITools.FindInParents<UIScrollView>(gameObject);

            if (mDrag == null)
            {
                Debug.LogWarning(GetType() + " requires " + typeof(UIScrollView) + " on a parent object in order to work", this);
                enabled = false;
                return;
            }
            
            // These handlers replace any existing delegates and are assigned only once, when the
            // scroll view is first found.
            mDrag.onDragFinished = OnDragFinished;

            if (mDrag.horizontalScrollBar != null)
                mDrag.horizontalScrollBar.onDragFinished = OnDragFinished;

            if (mDrag.verticalScrollBar != null)
                mDrag.verticalScrollBar.onDragFinished = OnDragFinished;
        }

        if (mDrag.panel == null) return;

        // Calculate the panel's center in world coordinates
        Vector4 clip = mDrag.panel.baseClipRegion;
        Transform pt = mDrag.panel.cachedTransform;
        Vector3 panelCenter = pt.localPosition;

        panelCenter.x += clip.x;
        panelCenter.y += clip.y;
        panelCenter = pt.parent.TransformPoint(panelCenter);

		// Offset this value by the momentum
		float mMagnitude = float.MaxValue;
		Transform mChild = null;
		
		// Determine the most centered object
		Transform trans = transform;
		// Shifting the picking point against the current momentum selects the child the list was
		// coasting toward, not the one under the centre right now.
		Vector3 pickingPoint = panelCenter - mDrag.currentMomentum * (mDrag.momentumAmount * 0.1f);
		// Momentum is cleared so it does not keep pushing against the spring that is about to
		// start.
		mDrag.currentMomentum = Vector3.zero;
		
		for (int i = 0, imax = trans.childCount; i < imax; ++i)
		{
			Transform child = transform.GetChild(i);
			float mDistance = Vector3.SqrMagnitude(child.position - pickingPoint);
			
			// A strict comparison keeps the earlier child on ties. With no children, null is
			// passed, which clears the centered object.
			if (mDistance < mMagnitude)
			{
				mMagnitude = mDistance;
				mChild = child;
			}
		}
		FocusOn(mChild);
    }

    /// <summary>
    /// Expects mDrag to have been found by Recenter first.
    /// </summary>
    public void FocusOn(Transform pToCenter)
    {
        if (pToCenter != null)
        {
            mCenteredObject = pToCenter.gameObject;

            // Calculate the panel's center in world coordinates
            Vector4 clip = mDrag.panel.baseClipRegion;
            Transform pt = mDrag.panel.cachedTransform;
            Vector3 panelCenter = pt.localPosition;
            panelCenter.x += clip.x;
            panelCenter.y += clip.y;
            panelCenter = pt.parent.TransformPoint(panelCenter);

            // Offset is the difference in world positions
            Vector3 localOffset = pt.InverseTransformPoint(pToCenter.position);
            Vector3 localCenter = pt.InverseTransformPoint(panelCenter);
            Vector3 offset = localOffset - localCenter;

            // Restrict the calculation along disabled axes
            if (mDrag.scale.x == 0f) offset.x = 0f;
            if (mDrag.scale.y == 0f) offset.y = 0f;
            if (mDrag.scale.z == 0f) offset.z = 0f;
            // Moving the panel by minus the offset brings the child to the centre. A child 50
            // units right of centre sends the panel to x minus 50.
            SpringPanel.Begin(mDrag.gameObject, pt.localPosition - offset, springStrength).onFinished = onFinished;
        }
        else mCenteredObject = null;
    }
}
