/*
 * Tracks one current dialog. When another arrives while that one is set, it pairs the two as
 * events of a SequentialEventManager added to this object. FixedUpdate clears the tracked dialog
 * once its object is inactive. It destroys the pairing component once both paired dialogs are
 * inactive.
 */
using UnityEngine;

public class DialogManager : MonoBehaviour {
	public SequentialEventManager currentDialog;

	private void FixedUpdate () {
		if(currentDialog != null && !(currentDialog.gameObject.activeSelf)) {
			currentDialog = null;
		}
		if(GetComponent<SequentialEventManager>()) {
			SequentialEventManager sem = GetComponent<SequentialEventManager>();
			// Relies on the two-entry sEvent array that CreateDialogSEM builds.
			if(!sem.sEvent[0].gameObject.activeSelf && !sem.sEvent[1].gameObject.activeSelf) {
				Destroy(sem);
			}
		}
	}

	public void SetDialog (SequentialEventManager sem) {
		if(currentDialog == null) {
			currentDialog = sem;
		}
		else if(sem != null) {
			CreateDialogSEM (sem);
		}
		else currentDialog = sem; //for buttons, to turn off the current dialog
	}

	public bool IsDialogActive () {
		if(currentDialog != null) return true;
		else return false;
	}

	private void CreateDialogSEM (SequentialEventManager semsem) {
		Debug.Log("There is already a dialog active. Adding as SequentialEvent");
		SequentialEventManager sem = gameObject.AddComponent<SequentialEventManager>();
		sem.sEvent = new SequentialEvent[2];
		// Event 0 is the existing dialog and event 1 the new one, which is deactivated before it
		// is paired.
		semsem.gameObject.SetActive(false);
		currentDialog.gameObject.AddComponent<SequentialEvent>();
		semsem.gameObject.AddComponent<SequentialEvent>();
		sem.sEvent[0] = currentDialog.GetComponent<SequentialEvent>();
		sem.sEvent[1] = semsem.GetComponent<SequentialEvent>();
		currentDialog.RestartEvents();
		semsem.RestartEvents();
		sem.RestartEvents();
	}
}
