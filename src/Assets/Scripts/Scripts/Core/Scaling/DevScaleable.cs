/*
 * On start, scales this object uniformly in x and y to the "AspectRatio" value stored in
 * PlayerPrefs. When that value is exactly 0.75, it also moves each transform in adjust to the
 * configured x or y position.
 */
using UnityEngine;

public class DevScaleable : MonoBehaviour {
	private float width;
	private float height;
	[SerializeField]
	private Transform[] adjust;
	[SerializeField]
	private float yValue;
	[SerializeField]
	private float xValue;
	// Use this for initialization
	private void Start () {
		width = Screen.width;
		height = Screen.height;
		Vector3 v;
		v.z =  1F;
		Debug.Log("Scaling " + transform.root.name + " using AspectRation pref " + PlayerPrefs.GetFloat("AspectRatio"));
		if (!PlayerPrefs.HasKey("AspectRatio"))
			DevGuiScale.Instance.StartCoroutine(DevGuiScale.Instance.DetermineAspectRatio());
		v.x = PlayerPrefs.GetFloat("AspectRatio"); v.y = v.x;
		// Skipped when the scale already matches, so the position adjustments run only on a
		// change.
		if(transform.localScale.x != v.x) {
			transform.localScale = v;
			if(adjust.Length > 0 && v.x == 0.75F) {
				foreach(Transform t in adjust) {
					Vector3 tmp;
					tmp = new Vector3();
					// A zero xValue or yValue means keep that existing coordinate.
					if(xValue == 0F)
						tmp.x = t.localPosition.x;
					else tmp.x = xValue;
					tmp.z = t.localPosition.z;
					if(yValue != 0F)
						tmp.y = yValue;
					else tmp.y = t.localPosition.y;
					t .localPosition = tmp;
				}
			}
		}
	}
}
