/*
 * Exposes one UIAttributeDisplay, set in the inspector, through a read-only property.
 */
using UnityEngine;

public class ShopLoader : MonoBehaviour 
{
	
	[SerializeField]
	private UIAttributeDisplay eigenschaften;

	public UIAttributeDisplay Eigenschaften { get { return eigenschaften; }}
}
