/*
 * Holds inventory UI references assigned in the inspector: debug, left and right buttons with
 * their matching objects, a helmet slot and three Welralor objects. Each is exposed through a
 * read-only property with no logic.
 */
using UnityEngine;

public class InventoryLoader : MonoBehaviour {

	/// <summary>
	/// Nothing here assigns these fields at runtime, so each property returns the inspector value,
	/// or null if it was left empty.
	/// </summary>
	[SerializeField]
	private UIButton buttonDebug;
	[SerializeField]
	private GameObject dBack;
	[SerializeField]
	private UIButton buttonRight;
	[SerializeField]
	private GameObject dRight;
	[SerializeField]
	private UIButton buttonLeft;
	[SerializeField]
	private GameObject dLeft;
	[SerializeField]
	private UIButton slotHelmet;
	[SerializeField]
	private GameObject buttonDebugWelralor;
	[SerializeField]
	private GameObject buttonLeftWelralor;
	[SerializeField]
	private GameObject slotHelmetWelralor;


	public UIButton ButtonDebug
	{
		get {
			return buttonDebug;
		}
	}

	public GameObject DBack
	{
		get {
			return dBack;
		}
	}

	public UIButton ButtonRight
	{
		get {
			return buttonRight;
		}
	}

	public GameObject DRight
	{
		get {
			return dRight;
		}
	}

	public UIButton ButtonLeft
	{
		get {
			return buttonLeft;
		}
	}

	public GameObject DLeft
	{
		get {
			return dLeft;
		}
	}

	public UIButton SlotHelmet
	{
		get {
			return slotHelmet;
		}
	}

	public GameObject ButtonDebugWelralor
	{
		get {
			return buttonDebugWelralor;
		}
	}

	public GameObject ButtonLeftWelralor
	{
		get {
			return buttonLeftWelralor;
		}
	}

	public GameObject SlotHelmetWelralor
	{
		get {
			return slotHelmetWelralor;
		}
	}

}
