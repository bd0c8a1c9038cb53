/*
 * Builds and refreshes the shop's scrolling list of showcases under an NGUI grid, and generates
 * the random gear the merchant sells. Every Organize variant follows the same path: it regenerates
 * mItems when the profile's NewShopItems flag is set, destroys all existing showcases, and re-adds
 * them in a fixed order (seven gear slots, pet, insurance, potions, gold, diamonds, skills). It
 * then centers the scroll view on a chosen showcase. CreateNewShopItems, CreateItemType,
 * CreateNewShopItem and CalculateItemlevel fill mItems, whose first
 * MerchantStats.mAmountOfGoldItems slots are the gold-quality ones. BuySkill, NextItem and
 * PrevItem drive purchases and navigation from the UI.
 */
using UnityEngine;
using System.Collections;

public class ShopOrganizer : MonoBehaviour
{
	public GameManager mGameManager;
	
	private Player mPlayer;
	/// <summary>
	/// Name of the second skill offered beside the standard one; it stays empty until the first
	/// AddSkillShowcase rolls it, and it is rerolled after each successful skill purchase.
	/// </summary>
	private string mSecondLevelSkill = string.Empty;
	/// <summary>
	/// Records the filter the list currently shows: none after Organize(), all after
	/// Organize(float), or the single type passed to OrganizeOnly.
	/// </summary>
	private GuiList.ItemType mDisplayedType;
	
	public string mStandardSkill = "Elementargeschoss";
	public ShopShowcase mPShowcase;
	public Showcase mPShowcaseEnsurance;
	public ShowcaseSkill mPShowcaseSkill;
	public string mBackground;
	public string mBackgroundHighlighted;
	
	/// <summary>
	/// Shop gear; RemoveItem nulls slots without shrinking the array, so every reader checks for
	/// null.
	/// </summary>
	public Gear[] mItems;
	
	public Item[] mPotionItems;
	public int mAmountDiamondItems;
	public Transform mShopInventory;
	
    /// <summary>
    /// One persistent preference score per gear slot, in CreateItemType's switch order. The scores
    /// carry over between calls so that slots which were not picked gain weight over time.
    /// </summary>
    private int[] mItempref = new int[7];

    [SerializeField]
    private UIInvSlotHandler slotHandler;
	
	public void Start() {
		// Marks the profile's first shop visit once; later starts leave the existing value alone.
		if (!PlayerPrefs.HasKey("Profile"+GameManager.Profile+"FirstShop"))
			PlayerPrefs.SetInt("Profile"+GameManager.Profile+"FirstShop",1);
	}
	
	public void OnEnable() {
		// Falls back to the singleton when no manager was assigned in the inspector, so the list
		// can be built on enable.
		if (mGameManager == null)
			mGameManager = GameManager.Instance;
		SetPlayer(mGameManager.Player);
		Organize();
	}
	
	public void SetPlayer(Player pPlayer) {
		mPlayer = pPlayer;
	}
	
	public Player GetPlayer() {
		return mPlayer;
	}
	
	public void ReOrganize() {
		Debug.Log ("ReOrganize() called");
		Organize();
	}
	
	public void ReOrganize(float center) {
		Debug.Log ("Reorganize(float) called");
		Organize (center);
	}
	
	/// <summary>
	/// Nulls every slot equal to pItem but keeps the array length; ResetItemsArrayAfterPurchase
	/// compacts it afterwards.
	/// </summary>
	public void RemoveItem(Item pItem) {
		for (int i = 0; i < mItems.Length; i++) {
			if (mItems[i] != null && mItems[i].Equals(pItem))
				mItems[i] = null;
		}
	}
	
	public void Organize() {
		
		Debug.Log ("Organize() called");
		Debug.Log ("New ShopItems: "+PlayerPrefs.GetInt("Profile"+GameManager.Profile+"NewShopItems").ToString()+"\n LastDungeonLevel "+PlayerPrefs.GetInt("Profile"+GameManager.Profile+"LastDungeonLevel").ToString());
		
		// Turns off grid sorting so the showcases keep the order they are added in below.
		NGUITools.FindInParents<UIGrid>(this.gameObject).sorting = UIGrid.Sorting.None;
		
		//IF we have more new Items, add them & reset flag
		if (PlayerPrefs.HasKey("Profile"+GameManager.Profile+"NewShopItems") && PlayerPrefs.GetInt("Profile"+GameManager.Profile+"NewShopItems") != 0)
		{
			CreateNewShopItems();
			// Clearing the flag means reopening the shop shows the same stock until the flag is
			// set again.
			PlayerPrefs.SetInt("Profile"+GameManager.Profile+"NewShopItems",0);
		}
		
		NGUITools.FindInParents<UIResetPos>(this.gameObject).ResetToStartPos();
		// All old showcases are destroyed before any are added, so each call rebuilds the list
		// from scratch instead of appending to it.
		RemoveShopShowcase();
		
		NGUITools.FindInParents<UIGrid>(this.gameObject).repositionNow = true;
		AddShopShowcaseGear(GuiList.ItemType.weapon);
		AddShopShowcaseGear(GuiList.ItemType.head);
		AddShopShowcaseGear(GuiList.ItemType.shoulder);
		AddShopShowcaseGear(GuiList.ItemType.breast);
		AddShopShowcaseGear(GuiList.ItemType.hands);
		AddShopShowcaseGear(GuiList.ItemType.legs);
		AddShopShowcaseGear(GuiList.ItemType.feet);
		AddShopShowcase(GuiList.ItemType.pet);
		
		// The insurance showcase is offered only while the player does not already hold it.
		if (!mGameManager.Player.goblinEnsurance)
			AddShowcaseEnsurance();
		
		AddShopShowcase(GuiList.ItemType.potion);
		AddGold();
		AddDiamond();
		AddSkillShowcase();
		
		mDisplayedType = GuiList.ItemType.none;
		NGUITools.FindInParents<UIGrid>(this.gameObject).repositionNow = true;
		NGUITools.FindInParents<UIResetPos>(this.gameObject).ResetToStartPos();
		// Waits 0.1 seconds before centering on x = 0, giving the grid time to apply the
		// repositionNow request first.
		StartCoroutine(DelayedFocusOnStart());
	}
	
