/*
 * Keeps a shop's scroll list snapped to the child nearest the panel's center and fills a detail
 * panel for whatever that child shows. Recenter finds the UIScrollView above it the first time it
 * runs and hooks the scroll and drag-end callbacks, then picks the child nearest the clip center,
 * shifted by the current momentum. FocusOn springs the panel onto that child and stores it in
 * mCenteredObject. ShoutOut reads that field and sends it to the item, skill or insurance filler.
 * It then redraws the money display and plays a click.
 */
using UnityEngine;

/// <summary>
/// Center scroll view on child UI item.
/// </summary>

[AddComponentMenu("NGUI/Interaction/Center On Child")]
public class UIShopCenterAndUpdate : MonoBehaviour
{

	/// <summary>
	/// These labels and sprites are set in the inspector and used without null checks, so every one
	/// must be assigned before anything is centered.
	/// </summary>
	public UILabel mLabelName;
	public UILabel mDesc;
	public UILabel mTier;
	public UILabel mTierVal;
	public UILabel mButtonLeft;
	public UILabel mButtonRight;
	public UILabel mTypVal;
	
	/// <summary>
	/// Holds the attribute rows; only gear turns it on, and every other kind hides it and shows
	/// mDesc instead.
	/// </summary>
	public GameObject mDescAttrib;
	public UILabel mAttribVal1;
	public UILabel mAttribVal2;
	public UILabel mAttribVal3;
	public UILabel mAttribVal4;
	public UISprite mAttribType1;
	public UISprite mAttribType2;
	public UISprite mAttribType3;
	public UISprite mAttribType4;

	/// <summary>
	/// OnEnable overwrites this with GameManager.Instance; the gear branch uses it to ask whether
	/// the player has the item equipped.
	/// </summary>
	public GameManager mGameManager;
	public UIAttributeMarkOnItem mAttributeMarking;
	public UIDisplayMoney mMoney;
	public SkillLoca mSkillLoca;
	
	/// <summary>
	/// Fetched from GuiSoundManager.Instance the first time ShoutOut needs it.
	/// </summary>
	private GuiSoundManager mSoundManager;

	public float springStrength = 8f;

	/// <summary>
	/// Sums wheel deltas between recenters. For example, 0.05 then 0.06 gives 0.11, which reaches
	/// 0.1, so the list recenters and the sum resets; +0.08 then -0.05 gives 0.03, which does not.
	/// </summary>
	private float scrollValue = 0;

	/// <summary>
	/// Given to every SpringPanel that FocusOn starts.
	/// </summary>
	public SpringPanel.OnFinished onFinished;
	/// <summary>
	/// Null until the first Recenter finds the scroll view; after that it stays set, so the hookup
	/// runs once.
	/// </summary>
	private UIScrollView mDrag;
	private GameObject mCenteredObject;

	/// <summary>
	/// Game object that was centered on. Null if nothing is centered.
	/// </summary>

	public GameObject centeredObject { get { return mCenteredObject; } }

	/// <summary>
	/// Refreshes the manager and recenters, so the details match the list each time the component
	/// is enabled.
	/// </summary>
	void OnEnable()
	{
		mGameManager = GameManager.Instance;
		Recenter();
	}
	
	/// <summary>
	/// Recenter hooks this to the scroll view and to both scrollbars. The enabled check makes it do
	/// nothing once the component has disabled itself.
	/// </summary>
	void OnDragFinished() { if (enabled) Recenter(); }
	
	
	void OnScroll(float delta) {
		if (enabled) {
			Debug.Log("Scrolling: " + delta);
			scrollValue += delta;
			if (Mathf.Abs(scrollValue) >= 0.1f) {
				Recenter();
				scrollValue = 0;
			}
		}
	}

	/// <summary>
	/// Recenter the draggable list on the center-most child.
	/// </summary>

