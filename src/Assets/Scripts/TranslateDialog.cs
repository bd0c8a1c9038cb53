/*
 * On Start, replaces the assigned label's text with what the assigned DialogLoca returns for it.
 */
using UnityEngine;

public class TranslateDialog : MonoBehaviour {
	[SerializeField] UILabel label;
	[SerializeField] DialogLoca loca;
	void Start () {
		label.text=loca.Loca(label.text);
	}
}
