using UnityEngine;

public class SequentialEventManager : MonoBehaviour
{
	public SequentialEvent[] sEvent;

	private int current;
	private bool switchedOn;
	private float stepTime;

	// finished from the frame after the last step on, once DialogManager's FixedUpdate saw the chain switch off
	public bool Finished { get { return current >= sEvent.Length && Time.time > stepTime; } }

	private void OnEnable()
	{
		// a manager added at runtime gets its events after this
		if (sEvent != null)
		{
			switchedOn = true;
			RestartEvents();
		}
	}

	public void RestartEvents()
	{
		current = 0;
		for (int i = 1; i < sEvent.Length; i++)
		{
			sEvent[i].Stop();
			sEvent[i].gameObject.SetActive(false);
		}
		if (gameObject.activeInHierarchy && sEvent.Length > 0)
		{
			StartCurrent();
		}
	}

	private void StartCurrent()
	{
		sEvent[current].Begin();
		sEvent[current].gameObject.SetActive(true);
	}

	private void Update()
	{
		if (current < sEvent.Length && sEvent[current].IsDone())
		{
			sEvent[current].Stop();
			sEvent[current].gameObject.SetActive(false);
			stepTime = Time.time;
			current++;
			if (current < sEvent.Length)
			{
				StartCurrent();
			}
			else if (switchedOn)
			{
				// the dialog or sub-chain that was switched on switches itself off at its end
				gameObject.SetActive(false);
			}
		}
	}
}
