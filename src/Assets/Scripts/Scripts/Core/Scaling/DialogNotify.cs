/*
 * Registers its dialog with the DialogManager each time its object is enabled, which may pair it
 * with an open dialog.
 */
using UnityEngine;

public class DialogNotify : MonoBehaviour {
	[SerializeField]
	private SequentialEventManager mySEM;
	[SerializeField]
	private DialogManager dialogManager;

	public DialogManager DiagManager {
		get {return dialogManager;}
	}

	private void OnEnable () {
		dialogManager.SetDialog(mySEM);
	}
}