	public void Recenter()
	{
		// Runs only while mDrag is unset. If no parent has a UIScrollView, the component disables
		// itself, and the enabled-gated callbacks then do nothing.
		if (mDrag == null)
		{
			mDrag = NGUITools.FindInParents<UIScrollView>(gameObject);

			if (mDrag == null)
			{
				Debug.LogWarning(GetType() + " requires " + typeof(UIScrollView) + " on a parent object in order to work", this);
				enabled = false;
				return;
			}
			// Plain assignment, so this replaces any onScroll delegate that was already on the
			// scroll view.
			mDrag.onScroll = OnScroll;
			// Automatically update the table's position if dragging ends
			mDrag.onDragFinished = OnDragFinished;
			
			// Automatically upate the table's position when the scrollbar value changes
			if (mDrag.horizontalScrollBar != null)
				mDrag.horizontalScrollBar.onDragFinished = OnDragFinished;
			if (mDrag.verticalScrollBar != null)
				mDrag.verticalScrollBar.onDragFinished = OnDragFinished;
		}
		
		// Figure out the position of the panel's center in local coordinates
		UIPanel panel = mDrag.panel;
		// Without a panel it returns before FocusOn, so the detail panel keeps its old content.
		if (panel == null) return;
		// The clip center is the panel's local position plus the clip offset, turned into world
		// space through the panel's parent. For example, a panel at (0,0) with clip x=100, y=-20
		// gives (100,-20) in parent space.
		Vector4 clip = panel.baseClipRegion;
		Transform pt = panel.cachedTransform;
		Vector3 center = pt.localPosition;
		center.x += clip.x;
		center.y += clip.y;
		center = pt.parent.TransformPoint(center);
		
		// Offset this value by the momentum
		Vector3 offset = center - mDrag.currentMomentum * (mDrag.momentumAmount * 0.1f);
		mDrag.currentMomentum = Vector3.zero;
		
		// Now we need to find the object closest to this point
		float min = float.MaxValue;
		Transform closest = null;
		Transform trans = transform;
		for (int i = 0, imax = trans.childCount; i < imax; ++i)
		{
			Transform t = trans.GetChild(i);
			float sqrDist = Vector3.SqrMagnitude(t.position - offset);
			if (sqrDist < min)
			{
				min = sqrDist;
				closest = t;
			}
		}
		FocusOn(closest);
	}
	
	/// <summary>
	/// Expects Recenter to have run at least once, because mDrag is used here without a check.
	/// </summary>
	public void FocusOn(Transform pToCenter)
	{
		if (pToCenter!=null)
		{
			mCenteredObject = pToCenter.gameObject;

			// Figure out the position of the panel's center in local coordinates
			UIPanel panel = mDrag.panel;
			
			Vector4 clip = panel.baseClipRegion;
			Transform pt = panel.cachedTransform;
			Vector3 center = pt.localPosition;
			center.x += clip.x;
			center.y += clip.y;
			center = pt.parent.TransformPoint(center);

			// Transform the dragged object into the panel's local space
			Vector3 localView = pt.InverseTransformPoint(pToCenter.position);
			Vector3 localCenter = pt.InverseTransformPoint(center);
			Vector3 offset = (localView - localCenter);
			
			// An axis with zero drag scale cannot scroll, so its offset is cleared; this keeps a
			// horizontal list from shifting vertically.
			if (mDrag.scale.x == 0f) offset.x = 0f;
			if (mDrag.scale.y == 0f) offset.y = 0f;
			if (mDrag.scale.z == 0f) offset.z = 0f;
				SpringPanel.Begin(mDrag.gameObject, pt.localPosition - offset,
			                  springStrength).onFinished = onFinished;
		}
		else mCenteredObject = null;

		// Called even when nothing is centered; ShoutOut then does nothing and the previous
		// details stay on screen.
		ShoutOut();
	}

	/// <summary>
	/// Clears the attribute marks, then dispatches in this order: a ShopShowcase with a non-null
	/// Item, then a ShowcaseSkill, then anything else as insurance. That last case includes a
	/// ShopShowcase whose Item is null.
	/// </summary>
	private void ShoutOut()
	{
		if (mCenteredObject != null)
		{
			mAttributeMarking.UnmarkAll();
			if (mCenteredObject.GetComponent<ShopShowcase>()!=null && mCenteredObject.GetComponent<ShopShowcase>().Item!=null)
			{
				ShoutForItem();
			}
			else if (mCenteredObject.GetComponent<ShowcaseSkill>()!=null)
			{
				ShoutForSkill();
			}
			else
			{
				ShoutForEnsurance();
			}
			// Runs after every recenter that finds a child, even when the same child is centered
			// again.
			mMoney.ReDisplay();

			if (mSoundManager == null) mSoundManager = GuiSoundManager.Instance;
			mSoundManager.PlaySound(GuiList.GUISound.click);
		}
	}