	/// <summary>
	/// Same rebuild as Organize(), but it centers on the given transform instead of x = 0 and
	/// triggers a delayed Recenter.
	/// </summary>
	public void Organize(Transform centerOn) {
		
		Debug.Log ("Organize(Tranform) called");
		Debug.Log ("New ShopItems: "+PlayerPrefs.GetInt("Profile"+GameManager.Profile+"NewShopItems").ToString()+"\n LastDungeonLevel "+PlayerPrefs.GetInt("Profile"+GameManager.Profile+"LastDungeonLevel").ToString());
		
		NGUITools.FindInParents<UIGrid>(this.gameObject).sorting = UIGrid.Sorting.None;
		
		//IF we have more new Items, add them & reset flag
		if (PlayerPrefs.HasKey("Profile"+GameManager.Profile+"NewShopItems") && PlayerPrefs.GetInt("Profile"+GameManager.Profile+"NewShopItems") != 0)
		{
			CreateNewShopItems();
			PlayerPrefs.SetInt("Profile"+GameManager.Profile+"NewShopItems",0);
		}
		
		NGUITools.FindInParents<UIResetPos>(this.gameObject).ResetToStartPos();
		RemoveShopShowcase();
		
		NGUITools.FindInParents<UIGrid>(this.gameObject).repositionNow = true;
		AddShopShowcaseGear(GuiList.ItemType.weapon);
		AddShopShowcaseGear(GuiList.ItemType.head);
		AddShopShowcaseGear(GuiList.ItemType.shoulder);
		AddShopShowcaseGear(GuiList.ItemType.breast);
		AddShopShowcaseGear(GuiList.ItemType.hands);
		AddShopShowcaseGear(GuiList.ItemType.legs);
		AddShopShowcaseGear(GuiList.ItemType.feet);
		AddShopShowcase(GuiList.ItemType.pet);
		
		if (!mGameManager.Player.goblinEnsurance)
			AddShowcaseEnsurance();
		
		AddShopShowcase(GuiList.ItemType.potion);
		AddGold();
		AddDiamond();
		AddSkillShowcase();
		
		mDisplayedType = GuiList.ItemType.none;
		NGUITools.FindInParents<UIGrid>(this.gameObject).repositionNow = true;
		NGUITools.FindInParents<UICenterOnChild>(this.gameObject).CenterOn(centerOn);
		StartCoroutine(RecenterJob());
	}
	
