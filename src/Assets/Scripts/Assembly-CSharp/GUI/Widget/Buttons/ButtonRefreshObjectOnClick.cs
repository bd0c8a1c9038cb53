/*
 * Has no behaviour of its own, since both Unity callbacks are empty.
 */
using UnityEngine;

public class ButtonRefreshObjectOnClick : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}
}
