using UnityEngine;
using System.Collections.Generic;

public class SequentialEvent : MonoBehaviour
{
	public GameObject[] activate = new GameObject[0];
	public GameObject[] deactivate = new GameObject[0];
	public GameObject[] click = new GameObject[1];
	public UIButton theButton;

	private bool tapped;
	private List<GameObject> listening = new List<GameObject>();

	// the manager of the sub-events sits on the event's own object
	public SequentialEventManager MySEM { get { return GetComponent<SequentialEventManager>(); } }

	public void FillActivateArray(GameObject[] pActivate)
	{
		activate = pActivate;
	}

	public void FillActivateArray(GameObject[] pActivate, GameObject[] pDeactivate)
	{
		activate = pActivate;
		deactivate = pDeactivate;
	}

	public void FillActivateArray(GameObject[] pActivate, GameObject[] pDeactivate, UIButton pButton)
	{
		activate = pActivate;
		deactivate = pDeactivate;
		theButton = pButton;
	}

	public void FillActivateArray(GameObject[] pActivate, UIButton pButton)
	{
		activate = pActivate;
		theButton = pButton;
	}

	public void FillActivateArray(UIButton pButton)
	{
		theButton = pButton;
	}

	public void Begin()
	{
		Stop();
		tapped = false;
		foreach (GameObject g in activate)
		{
			if (g != null) g.SetActive(true);
		}
		foreach (GameObject g in deactivate)
		{
			if (g != null) g.SetActive(false);
		}
	}

	private void Listen(GameObject pTarget)
	{
		if (pTarget != null && !listening.Contains(pTarget))
		{
			UIEventListener.Get(pTarget).onClick += Tapped;
			listening.Add(pTarget);
		}
	}

	public void Stop()
	{
		foreach (GameObject g in listening)
		{
			if (g != null) UIEventListener.Get(g).onClick -= Tapped;
		}
		listening.Clear();
	}

	// done on a tap, a met condition or the end of the sub-events; an event waiting for none of them is done at once
	public bool IsDone()
	{
		// buttons may be filled in while the event runs (LoadManager.FillMarketEvent)
		if (theButton != null)
		{
			Listen(theButton.gameObject);
		}
		foreach (GameObject g in click)
		{
			Listen(g);
		}
		SEMConditioner condition = GetComponent<SEMConditioner>();
		SequentialEventManager sub = MySEM;
		if (tapped || (condition != null && condition.ConditionMet) || (sub != null && sub.Finished))
		{
			return true;
		}
		return theButton == null && !HasClick() && condition == null && sub == null;
	}

	private bool HasClick()
	{
		foreach (GameObject g in click)
		{
			if (g != null) return true;
		}
		return false;
	}

	private void Tapped(GameObject pSource)
	{
		// a tap while the text is still being typed only shows it whole
		SpokenTextChecker checker = GameManager.Instance.Checker;
		if (checker == null || checker.TextShown())
		{
			tapped = true;
		}
	}

	private void OnDisable()
	{
		Stop();
	}
}