	/// <summary>
	/// Rebuilds the list, then centers on the showcase whose local x is closest to centerOn;
	/// ReOrganize(float) uses it to keep the view near its previous position.
	/// </summary>
	public void Organize(float centerOn) {
		
		Debug.Log ("Organize(float) called");
		
		//IF we have more new Items, add them & reset flag
		if (PlayerPrefs.HasKey("Profile"+GameManager.Profile+"NewShopItems") && PlayerPrefs.GetInt("Profile"+GameManager.Profile+"NewShopItems") != 0)
		{
			CreateNewShopItems();
			PlayerPrefs.SetInt("Profile"+GameManager.Profile+"NewShopItems",0);
		}
		
		NGUITools.FindInParents<UIResetPos>(this.gameObject).ResetToStartPos();
		RemoveShopShowcase();
		
		NGUITools.FindInParents<UIGrid>(this.gameObject).repositionNow = true;
		AddShopShowcaseGear(GuiList.ItemType.weapon);
		AddShopShowcaseGear(GuiList.ItemType.head);
		AddShopShowcaseGear(GuiList.ItemType.shoulder);
		AddShopShowcaseGear(GuiList.ItemType.breast);
		AddShopShowcaseGear(GuiList.ItemType.hands);
		AddShopShowcaseGear(GuiList.ItemType.legs);
		AddShopShowcaseGear(GuiList.ItemType.feet);
		AddShopShowcase(GuiList.ItemType.pet);
		
		if (!mGameManager.Player.goblinEnsurance)
			AddShowcaseEnsurance();
		
		AddShopShowcase(GuiList.ItemType.potion);
		AddGold();
		AddDiamond();
		AddSkillShowcase();

		mDisplayedType = GuiList.ItemType.all;
		
		// Reposition() is called right away instead of only setting repositionNow, so the
		// localPosition values read below are already the new layout.
		NGUITools.FindInParents<UIGrid>(this.gameObject).Reposition();
		ShopShowcase[] go = GetComponentsInChildren<ShopShowcase>();
		float distance2, distance = 10000000000000f;
		int i2 = 0;
		
		for (int i=0; i<go.Length; i++)
		{
			Debug.Log ("Compare: "+i.ToString()+" = "+centerOn.ToString()+" <=> "+go[i].transform.localPosition.x.ToString());

			// The squared distance is enough to find the nearest showcase. For example, with
			// centerOn 300 and showcases at x = 0, 280 and 560, the distances are 90000, 400 and
			// 67600, so the one at 280 wins.
			distance2 = Mathf.Pow(centerOn-go[i].transform.localPosition.x,2);
			
			if (distance2 < distance)
			{
				i2=i;
				distance=distance2;
				
				// An exact match centers immediately and returns; otherwise the loop finishes and
				// the nearest index i2 is used.
				if (centerOn == go[i].transform.localPosition.x)
				{
					Debug.Log ("Found requested item!");
					i2=i;
					NGUITools.FindInParents<UICenterOnChild>(this.gameObject).CenterOn(go[i].transform);
					StartCoroutine(RecenterJob());
					return;
				}
			}
		}
		
		// Skipped when the grid has no showcases, because go[0] would not exist.
		if (go.Length > 0)
			NGUITools.FindInParents<UICenterOnChild>(this.gameObject).CenterOn(go[i2].transform);
		
		StartCoroutine(RecenterJob());
			
		
	}

    public IEnumerator DelayedFocusOnStart()
    {
    
        yield return new WaitForSeconds(0.1f);
        CenterOnItem(0);
    }
	
	/// <summary>
	/// Delayed by 0.1 seconds so UICenterOnChild re-centers after the grid layout has settled.
	/// </summary>
	public IEnumerator RecenterJob()
	{
		yield return new WaitForSeconds(0.1f);
		NGUITools.FindInParents<UICenterOnChild>(this.gameObject).Recenter();
	}
	
	/// <summary>
	/// Shows only one item type: the seven gear types come from mItems, and any other type (pet,
	/// potion) comes from mPotionItems. The view is then centered on the showcase nearest x = 0.
	/// </summary>
	public void OrganizeOnly(GuiList.ItemType pItemType) {
		
		Debug.Log ("OrganizeOnly(ItemType) called");
		RemoveShopShowcase();
		
		if (pItemType == GuiList.ItemType.breast || pItemType == GuiList.ItemType.feet || pItemType == GuiList.ItemType.hands
						|| pItemType == GuiList.ItemType.head || pItemType == GuiList.ItemType.legs || pItemType == GuiList.ItemType.shoulder
						|| pItemType == GuiList.ItemType.weapon)
			AddShopShowcaseGear(pItemType);
		else
			AddShopShowcase(pItemType);
		
		Debug.Log ("We have to reset the slider-pos");
		
		mDisplayedType = pItemType;
		// ItemsAvailable returns false when nothing was added and resets the interface through
		// UIShopShouter, so the centering code runs only for a non-empty list.
		if (ItemsAvailable())
		{
			Debug.Log ("Reset failed");
			NGUITools.FindInParents<UIGrid>(this.gameObject).Reposition();
			
			if (ItemsAvailable())
			{
				ShopShowcase[] go = GetComponentsInChildren<ShopShowcase>();
				float distance2, distance = 10000000000000f;
				int i2 = 0;
				
				for (int i=0; i<go.Length; i++)
				{
					Debug.Log ("Compare: "+i.ToString()+" = "+0.0f+" <=> "+go[i].transform.localPosition.x.ToString());
		
					distance2 = Mathf.Pow(0.0f-go[i].transform.localPosition.x,2);
					
					if (distance2 < distance)
					{
						i2=i;
						distance=distance2;
						
						if (0.0f == go[i].transform.localPosition.x)
						{
							Debug.Log ("Found requested item!");
							i2=i;
							NGUITools.FindInParents<UICenterOnChild>(this.gameObject).CenterOn(go[i].transform);
							StartCoroutine(RecenterJob());
							return;
						}
					}
				}
				
				if (go.Length > 0)
					NGUITools.FindInParents<UICenterOnChild>(this.gameObject).CenterOn(go[i2].transform);
				
				StartCoroutine(RecenterJob());
				mDisplayedType = pItemType;
			}	
		
		}
		
	}
	
