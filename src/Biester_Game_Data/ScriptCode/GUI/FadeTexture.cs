/*
 * Fades either a UIPanel or a UITexture, chosen by usePanel. fade acts as the state: 0 idle, 1
 * fading in, 2 fading out. FadeIn and FadeOut activate the target, set its starting alpha and set
 * the state. Update then steps alpha each frame until it passes its bound, clamps it and returns
 * to idle. OnEnable only activates the target and sets its alpha from startVisible; it does not
 * start a fade.
 */
using UnityEngine;

public class FadeTexture : MonoBehaviour
{
	public int fade = 0;

	public UIPanel panel;

    public UITexture texture;

	public bool startVisible = false;

	public bool usePanel;

	private void OnEnable()
	{
		if (usePanel)
		{
			if (!panel.gameObject.activeSelf)
			{
				panel.gameObject.SetActive(true);
			}
		}
		else if (!texture.gameObject.activeSelf)
		{
			texture.gameObject.SetActive(true);
		}
		if (usePanel)
		{
			if (startVisible)
			{
				panel.alpha = 1f;
			}
			else
			{
				panel.alpha = 0f;
			}
		}
		else if (startVisible)
		{
			texture.alpha = 1f;
		}
		else
		{
			texture.alpha = 0f;
		}
	}

	/// <summary>
	/// Steps are per frame, not per second. The panel moves 0.02 per frame, about 50 frames for a
	/// full fade, and the texture 0.01, about 100 frames. Any other fade value leaves alpha
	/// untouched.
	/// </summary>
	private void Update()
	{
		if (usePanel)
		{
			if (fade == 1)
			{
				panel.alpha += 0.02f;
				if (panel.alpha > 1f)
				{
					panel.alpha = 1f;
					fade = 0;
				}
			}
			else if (fade == 2)
			{
				panel.alpha -= 0.02f;
				if (panel.alpha < 0f)
				{
					panel.alpha = 0f;
					fade = 0;
				}
			}
		}
		else if (fade == 1)
		{
			texture.alpha += 0.01f;
			if (texture.alpha > 1f)
			{
				texture.alpha = 1f;
				fade = 0;
			}
		}
		else if (fade == 2)
		{
			texture.alpha -= 0.01f;
			if (texture.alpha < 0f)
			{
				texture.alpha = 0f;
				fade = 0;
			}
		}
	}

	public void FadeIn()
	{
		if (usePanel)
		{
			if (!panel.gameObject.activeSelf)
			{
				panel.gameObject.SetActive(true);
			}
		}
		else if (!texture.gameObject.activeSelf)
		{
			texture.gameObject.SetActive(true);
		}
		if (usePanel)
		{
			panel.alpha = 0f;
		}
		else
		{
			texture.alpha = 0f;
		}
		fade = 1;
	}

	public void FadeOut()
	{
		if (usePanel)
		{
			if (!panel.gameObject.activeSelf)
			{
				panel.gameObject.SetActive(true);
			}
		}
		else if (!texture.gameObject.activeSelf)
		{
			texture.gameObject.SetActive(true);
		}
		if (usePanel)
		{
			panel.alpha = 1f;
		}
		else
		{
			texture.alpha = 1f;
		}
		fade = 2;
	}
}
