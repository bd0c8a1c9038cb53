/*
 * Base for sliding popups. Start records the GameManager and the surface's resting position.
 * Update moves the surface upward while sliding is set, and Disable puts it back, clears the
 * worker's showing flag and hides the object. Subclasses start the slide by setting sliding in
 * OnEnable.
 */
using UnityEngine;

public class GuiPopupBase : MonoBehaviour
{
	public Transform surface;

	public PopupWorkerBase worker;

	public int function;

	public UILabel title;

	public UILabel buttonText;

	protected bool sliding = false;

	protected Vector3 origin;

	public GameManager manager;

	public int slideSpeed = 10;

	protected GUILoca loca;

	private void Start()
	{
		manager = GameManager.Instance;
		origin = surface.position;
	}

	private void Update()
	{
		if (sliding)
		{
			// Each frame moves by slideSpeed times the worker's y scale, e.g. 10 × 0.5 = 5 units.
			// Sliding stops on the first frame the surface is at or above the worker's height.
			surface.Translate(new Vector3(0f, (float)slideSpeed * worker.transform.localScale.y, 0f));
			if (surface.position.y >= worker.transform.position.y)
			{
				sliding = false;
			}
		}
	}

	public void Disable()
	{
		surface.position = origin;
		worker.showing = false;
		sliding = false;
		surface.position = origin;
		base.gameObject.SetActive(false);
	}
}