	/// <summary>
	/// Like OrganizeOnly(ItemType), but it centers on the showcase nearest the given x position.
	/// </summary>
	public void OrganizeOnly(GuiList.ItemType pItemType, float centerOn) {
		
		Debug.Log ("OrganizeOnly(ItemType, float) called");
		RemoveShopShowcase();
		
		if (pItemType == GuiList.ItemType.breast || pItemType == GuiList.ItemType.feet || pItemType == GuiList.ItemType.hands
						|| pItemType == GuiList.ItemType.head || pItemType == GuiList.ItemType.legs || pItemType == GuiList.ItemType.shoulder
						|| pItemType == GuiList.ItemType.weapon)
			AddShopShowcaseGear(pItemType);
		else
			AddShopShowcase(pItemType);
		
		Debug.Log ("We have to reset the slider-pos");
		NGUITools.FindInParents<UIGrid>(this.gameObject).Reposition();

		if (ItemsAvailable())
		{
			ShopShowcase[] go = GetComponentsInChildren<ShopShowcase>();
			float distance2, distance = 10000000000000f;
			int i2 = 0;
			
			for (int i=0; i<go.Length; i++)
			{
				Debug.Log ("Compare: "+i.ToString()+" = "+centerOn.ToString()+" <=> "+go[i].transform.localPosition.x.ToString());
	
				distance2 = Mathf.Pow(centerOn-go[i].transform.localPosition.x,2);
				
				if (distance2 < distance)
				{
					i2=i;
					distance=distance2;
					
					if (centerOn == go[i].transform.localPosition.x)
					{
						Debug.Log ("Found requested item!");
						i2=i;
						NGUITools.FindInParents<UICenterOnChild>(this.gameObject).CenterOn(go[i].transform);
						StartCoroutine(RecenterJob());
						return;
					}
				}
			}
			
			if (go.Length > 0)
				NGUITools.FindInParents<UICenterOnChild>(this.gameObject).CenterOn(go[i2].transform);
			
			StartCoroutine(RecenterJob());
			mDisplayedType = pItemType;
		}
		
	}
	
	private void RemoveShopShowcase() {
		
		// Collects every Showcase below this object, which covers the ShopShowcase and
		// ShowcaseSkill children too, along with anything parented under them.
		Showcase[] delList = GetComponentsInChildren<Showcase>();
		foreach (Showcase ss in delList)
		{
			NGUITools.Destroy(ss.gameObject);
		}
		
		NGUITools.FindInParents<UIGrid>(this.gameObject).repositionNow = true;
	}
	
	private void AddSkillShowcase() {
		
		// Two skill showcases are created: the first holds the standard skill and the second holds
		// the rolled second skill.
		GameObject lInstance = NGUITools.AddChild(gameObject,mPShowcaseSkill.gameObject);
		ShowcaseSkill lShowcase = lInstance.GetComponent<ShowcaseSkill>();
		GameObject lInstance2 = NGUITools.AddChild(gameObject,mPShowcaseSkill.gameObject);
		ShowcaseSkill lShowcase2 = lInstance2.GetComponent<ShowcaseSkill>();
		
		if (mSecondLevelSkill == string.Empty)
			SndSkillRandom();
		
		// Skill prefabs are loaded by name from Resources/PlayerSkills, so each name must match a
		// prefab there.
		SkillMin lSkill = Instantiate(Resources.Load("PlayerSkills/"+mStandardSkill,typeof(SkillMin))) as SkillMin;
		lSkill.transform.parent = lShowcase.transform;
		lShowcase.SetSkill(lSkill);
		SkillMin lSkill2 = Instantiate(Resources.Load("PlayerSkills/"+mSecondLevelSkill,typeof(SkillMin))) as SkillMin;
		lSkill2.transform.parent = lShowcase2.transform;
		lShowcase2.SetSkill(lSkill2);
	}

    /// <summary>
    /// Buys the standard skill with gold and any other skill with diamonds, returning whether the
    /// purchase went through. The skill is moved under the player's skill container before Organize
    /// runs, so destroying the old showcases does not destroy the bought skill.
    /// </summary>
    public bool BuySkill(SkillMin pSkill, ButtonEventCall caller)
    {
        bool lReturn = false;

        GoldStats gs = mGameManager.GetComponent<GoldStats>();
        
        if (pSkill.mAnimation.Equals(mStandardSkill))
        {
            if (mGameManager.Player.Gold >= gs.StandardSkillGold())
            {
                lReturn = true;
                // Gold is taken off by passing the negated price to IncreaseGold.
                mGameManager.Player.IncreaseGold((int)(-gs.StandardSkillGold()), false);
                pSkill.transform.parent = mGameManager.Player.mSkills.transform;
                pSkill.SkillsOwner = mGameManager.Player;
                PlayerPrefs.SetInt("Profile"+GameManager.Profile+"TimesSkillBought",PlayerPrefs.GetInt("Profile"+GameManager.Profile+"TimesSkillBought")+1);
            }
        }
        else
        {
            if (mGameManager.Player.Diamond >= gs.DiamondPriceSkill())
            {
                lReturn = true;
                mGameManager.Player.Diamond -= (int)gs.DiamondPriceSkill();
                pSkill.transform.parent = mGameManager.Player.mSkills.transform;
                pSkill.SkillsOwner = mGameManager.Player;
            }
			else
				this.GetComponent<DeactivateOther>().ActivateTarget();
        }

        if (lReturn)
        {
            // After a purchase a new second skill is rolled and the list is rebuilt, so the new
            // offer appears.
            SndSkillRandom();
            Organize();
        }
        
        return lReturn;
	}
	