	private void ShoutForItem()
	{
		// Gold names carry the fixed amount 5000, the same number given to affectedValue below, so
		// the two must change together.
		if (mCenteredObject.GetComponent<ShopShowcase>().Item.mItemType == GuiList.ItemType.gold)
		{
			mLabelName.text = "5000 "+ (mCenteredObject.GetComponent<ShopShowcase>().Item).getName();
		}
		else
		{
			mLabelName.text = (mCenteredObject.GetComponent<ShopShowcase>().Item).getName();
		}
		mTierVal.text = ""+(mCenteredObject.GetComponent<ShopShowcase>().Item).mItemLevel;

		// Buyitem assignment
		ButtonEventCall lBuyItemCall = NGUITools.FindInParents<ButtonEventCall>(mButtonLeft.gameObject);
		lBuyItemCall.buttonEvent = ButtonEventCall.ButtonEvent.ShopBuyItem;
		// affectedValue is written only for gold; other items leave whatever value it already
		// held.
		if (mCenteredObject.GetComponent<ShopShowcase>().Item.mItemType == GuiList.ItemType.gold)
		{
			lBuyItemCall.affectedValue = 5000;
		}

			switch ((mCenteredObject.GetComponent<ShopShowcase>().Item).getItemType())
			{
				case GuiList.ItemType.potion:
					mTier.gameObject.SetActive(false);
					mTierVal.gameObject.SetActive(false);
					mDescAttrib.gameObject.SetActive(false);
					mDesc.gameObject.SetActive(true);

				// The potion, pet and gold branches add GUILoca to this object when it is missing.
				// The gear, skill and insurance paths instead read the GUILoca on mTypVal, which
				// must exist.
				if (GetComponent<GUILoca>()==null)
				{
					gameObject.AddComponent<GUILoca>();
				}
				// Replaces the name set above with the localized potion kind.
				mLabelName.text = GetComponent<GUILoca>().LocaGui(mCenteredObject.GetComponent<ShopShowcase>().Item.GetComponent<Consumable>().mKindOfPotion);

				
				// Kinds not listed keep GeneralOk as their description.
				GUILoca.GuiContent lPotionDesc = GUILoca.GuiContent.GeneralOk;
				switch (mCenteredObject.GetComponent<ShopShowcase>().Item.GetComponent<Consumable>().mKindOfPotion)
				{
				case GUILoca.GuiContent.PotionEnergy1: 	lPotionDesc = GUILoca.GuiContent.PotionEnergy1Desc; break;
				case GUILoca.GuiContent.PotionEnergy2: 	lPotionDesc = GUILoca.GuiContent.PotionEnergy2Desc; break;
				case GUILoca.GuiContent.PotionEnergy3: 	lPotionDesc = GUILoca.GuiContent.PotionEnergy3Desc; break;
					
				case GUILoca.GuiContent.PotionHeal1: 	lPotionDesc = GUILoca.GuiContent.PotionHeal1Desc; break;
				case GUILoca.GuiContent.PotionHeal2: 	lPotionDesc = GUILoca.GuiContent.PotionHeal2Desc; break;
				case GUILoca.GuiContent.PotionHeal3: 	lPotionDesc = GUILoca.GuiContent.PotionHeal3Desc; break;

				case GUILoca.GuiContent.PotionMana1: 	lPotionDesc = GUILoca.GuiContent.PotionMana1Desc; break;
				case GUILoca.GuiContent.PotionMana2: 	lPotionDesc = GUILoca.GuiContent.PotionMana2Desc; break;
				case GUILoca.GuiContent.PotionMana3: 	lPotionDesc = GUILoca.GuiContent.PotionMana3Desc; break;

				case GUILoca.GuiContent.PotionGod: 	lPotionDesc = GUILoca.GuiContent.PotionGodDesc; break;
				default: break;
				}
				// Text goes through IlluminatedLabel when the description has one, otherwise
				// straight into the label; every branch repeats this pattern.
				if (mDesc.GetComponent<IlluminatedLabel>()!=null)
				{
					mDesc.GetComponent<IlluminatedLabel>().SetText(GetComponent<GUILoca>().LocaGui(lPotionDesc));
				}
				else
				{
					mDesc.text = GetComponent<GUILoca>().LocaGui(lPotionDesc);
				}
				
					
					mTypVal.text = GetComponent<GUILoca>().Loca("Trank");
					mButtonLeft.text = "Kaufen";
					break;
				case GuiList.ItemType.pet:
					mTier.gameObject.SetActive(false);
					mTierVal.gameObject.SetActive(false);
					mDescAttrib.gameObject.SetActive(false);
					mDesc.gameObject.SetActive(true);
					if (GetComponent<GUILoca>()==null)
					{
						gameObject.AddComponent<GUILoca>();
					}
					
					// Pets show an empty description.
					if (mDesc.GetComponent<IlluminatedLabel>()!=null)
					{
						mDesc.GetComponent<IlluminatedLabel>().SetText("");
					}
					else
					{
						mDesc.text = "";
					}
					mTypVal.text = GetComponent<GUILoca>().Loca("Pet");
					mButtonLeft.text = "Anleinen";
					break;
				case GuiList.ItemType.gold:
					mTier.gameObject.SetActive(false);
					mTierVal.gameObject.SetActive(false);
					mDescAttrib.gameObject.SetActive(false);
					mDesc.gameObject.SetActive(true);
					if (GetComponent<GUILoca>()==null)
					{
						gameObject.AddComponent<GUILoca>();
					}
					mTypVal.text = GetComponent<GUILoca>().Loca("Gold");

				if (mDesc.GetComponent<IlluminatedLabel>()!=null)
				{
					mDesc.GetComponent<IlluminatedLabel>().SetText(GetComponent<GUILoca>().Loca("GoldDescShop"));
				}
				else
				{
					mDesc.text = GetComponent<GUILoca>().Loca("GoldDescShop");
				}
				

					break;
				case GuiList.ItemType.head:
				case GuiList.ItemType.shoulder:
				case GuiList.ItemType.breast:
				case GuiList.ItemType.hands:
				case GuiList.ItemType.legs:
				case GuiList.ItemType.feet:
				case GuiList.ItemType.weapon:
					// Gear shows the tier and attribute rows in place of the plain description.
					mTier.gameObject.SetActive(true);
					mTierVal.gameObject.SetActive(true);
					mDescAttrib.gameObject.SetActive(true);
					mDesc.gameObject.SetActive(false);
					if (!mGameManager.Player.IsEpuipped(mCenteredObject.GetComponent<ShopShowcase>().Item))
					{
						mButtonLeft.text = "Kaufen";
					}
					else
					{
						mButtonLeft.text = "Kaufen";
					}
					// Only gear sets the right button's text; the other kinds leave it as it was.
					mButtonRight.text = "Inventar";
					mTierVal.text = ""+(mCenteredObject.GetComponent<ShopShowcase>().Item).mItemLevel;
					mAttribVal1.gameObject.SetActive(true);
					mAttribType1.gameObject.SetActive(true);
					// Stays null and empty unless the item is a weapon, and only the weapon case
					// fills the damage range.
					Weapon lCenterWeapon = null;
					string lDamageText = "";
					switch ((mCenteredObject.GetComponent<ShopShowcase>().Item).getItemType())
					{
						case GuiList.ItemType.breast:
							mTypVal.text = mTypVal.GetComponent<GUILoca>().Loca("Brust");
							break;
						case GuiList.ItemType.feet:
							mTypVal.text = mTypVal.GetComponent<GUILoca>().Loca("Schuhe");
							break;
						case GuiList.ItemType.hands:
							mTypVal.text = mTypVal.GetComponent<GUILoca>().Loca("Haende");
							break;
						case GuiList.ItemType.head:
							mTypVal.text = mTypVal.GetComponent<GUILoca>().Loca("Helm");
							break;
						case GuiList.ItemType.legs:
							mTypVal.text = mTypVal.GetComponent<GUILoca>().Loca("Hose");
							break;
						case GuiList.ItemType.shoulder:
							mTypVal.text = mTypVal.GetComponent<GUILoca>().Loca("Schulter");
							break;
						case GuiList.ItemType.weapon:
							mTypVal.text = mTypVal.GetComponent<GUILoca>().Loca("Waffe");
							lCenterWeapon = mCenteredObject.GetComponent<ShopShowcase>().Item.GetComponent<Weapon>();
							lDamageText = lCenterWeapon.minDamage.ToString() + " - " + lCenterWeapon.maxDamage.ToString();
							break;
						default:
							break;
					}
					// The casts to Gear throw InvalidCastException if a gear-typed Item is not a
					// Gear.
					mAttributeMarking.Mark(GuiList.Attrib.Staerke, (Gear)mCenteredObject.GetComponent<ShopShowcase>().Item);
					mAttributeMarking.Mark(GuiList.Attrib.Intelligenz, (Gear)mCenteredObject.GetComponent<ShopShowcase>().Item);
					mAttributeMarking.Mark(GuiList.Attrib.Initiative, (Gear)mCenteredObject.GetComponent<ShopShowcase>().Item);
					mAttributeMarking.Mark(GuiList.Attrib.Ausdauer, (Gear)mCenteredObject.GetComponent<ShopShowcase>().Item);
					mAttributeMarking.Mark(GuiList.Attrib.Ruestung, (Gear)mCenteredObject.GetComponent<ShopShowcase>().Item);
					mAttributeMarking.Mark(GuiList.Attrib.Resistenz, (Gear)mCenteredObject.GetComponent<ShopShowcase>().Item);
					mAttributeMarking.Mark(GuiList.Attrib.Schaden, (Gear)mCenteredObject.GetComponent<ShopShowcase>().Item);

					Gear lCenterGear = mCenteredObject.GetComponent<ShopShowcase>().Item.GetComponent<Gear>();
					// SetPic sets each slot's sprite, and its result shows or hides the value
					// label next to it.
					if (SetPic(lCenterGear.mAttrib1, mAttribType1))
					{
						mAttribVal1.gameObject.SetActive(true);
					}
					else
					{
						mAttribVal1.gameObject.SetActive(false);
					}
					if (SetPic(lCenterGear.mAttrib2, mAttribType2))
					{
						mAttribVal2.gameObject.SetActive(true);
					}
					else
					{
						mAttribVal2.gameObject.SetActive(false);
					}
					
					if (SetPic(lCenterGear.mAttrib3, mAttribType3))
					{
						mAttribVal3.gameObject.SetActive(true);
					}
					else
					{
						mAttribVal3.gameObject.SetActive(false);
					}
					if (SetPic(lCenterGear.mAttrib4, mAttribType4))
					{
						mAttribVal4.gameObject.SetActive(true);
					}
					else
					{
						mAttribVal4.gameObject.SetActive(false);
					}
			
					// One amount from GetAttribAmount fills every attribute slot.
					int lValueOfAttrib = mCenteredObject.GetComponent<ShopShowcase>().Item.GetComponent<Gear>().GetAttribAmount();

					// Only slot 1 can show a damage range such as "12 - 18"; for non-weapons
					// lDamageText is empty. Every other slot shows "+ n".
					if (lCenterGear.mAttrib1 == GuiList.Attrib.Schaden)
					{
						mAttribVal1.text = lDamageText;
					}
					else
					{
						mAttribVal1.text = "+ "+lValueOfAttrib;
					}
					mAttribVal2.text = "+ "+lValueOfAttrib;
					mAttribVal3.text = "+ "+lValueOfAttrib;
					mAttribVal4.text = "+ "+lValueOfAttrib;


					break;

			}


	}
	
