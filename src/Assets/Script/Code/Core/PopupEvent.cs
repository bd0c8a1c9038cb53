/*
 * Holds one integer code for a deferred popup. LevelUp queues -2.
 */
using UnityEngine;

public class PopupEvent
{
	int value;


	public PopupEvent()
	{
	}
	public void Init(int pAch)
	{
		value = pAch;
	}

	public int GetValue()
	{
		return value;
	}
}