	private void AddShopShowcase(GuiList.ItemType pItemType) {
		
		// Adds one showcase for every entry in mPotionItems whose type matches, so the same array
		// serves pets and potions.
		foreach (Item t in mPotionItems)
		{
			if (t.getItemType() == pItemType)
			{
				GameObject lInstance = NGUITools.AddChild(gameObject,mPShowcase.gameObject);
				ShopShowcase lShowcase = lInstance.GetComponent<ShopShowcase>();
				
				lShowcase.SetItem(t,true);
				NGUITools.FindInParents<UIGrid>(this.gameObject).repositionNow = true;
			}
		}
	}
	
	private void AddShopShowcaseGear(GuiList.ItemType pItemType) {
		
		for (int i=0; i<mItems.Length; i++)
		{
			if (mItems[i] != null && mItems[i].getItemType() == pItemType)
			{
				GameObject lInstance = NGUITools.AddChild(gameObject,mPShowcase.gameObject);
				ShopShowcase lShowcase = lInstance.GetComponent<ShopShowcase>();
				MerchantStats mStats = mGameManager.GetComponent<MerchantStats>();
				
				// Slots below mAmountOfGoldItems were created with gold quality and get false as
				// SetItem's second argument; the diamond slots after them get true.
				if (i < mStats.mAmountOfGoldItems)
					lShowcase.SetItem(mItems[i],false);
				else
					lShowcase.SetItem(mItems[i],true);
				
				lShowcase.SetBground(mBackground);
				// The gear stays parented under the shop inventory rather than the showcase, so
				// rebuilding the showcases keeps the gear alive.
				mItems[i].transform.parent = mShopInventory;
				NGUITools.FindInParents<UIGrid>(this.gameObject).repositionNow = true;
			}
		}
	}
	
	private void AddGold() {
		GameObject lInstance = NGUITools.AddChild(gameObject,mPShowcase.gameObject);
		ShopShowcase lShowcase = lInstance.GetComponent<ShopShowcase>();
		
		// A throwaway Item of type gold is built just to drive the showcase. It is parented under
		// the showcase so RemoveShopShowcase destroys it along with the showcase.
		GameObject go = new GameObject();
		go.AddComponent<Item>();
		go.GetComponent<Item>().mItemType = GuiList.ItemType.gold;
		
		lShowcase.SetItem(go.GetComponent<Item>(),true);
		go.transform.parent = lShowcase.transform;
		NGUITools.FindInParents<UIGrid>(this.gameObject).repositionNow = true;
	}
	
	private void AddDiamond() {
		// Adds three diamond offers, diamond1 to diamond3, each backed by its own temporary Item
		// with mDiamond set and parented under its showcase.
		GameObject lInstance = NGUITools.AddChild(gameObject,mPShowcase.gameObject);
		ShopShowcase lShowcase = lInstance.GetComponent<ShopShowcase>();
		
		GameObject go = new GameObject();
		Item item = go.AddComponent<Item>();
		item.mItemType = GuiList.ItemType.diamond1;
		item.mDiamond = true;
		
		lShowcase.SetItem(go.GetComponent<Item>(),false);
		go.transform.parent = lShowcase.transform;
		lInstance = NGUITools.AddChild(gameObject,mPShowcase.gameObject);
		lShowcase = lInstance.GetComponent<ShopShowcase>();
		
		go = new GameObject();
		item = go.AddComponent<Item>();
		item.mItemType = GuiList.ItemType.diamond2;
		item.mDiamond = true;
		
		lShowcase.SetItem(item,false);
		go.transform.parent = lShowcase.transform;
		NGUITools.FindInParents<UIGrid>(this.gameObject).repositionNow = true;
		lInstance = NGUITools.AddChild(gameObject,mPShowcase.gameObject);
		lShowcase = lInstance.GetComponent<ShopShowcase>();
		
		go = new GameObject();
		item = go.AddComponent<Item>();
		item.mItemType = GuiList.ItemType.diamond3;
		item.mDiamond = true;
		
		lShowcase.SetItem(go.GetComponent<Item>(),false);
		go.transform.parent = lShowcase.transform;
		NGUITools.FindInParents<UIGrid>(this.gameObject).repositionNow = true;
		
	}
	