	/// <summary>
	/// ShoutOut only calls this when ShowcaseSkill exists, so the check below always passes on that
	/// path.
	/// </summary>
	private void ShoutForSkill()
	{
		// Buyitem assignment
		ButtonEventCall lBuyItemCall = NGUITools.FindInParents<ButtonEventCall>(mButtonLeft.gameObject);
		lBuyItemCall.buttonEvent = ButtonEventCall.ButtonEvent.ShopBuySkill;
		




		mTier.gameObject.SetActive(false);
		mTierVal.gameObject.SetActive(false);
		mDescAttrib.gameObject.SetActive(false);
		mDesc.gameObject.SetActive(true);
		if ((bool)mCenteredObject.GetComponent<ShowcaseSkill>())
		{
			if (mDesc.GetComponent<IlluminatedLabel>()!=null)
			{
				mDesc.GetComponent<IlluminatedLabel>().SetText(mSkillLoca.LocaSkillDesc(mCenteredObject.GetComponent<ShowcaseSkill>().MSkill.mAnimation));
			}
			else
			{
				mDesc.text = mSkillLoca.LocaSkillDesc(mCenteredObject.GetComponent<ShowcaseSkill>().MSkill.mAnimation);
			}
		}
		// Both the name and the description are localized from the skill's mAnimation through
		// mSkillLoca.
		mLabelName.text = mSkillLoca.Loca(mCenteredObject.GetComponent<ShowcaseSkill>().MSkill.mAnimation);
		mTypVal.text = mTypVal.GetComponent<GUILoca>().Loca("Skill");
		mButtonLeft.text = "Kaufen";
	}

