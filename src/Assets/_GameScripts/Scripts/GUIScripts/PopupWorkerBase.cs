/*
 * Holds the game manager reference and showing flag shared by the popup workers.
 */
using UnityEngine;

public class PopupWorkerBase : MonoBehaviour
{
	#region Fields
	
	public GameManager manager;	
	public bool showing;
	
	#endregion
}