	private void AddShowcaseEnsurance() {
		
		GameObject lInstance = NGUITools.AddChild(gameObject,mPShowcaseEnsurance.gameObject);
		Showcase lShowcase = lInstance.GetComponent<Showcase>();
		// Adding UIDragScrollView lets dragging on the insurance entry scroll the list like the
		// other showcases.
		lInstance.AddComponent<UIDragScrollView>();
		
		lShowcase.mIsEnsurance = true;
		lShowcase.MakeEnd();
	}
	
	/// <summary>
	/// Replaces the whole shop stock. The old Gear under mShopInventory is destroyed, and mItems is
	/// refilled with mAmountOfGoldItems gold-quality items followed by mAmountOfDiamondItems
	/// diamond-quality items.
	/// </summary>
	public void CreateNewShopItems() {
		
		Gear[] shopGear = mShopInventory.GetComponentsInChildren<Gear>();
		foreach (Gear g in shopGear)
		{
			// Detaching first takes the dying objects out of mShopInventory's children
			// immediately, before the destroy takes effect.
			g.transform.parent = null;
			NGUITools.Destroy(g.gameObject);
		}

		MerchantStats mStats = mGameManager.GetComponent<MerchantStats>();
		mItems = new Gear[mStats.mAmountOfGoldItems+mStats.mAmountOfDiamondItems];
		
		for (int i=0; i<mItems.Length; i++)
		{
            GuiList.ItemType t1 = CreateItemType();

			if (i < mStats.mAmountOfGoldItems)
			{
				mItems[i] = CreateNewShopItem(t1,mStats.DetermineGoldQuality()); 
				
				// When the new gold item matches an earlier one in type, level and quality, i is
				// decremented so the outer loop regenerates this slot.
				for (int j=0; j < i; j++)
				{
					if (mItems[j].mItemType == mItems[i].mItemType && mItems[j].mItemLevel == mItems[i].mItemLevel && mItems[j].GetQuality() == mItems[i].GetQuality())
						i--;
				}
			}
			else
            {
				mItems[i] = CreateNewShopItem(t1,mStats.DetermineDiamondQuality());
            }
		}
	}
	
	/// <summary>
	/// Picks a gear slot using the persistent scores in mItempref plus fresh noise of 20 to 29 per
	/// slot (the upper bound is exclusive). The highest total wins, and ties keep the earlier
	/// index. Every slot's score then grows by a fifth of its total, truncated, and the winner's
	/// score is reset to 0. For example, starting from all zeros, if slot 2 draws the highest noise
	/// of 29, shoulder is chosen. The other slots keep about 4 or 5, which makes them likelier to
	/// win next time.
	/// </summary>
	public GuiList.ItemType CreateItemType() {
		
        GuiList.ItemType lItemType;

        int[] andamount = new int[7];

        for (int i = 0; i < mItempref.Length; i++)
        {
            andamount[i] = Random.Range(20, 30);
        }

        int maxPr = 0;

        for (int i = 0; i < mItempref.Length; i++)
        {
            int max = mItempref[maxPr] + andamount[maxPr];
            int next = mItempref[i] + andamount[i];

            if (next > max)
                maxPr = i;

            mItempref[i] += (int)(next * 0.2);
        }

        mItempref[maxPr] = 0;


       // This index order (legs at 3, breast at 6) differs from the display order used in
       // Organize.
       switch (maxPr) {
			case 0: lItemType = GuiList.ItemType.weapon;
					break;
			case 1: lItemType = GuiList.ItemType.head;
					break;
			case 2: lItemType = GuiList.ItemType.shoulder;
					break;
			case 3: lItemType = GuiList.ItemType.legs;
					break;
			case 4: lItemType = GuiList.ItemType.hands;
					break;
			case 5: lItemType = GuiList.ItemType.feet;
					break;
			case 6: lItemType = GuiList.ItemType.breast;
					break;
			default: lItemType = GuiList.ItemType.weapon;
					break;
		}
       
      return lItemType;
	}
	
	/// <summary>
	/// Maps codes 0 to 7 onto attributes; 0 and any code outside that range give none.
	/// </summary>
	private GuiList.Attrib CalcAttribute(int pRandom) {
		
		GuiList.Attrib lAttrib = GuiList.Attrib.none;
		
		switch (pRandom) {
		
			case 0: lAttrib = GuiList.Attrib.none;
					break;
			case 1: lAttrib = GuiList.Attrib.Staerke;
					break;
			case 2: lAttrib = GuiList.Attrib.Intelligenz;
					break;
			case 3: lAttrib = GuiList.Attrib.Initiative;
					break;
			case 4: lAttrib = GuiList.Attrib.Ausdauer;
					break;
			case 5: lAttrib = GuiList.Attrib.Ruestung;
					break;
			case 6: lAttrib = GuiList.Attrib.Resistenz;
					break;
			case 7: lAttrib = GuiList.Attrib.Schaden;
					break;
		default: break;
		}
		return lAttrib;
	}
	
