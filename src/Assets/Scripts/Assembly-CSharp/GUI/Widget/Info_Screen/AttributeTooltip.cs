/*
 * Shows the localized name, description and icon of one attribute, then fades the panel in and
 * later out. SetAttribute activates the object and restarts the stay timer. FixedUpdate raises the
 * UIPanel alpha until mStaytime seconds pass or a fade-out is requested, then lowers it and
 * deactivates the object once it is nearly transparent. While the tooltip is shown, particle
 * systems under its parent are switched off, and they are switched back on when it is disabled.
 */
using UnityEngine;

public class AttributeTooltip : MonoBehaviour
{
	public UILabel mName;

	public UILabel mDesc;

	public UISprite mAttribIcon;

	/// <summary>
	/// Seconds the tooltip stays before it starts fading out by itself.
	/// </summary>
	public float mStaytime = 7f;

	/// <summary>
	/// Time.time of the last SetAttribute call; the stay timer counts from here.
	/// </summary>
	public float mStart;

	public bool mFadeOut;

	private ParticleSystem[] ps;

	private void Start()
	{
	}

	public void SetAttribute(GuiList.Attrib pAttribute)
	{
		base.gameObject.SetActive(true);
		// Resetting the timer and the flag lets a new call revive a tooltip that is already
		// fading.
		mStart = Time.time;
		mFadeOut = false;
		GUILoca.GuiContent guiContent;
		GUILoca.GuiContent guiContent2;
		switch (pAttribute)
		{
		case GuiList.Attrib.Ausdauer:
			guiContent = GUILoca.GuiContent.AttributeEndurance;
			guiContent2 = GUILoca.GuiContent.AttributeEnduranceDesc;
			mAttribIcon.spriteName = "Sta";
			break;
		case GuiList.Attrib.Initiative:
			guiContent = GUILoca.GuiContent.AttributeInitiative;
			guiContent2 = GUILoca.GuiContent.AttributeInitiativeDesc;
			mAttribIcon.spriteName = "Ini";
			break;
		case GuiList.Attrib.Intelligenz:
			guiContent = GUILoca.GuiContent.AttributeIntelligence;
			guiContent2 = GUILoca.GuiContent.AttributeIntelligenceDesc;
			mAttribIcon.spriteName = "Int";
			break;
		case GuiList.Attrib.Resistenz:
			guiContent = GUILoca.GuiContent.AttributeResistance;
			guiContent2 = GUILoca.GuiContent.AttributeResistanceDesc;
			mAttribIcon.spriteName = "Res";
			break;
		case GuiList.Attrib.Ruestung:
			guiContent = GUILoca.GuiContent.AttributeArmor;
			guiContent2 = GUILoca.GuiContent.AttributeArmorDesc;
			mAttribIcon.spriteName = "Arm";
			break;
		case GuiList.Attrib.Schaden:
			guiContent = GUILoca.GuiContent.AttributeDamage;
			guiContent2 = GUILoca.GuiContent.AttributeDamageDesc;
			mAttribIcon.spriteName = "Dmg";
			break;
		case GuiList.Attrib.Staerke:
			guiContent = GUILoca.GuiContent.AttributeStrength;
			guiContent2 = GUILoca.GuiContent.AttributeStrengthDesc;
			mAttribIcon.spriteName = "Str";
			break;
		// Any attribute not listed falls back to the endurance texts and icon.
		default:
			guiContent = GUILoca.GuiContent.AttributeEndurance;
			guiContent2 = GUILoca.GuiContent.AttributeEnduranceDesc;
			mAttribIcon.spriteName = "Sta";
			break;
		}
		// GUILoca is added on demand so that the lookups below always find one.
		if (!GetComponent<GUILoca>())
		{
			base.gameObject.AddComponent<GUILoca>();
		}
		// A description that carries an IlluminatedLabel gets its text through that label's
		// SetText instead of a direct assignment.
		if (((Component)mDesc).GetComponent<IlluminatedLabel>() != null)
		{
			((Component)mDesc).GetComponent<IlluminatedLabel>().SetText(GetComponent<GUILoca>().LocaGui(guiContent2));
		}
		else
		{
			mDesc.text = GetComponent<GUILoca>().LocaGui(guiContent2);
		}
		mName.text = GetComponent<GUILoca>().LocaGui(guiContent);
	}

	public void FadeOutImmediatly()
	{
		mFadeOut = true;
	}

	private void FixedUpdate()
	{
		// A tooltip shown at 10 s with the 7 s stay starts fading once Time.time passes 17 s.
		if (Time.time > mStart + mStaytime)
		{
			mFadeOut = true;
		}
		if (mFadeOut)
		{
			// At these rates, fading out from full alpha takes about a third of a second and
			// fading in from zero takes about two thirds.
			GetComponent<UIPanel>().alpha -= 3f * Time.deltaTime;
			if (GetComponent<UIPanel>().alpha < 0f)
			{
				GetComponent<UIPanel>().alpha = 0f;
			}
		}
		else
		{
			GetComponent<UIPanel>().alpha += 1.5f * Time.deltaTime;
		}
		// One fade-in step with a 0.02 s step already raises alpha to 0.03, so a freshly shown
		// tooltip passes this threshold and is not hidden again.
		if (GetComponent<UIPanel>().alpha < 0.001f)
		{
			base.gameObject.SetActive(false);
		}
	}

	public void OnClick()
	{
		mFadeOut = true;
	}

	private void OnEnable()
	{
		// Caches every particle system under the parent, including this object's own children, so
		// that OnDisable turns the same ones back on.
		ps = base.transform.parent.GetComponentsInChildren<ParticleSystem>();
		for (int i = 0; i < ps.Length; i++)
		{
			ps[i].gameObject.SetActive(false);
		}
	}

	private void OnDisable()
	{
		// Zeroing alpha makes the next showing fade in from transparent.
		GetComponent<UIPanel>().alpha = 0f;
		if (ps != null)
		{
			for (int i = 0; i < ps.Length; i++)
			{
				ps[i].gameObject.SetActive(true);
			}
		}
	}
}