	/// <summary>
	/// Fallback for any centered child that is neither a shop item with an Item nor a skill.
	/// </summary>
	private void ShoutForEnsurance()
	{
		// Buyitem assignment
		ButtonEventCall lBuyItemCall = NGUITools.FindInParents<ButtonEventCall>(mButtonLeft.gameObject);
		lBuyItemCall.buttonEvent = ButtonEventCall.ButtonEvent.ShopBuyInsurance;
		mTier.gameObject.SetActive(false);
		mTierVal.gameObject.SetActive(false);
		mDescAttrib.gameObject.SetActive(false);
		mDesc.gameObject.SetActive(true);

		if (mDesc.GetComponent<IlluminatedLabel>()!=null)
		{
			mDesc.GetComponent<IlluminatedLabel>().SetText(mTypVal.GetComponent<GUILoca>().Loca("Mit dieser Versicherung könnt Ihr Eure Items einmalig gegen Verlust durch Tod schützen lassen."));
		}
		else
		{
			mDesc.text = mTypVal.GetComponent<GUILoca>().Loca("Mit dieser Versicherung könnt Ihr Eure Items einmalig gegen Verlust durch Tod schützen lassen.");
		}



		mLabelName.text = mTypVal.GetComponent<GUILoca>().Loca("Goblinverischerung");
		mTypVal.text = mTypVal.GetComponent<GUILoca>().Loca("Spezial");
		mButtonLeft.text = "Kaufen";
	}