	/// <summary>
	/// Creates one shop item under mShopInventory with the given type, up to four distinct
	/// attributes depending on quality, and a level from CalculateItemlevel.
	/// </summary>
	public Gear CreateNewShopItem(GuiList.ItemType pItemType, int pQuality) {
		
		GameObject lObj = new GameObject();
		switch (pItemType) {
			case GuiList.ItemType.none: lObj.AddComponent<Item>();
										break;
			case GuiList.ItemType.weapon: lObj.AddComponent<Weapon>();
										  break;
			case GuiList.ItemType.head: lObj.AddComponent<Gear>();
										break;
			case GuiList.ItemType.shoulder: lObj.AddComponent<Gear>();
											break;
			case GuiList.ItemType.breast: lObj.AddComponent<Gear>();
										  break;
			case GuiList.ItemType.hands: lObj.AddComponent<Gear>();
										 break;
			case GuiList.ItemType.legs: lObj.AddComponent<Gear>();
										break;
			case GuiList.ItemType.feet: lObj.AddComponent<Gear>();
										break;
		default: break;
		}
			
		lObj.GetComponent<Item>().mItemType = pItemType;
			
		
		if (pItemType != GuiList.ItemType.none)
		{
			int attrib2 = 0;
			int attrib3 = 0;
			int attrib4 = 0;
			//getting attribute(s)
			int rndA = UnityEngine.Random.Range(1,7);
			
			// Quality 1 or lower keeps a single attribute; each step above that adds one more
			// distinct code, up to four. Unused codes stay 0, which maps to none.
			if (pQuality > 1)
				do
				{
					//2. attribut should be different to the first one
					attrib2 = UnityEngine.Random.Range(1,7);
				}while (rndA == attrib2);
					
			if (pQuality > 2)
				do
				{
					//3. attribut should be different to 1. & 2.
					attrib3 = UnityEngine.Random.Range(1,7);
				}while (rndA == attrib3 || attrib2 == attrib3);
				
			if (pQuality > 3)
				do
				{
					//4. attribut should be different to 1.,2. & 3.
					attrib4 = UnityEngine.Random.Range(1,7);
				}while (rndA == attrib4 || attrib2 == attrib4 || attrib3 == attrib4);

			// Weapons always get code 7 as the first attribute. It stays distinct from the others,
			// because those were drawn from 1 to 6.
			if (pItemType == GuiList.ItemType.weapon)
				rndA = 7;
					
			// Bubble-sorts the four codes into descending order, which pushes the 0 (none) entries
			// to the end. For example, quality 3 with draws 2, 5 and 1 ends as 5, 2, 1, 0, giving
			// Ruestung, Intelligenz, Staerke and none.
			while (rndA < attrib2 || attrib2 < attrib3 || attrib3 < attrib4)
			{//sorting from biggest to smallest
				if (rndA < attrib2)
				{
					int hlp1 = rndA;	
					rndA = attrib2;
					attrib2 = hlp1;
				}
						
				if (attrib2 < attrib3)
				{
					int hlp1 = attrib2;	
					attrib2 = attrib3;
					attrib3 = hlp1;
				}
						
				if (attrib3 < attrib4)
				{
					int hlp1 = attrib3;	
					attrib3 = attrib4;
					attrib4 = hlp1;
				}
						
			}
					
			GuiList.Attrib lAttrib1 = CalcAttribute(rndA);
			GuiList.Attrib lAttrib2 = CalcAttribute(attrib2);
			GuiList.Attrib lAttrib3 = CalcAttribute(attrib3);
			GuiList.Attrib lAttrib4 = CalcAttribute(attrib4);
			
			if (lObj.GetComponent<Gear>() != null)
			{
				Gear tmpGear = lObj.GetComponent<Gear>();
				tmpGear.mAttrib1 = lAttrib1;
				tmpGear.mAttrib2 = lAttrib2;
				tmpGear.mAttrib3 = lAttrib3;
				tmpGear.mAttrib4 = lAttrib4;		
			}
		}
		// Level is assigned after the attributes, and the object is then parented under the shop
		// inventory so CreateNewShopItems can find and destroy it later.
		lObj.GetComponent<Item>().mItemLevel = CalculateItemlevel();
		if (lObj.GetComponent<Item>().mItemLevel < 1)
			lObj.GetComponent<Item>().mItemLevel = 0;
		lObj.transform.parent = mShopInventory;
		
		return lObj.GetComponent<Gear>();
	}
	
	/// <summary>
	/// Level is (player level − 3 + a random 0 to 5) divided by 2 using integer division, then
	/// raised to at least 1. For example, level 10 gives 3 to 6, and level 1 gives −1 to 1, which
	/// becomes 1.
	/// </summary>
	public int CalculateItemlevel() {
		int finalLevel = (((mGameManager.Player.level - 3)+Random.Range(0,6)) / 2);
		if (finalLevel < 1)
			finalLevel = 1;
		return finalLevel;
	}
	
