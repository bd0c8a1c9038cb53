/*
 * Exposes an inspector-assigned InvOrganizer through the read-only IOrganizer property.
 */
using UnityEngine;

public class InventoryManager : MonoBehaviour {

	[SerializeField]
	private InvOrganizer invOrganizer;

	public InvOrganizer IOrganizer
	{
		get {
			return invOrganizer;
		}
	}

}