	/// <summary>
	/// Returns false only for none, which hides the sprite. Values not listed return true and leave
	/// the sprite as it was; Schaden, for example, sets "Dmg" and returns true.
	/// </summary>
	private bool SetPic(GuiList.Attrib pAttrib, UISprite pSprite)
	{
		bool exists = true;
		switch (pAttrib)
		{
			case GuiList.Attrib.Ausdauer:
				pSprite.spriteName = "Sta";
				pSprite.gameObject.SetActive(true);
				break;
			case GuiList.Attrib.Initiative:
				pSprite.spriteName = "Ini";
				pSprite.gameObject.SetActive(true);
				break;
			case GuiList.Attrib.Intelligenz:
				pSprite.spriteName = "Int";
				pSprite.gameObject.SetActive(true);
				break;
			case GuiList.Attrib.Resistenz:
				pSprite.spriteName = "Res";
				pSprite.gameObject.SetActive(true);
				break;
			case GuiList.Attrib.Ruestung:
				pSprite.spriteName = "Arm";
				pSprite.gameObject.SetActive(true);
				break;
			case GuiList.Attrib.Staerke:
				pSprite.spriteName = "Str";
				pSprite.gameObject.SetActive(true);
				break;
			case GuiList.Attrib.Schaden:
				pSprite.spriteName = "Dmg";
				pSprite.gameObject.SetActive(true);
				break;
			case GuiList.Attrib.none:
				pSprite.gameObject.SetActive(false);
				exists = false;
				break;
			default:
				break;
		}
		return exists;
	}


}