	private void SndSkillRandom() {
		
		// With integer arguments Random.Range(1,4) returns 1, 2 or 3, which selects one of the
		// first three cases.
		switch (Random.Range(1,4)) {
			
			case 1: mSecondLevelSkill = "Flammenhieb";
					break;
			case 2: mSecondLevelSkill = "Erdschild";
					break;
			case 3: mSecondLevelSkill = "Blitzangriff";
					break;
			case 4: mSecondLevelSkill = "Verderben";
					break;
			default: mSecondLevelSkill = "Flammenhieb";
					break;
		}
	}
	
	/// <summary>
	/// Returns the element that follows obj's transform in list. If obj is the last element, the
	/// one before it is returned; if obj is absent, the last element; and if the list is empty,
	/// null.
	/// </summary>
	public static GameObject FindClosest(GameObject obj, System.Collections.Generic.List<Transform> list) {
		Transform t = obj.transform;
		GameObject result = null;
		bool noItem = false;
		bool wasLast = true;
		foreach (Transform tf in list)
		{
			if (noItem)
			{
				wasLast = false;
				result = tf.gameObject;
				break;
			}
			
			if (tf == t)
				noItem = true;
			else
				result = tf.gameObject;
		}
			
		
		return result;
	}
	
	/// <summary>
	/// Aims 300 units to the right of the currently centered child. CenterOnItem then snaps to
	/// whichever showcase is nearest that point, and it falls back to x = 0 when nothing is
	/// centered yet.
	/// </summary>
	public void NextItem() {
		if (FindObjectOfType<UIShopShouter>().GetComponent<UICenterOnChild>().centeredObject != null)
		{
			float centerOn = FindObjectOfType<UIShopShouter>().GetComponent<UICenterOnChild>().centeredObject.transform.localPosition.x;
			CenterOnItem(centerOn+300);
		}
		else
			CenterOnItem(0);
	}
	
	/// <summary>
	/// Mirror of NextItem, aiming 300 units to the left.
	/// </summary>
	public void PrevItem() {
		if (FindObjectOfType<UIShopShouter>().GetComponent<UICenterOnChild>().centeredObject != null)
		{
			float centerOn = FindObjectOfType<UIShopShouter>().GetComponent<UICenterOnChild>().centeredObject.transform.localPosition.x;
			CenterOnItem(centerOn-300);
		}
		else
			CenterOnItem(0);
	}
	
	/// <summary>
	/// Centers the scroll view on the Showcase nearest the given local x, using the same
	/// squared-distance search as Organize(float). It searches every Showcase type, which includes
	/// the insurance and skill entries.
	/// </summary>
	private void CenterOnItem(float centerOn)
	{
		// Scrollbars are updated before searching, so they match the current list.
		transform.parent.GetComponent<UIScrollView>().UpdateScrollbars();
		
		Showcase[] go = GetComponentsInChildren<Showcase>();
		float distance2, distance = 10000000000000f;
		int i2 = 0;
		
		for (int i=0; i<go.Length; i++)
		{
			distance2 = Mathf.Pow(centerOn-go[i].transform.localPosition.x,2);
			
			if (distance2 < distance)
			{
				i2=i;
				distance=distance2;
				
				if (centerOn == go[i].transform.localPosition.x)
				{
					i2=i;
					NGUITools.FindInParents<UICenterOnChild>(gameObject).CenterOn(go[i].transform);
					StartCoroutine(RecenterJob());
					return;
				}
			}
		}
		// Skipped for an empty list; RecenterJob still runs afterwards.
		if (go.Length > 0)
			NGUITools.FindInParents<UICenterOnChild>(gameObject).CenterOn(go[i2].transform);
		StartCoroutine(RecenterJob());
	}
	
	/// <summary>
	/// Reports whether any showcase children exist. When none do, it also resets the shop interface
	/// through UIShopShouter as a side effect.
	/// </summary>
	private bool ItemsAvailable()
	{
		if (transform.childCount == 0)
		{
			GetComponent<UIShopShouter>().ResetInterface();
			return false;
		}
		else
			return true;
	}
	
	/// <summary>
	/// Moves the non-null entries of mItems to the front in their original order, then shortens the
	/// array by one slot if its last slot is empty. For example, [A, null, B] becomes [A, B, null]
	/// and then [A, B].
	/// </summary>
	public void ResetItemsArrayAfterPurchase() {
		
		Gear[] tmpArray = new Gear[mItems.Length];
		int key = 0;
	
		for (int i=0; i<mItems.Length; i++)
		{
			if (mItems[i] != null)
			{
				tmpArray[key] = mItems[i];
				key++;
			}	
		}
		
		if (tmpArray[tmpArray.Length-1] == null)
		{
			Gear[] lAsd = new Gear[tmpArray.Length-1];
			for (int i=0; i<lAsd.Length; i++)
				lAsd[i] = tmpArray[i];
			
			tmpArray = lAsd;
		}
		mItems = tmpArray;
		// The slot handler's highlight is cleared only while it is filtering on a specific type.
		if (slotHandler.mActiveType != GuiList.ItemType.none)
		    slotHandler.MarkAllDown();
	}
}
