/*
 * A base display slot with background, foreground and icon sprites, plus end and insurance flags.
 */
using UnityEngine;

public class Showcase : MonoBehaviour
{
	public UISprite mBackground;
	public UISprite mForeground;
	public UISprite mIcon;
	
	public bool mIsEnd;
	public bool mIsEnsurance;
	
	public void MakeEnd()
	{
		MakeEnd(true);
	}
	
	public void MakeEnd(bool pIsEnd)
	{
		mIsEnd = pIsEnd;
	}
	
	public void SetIcon(string pIcon)
	{
		mIcon.spriteName = pIcon;
		// This resizes the icon to the new sprite's native size.
		mIcon.MakePixelPerfect();
	}
}
