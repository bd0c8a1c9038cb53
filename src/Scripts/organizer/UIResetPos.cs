using UnityEngine;

public class UIResetPos : MonoBehaviour
{
	// hoch genug, dass die Liste im naechsten Frame am Start steht
	public float springStrength = 100f;
	
	private Vector3 mStartPos;
	
	void Awake()
	{
		mStartPos = transform.localPosition;
	}
	
	public void ResetToStartPos()
	{
		SpringPanel.Begin(gameObject, mStartPos, springStrength);
	}
}
