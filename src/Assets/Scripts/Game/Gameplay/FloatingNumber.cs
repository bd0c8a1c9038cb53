/*
 * Shows a number or a text that rises and fades out, then destroys its own object once its
 * lifetime is over.
 */
using UnityEngine;

public class FloatingNumber : MonoBehaviour
{
	public UILabel mLabel;
	public float mRiseSpeed = 0.5f;
	public float mLifetime = 1.5f;
	
	float mAge;
	
	public void SetValue (int pValue) {
		mLabel.text = pValue.ToString();
	}
	
	public void SetValue (string pValue) {
		mLabel.text = pValue;
	}
	
	public void SetColor (Color pColor) {
		mLabel.color = pColor;
	}
	
	void Update () {
		mAge += Time.deltaTime;
		transform.Translate(Vector3.up * mRiseSpeed * Time.deltaTime);
		// Alpha falls linearly: with a 1.5 s lifetime it is 0.5 at 0.75 s and 0 at the end.
		mLabel.alpha = 1f - mAge / mLifetime;
		if (mAge >= mLifetime) {
			Destroy(gameObject);
		}
	}
}
