/*
 * Builds the inventory strip as one child showcase per item under this object, laid out by the
 * parent UIGrid and scrolled by the parent UICenterOnChild. Every rebuild destroys all existing
 * Showcase children, then adds gear per slot, pets, potions and, when present, the ensurance and
 * end entries. mDisplayedType records whether the full list or a single category is shown, and
 * each Organize overload hands off to the matching OrganizeOnly overload when a category is
 * active. Centering picks a showcase by transform, by item, or by nearest local x position, with
 * 300 units used as the step between entries. A coroutine then recenters 0.1 s later.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class InvOrganizer : MonoBehaviour {
	private GameManager mGameManager;
	private Player mPlayer;
	
	/// <summary>
	/// Prefab cloned for the ensurance entry, which is added only when the player's goblinEnsurance
	/// flag is set.
	/// </summary>
	public Showcase mPShowcaseEnsurance;
	/// <summary>
	/// Prefab cloned once for each listed item or gear piece.
	/// </summary>
	public InvShowcase mPShowcase;
	/// <summary>
	/// Prefab for the closing end entry. AddEnd is skipped when this is null, and OnEnable uses its
	/// Item component as the focus target when FocusOnEnd is set.
	/// </summary>
	public GameObject mPEnd;
	
	public string mBackground;
	public string mBackgroundHighlighted;
	
	public Item mItemToFocus = null;
	
	private Vector3 mStartPos;
	
	/// <summary>
	/// ItemType.all means the full list is shown; any other value is the single category shown by
	/// OrganizeOnly.
	/// </summary>
	private GuiList.ItemType mDisplayedType;
	
	/// <summary>
	/// Instance created by the last AddEnd call, used as the target of CenterOnEnd and
	/// InstCenterOnEnd.
	/// </summary>
	private GameObject mEndObj;
	
	/// <summary>
	/// Index of the entry to center on enable, or -1 for none. It is turned into an x position of
	/// index times 300.
	/// </summary>
	public int ItemToCenter = -1;
	
	void Start () {

	}
		
	/// <summary>
	/// Focus priority on enable is the end entry when the game manager requests it, then
	/// ItemToCenter, then the default of the first entry. Any exception during this is caught and
	/// only logged.
	/// </summary>
	public void OnEnable () {
		try{
			mGameManager = GameManager.Instance;
			mPlayer = mGameManager.Player;			
			mDisplayedType = GuiList.ItemType.all;
			if (mGameManager.FocusOnEnd){				
				Organize(mPEnd.GetComponent<Item>());
				// FocusOnEnd is cleared after use, so the request applies to one enable only.
				mGameManager.FocusOnEnd = false;
			}else if (ItemToCenter == -1){
				Organize();
			}else{
				Debug.Log("Center on " + (ItemToCenter + 1));
				// For example, ItemToCenter 2 targets local x 600, which the float overload
				// matches to the nearest showcase.
				Organize((float)(ItemToCenter * 300)); 
			}			
		} catch {
			Debug.Log("Failed to organize inventoy");
		}
	}
	
	public void SetPlayer(Player pPlayer){
		mPlayer = pPlayer;
	}
	
	public Player GetPlayer(){
		return mPlayer;
	}
	
	public void ReOrganize(){
		if (mDisplayedType == GuiList.ItemType.none){
			Organize();
		} else {
			OrganizeOnly(mDisplayedType);
		}
	}
	
	public void ReOrganize(Transform centerOn){
		if (mDisplayedType == GuiList.ItemType.none){
			Organize(centerOn);
		} else {
			OrganizeOnly(mDisplayedType, centerOn);
		}
	}
	
	/// <summary>
	/// Full rebuild in a fixed order: the seven gear slots from weapon to feet, then pets, potions,
	/// the optional ensurance entry and the optional end entry.
	/// </summary>
	public void Organize(){
		
		Debug.Log("Organizing incoming inventory");
		
		// With a category active, the full rebuild is replaced by that category's list.
		if (mDisplayedType != GuiList.ItemType.all){
			OrganizeOnly(mDisplayedType);
			return;
		}
		
		
		RemoveInvShowcase();
		AddInvShowcaseGear(GuiList.ItemType.weapon);
		AddInvShowcaseGear(GuiList.ItemType.head);
		AddInvShowcaseGear(GuiList.ItemType.shoulder);
		AddInvShowcaseGear(GuiList.ItemType.breast);
		AddInvShowcaseGear(GuiList.ItemType.hands);
		AddInvShowcaseGear(GuiList.ItemType.legs);
		AddInvShowcaseGear(GuiList.ItemType.feet);
		AddInvShowcase(GuiList.ItemType.pet);
		AddInvShowcase(GuiList.ItemType.potion);
		
		if (mGameManager.Player.goblinEnsurance){
			AddShowcaseEnsurance();
		}
		if (mPEnd != null){
			AddEnd();
		}
		mDisplayedType = GuiList.ItemType.all;
		
		// Recenter runs right away, and DelayedFocusOnStart then centers the showcase nearest
		// local x 0 after 0.1 s.
		NGUITools.FindInParents<UICenterOnChild>(gameObject).Recenter();
		StartCoroutine(DelayedFocusOnStart());
	}
	
	/// <summary>
	/// The ensurance clone gets a UIDragScrollView so dragging on it scrolls the list. It is then
	/// flagged as ensurance and marked with MakeEnd(false).
	/// </summary>
	private void AddShowcaseEnsurance(){
		GameObject child = NGUITools.AddChild(gameObject, mPShowcaseEnsurance.gameObject);
		Showcase sca = child.GetComponent<Showcase>() as Showcase;
		child.AddComponent<UIDragScrollView>();
		sca.mIsEnsurance = true;
		sca.MakeEnd(false);
	}
	
	/// <summary>
	/// Same rebuild as Organize, but it repositions the grid at once and centers on the given
	/// transform before the delayed recenter.
	/// </summary>
	public void Organize(Transform centerOn){
		if (mDisplayedType != GuiList.ItemType.all){
			OrganizeOnly(mDisplayedType, centerOn);
			return;
		}
		
		
		RemoveInvShowcase();
		AddInvShowcaseGear(GuiList.ItemType.weapon);
		AddInvShowcaseGear(GuiList.ItemType.head);
		AddInvShowcaseGear(GuiList.ItemType.shoulder);
		AddInvShowcaseGear(GuiList.ItemType.breast);
		AddInvShowcaseGear(GuiList.ItemType.hands);
		AddInvShowcaseGear(GuiList.ItemType.legs);
		AddInvShowcaseGear(GuiList.ItemType.feet);
		AddInvShowcase(GuiList.ItemType.pet);
		AddInvShowcase(GuiList.ItemType.potion);
		
		if (mGameManager.Player.goblinEnsurance){
			AddShowcaseEnsurance();
		}
		
		if (mPEnd != null){
			AddEnd();
		}
		mDisplayedType = GuiList.ItemType.all;
		NGUITools.FindInParents<UIGrid>(gameObject).Reposition();
		NGUITools.FindInParents<UICenterOnChild>(gameObject).CenterOn(centerOn.transform);
		StartCoroutine(RecenterJob());
	}
	
	#region InvOrganizer.Organize(centerOn)
	
	/// <summary>
	/// Centers on the showcase whose local x is nearest to centerOn, comparing squared distances.
	/// For example, with showcases at 0, 300 and 600 and centerOn 420, the squared distances are
	/// 176400, 14400 and 32400, so the one at 300 wins.
	/// </summary>
	public void Organize(float centerOn){
		if (mDisplayedType != GuiList.ItemType.all){
			Debug.Log("Organize only: " + mDisplayedType);
			
			OrganizeOnly(mDisplayedType, centerOn);
			return;
		}
		
		
		RemoveInvShowcase();
		AddInvShowcaseGear(GuiList.ItemType.weapon);
		AddInvShowcaseGear(GuiList.ItemType.head);
		AddInvShowcaseGear(GuiList.ItemType.shoulder);
		AddInvShowcaseGear(GuiList.ItemType.breast);
		AddInvShowcaseGear(GuiList.ItemType.hands);
		AddInvShowcaseGear(GuiList.ItemType.legs);
		AddInvShowcaseGear(GuiList.ItemType.feet);
		AddInvShowcase(GuiList.ItemType.pet);
		AddInvShowcase(GuiList.ItemType.potion);
		
		if (mGameManager.Player.goblinEnsurance){
			AddShowcaseEnsurance();
		}
		
		if (mPEnd != null){
			AddEnd();
		}
		mDisplayedType = GuiList.ItemType.all;
		NGUITools.FindInParents<UIGrid>(gameObject).Reposition();
		
		//find the shvocase you should center on by finning its position first
		Showcase[] invs = GetComponentsInChildren<Showcase>();
		// Starting value far larger than the squared distances between nearby entries, so the
		// first close showcase replaces it.
		float best = 10000000000000;
		int bestid = 0;
		
		for (int i = 0; i < invs.Length; i++){
			float diff = Mathf.Pow(centerOn - invs[i].transform.localPosition.x, 2);
			if (diff < best){
				bestid = i;
				best = diff;
				// An exact x match centers at once and stops the search.
				if (centerOn == invs[i].transform.localPosition.x){
					bestid = i;
					NGUITools.FindInParents<UICenterOnChild>(gameObject).CenterOn(invs[i].transform);
					StartCoroutine(RecenterJob());
					return;
				}
			}
		}
		
		NGUITools.FindInParents<UICenterOnChild>(gameObject).CenterOn(invs[bestid].transform);
		
		StartCoroutine(RecenterJob());
	}
	
	#endregion
		
	#region InvOrganizer.Organize(Item centerOn)
	
	/// <summary>
	/// Centers on the showcase holding this exact Item reference. If no showcase holds it, the list
	/// is rebuilt but not centered.
	/// </summary>
	public void Organize(Item centerOn){
		if (mDisplayedType != GuiList.ItemType.all){
			OrganizeOnly(mDisplayedType, centerOn);
			return;
		}
		
		
		RemoveInvShowcase();
		AddInvShowcaseGear(GuiList.ItemType.weapon);
		AddInvShowcaseGear(GuiList.ItemType.head);
		AddInvShowcaseGear(GuiList.ItemType.shoulder);
		AddInvShowcaseGear(GuiList.ItemType.breast);
		AddInvShowcaseGear(GuiList.ItemType.hands);
		AddInvShowcaseGear(GuiList.ItemType.legs);
		AddInvShowcaseGear(GuiList.ItemType.feet);
		AddInvShowcase(GuiList.ItemType.pet);
		AddInvShowcase(GuiList.ItemType.potion);
		
		if (mGameManager.Player.goblinEnsurance){
			AddShowcaseEnsurance();
		}
		
		if (mPEnd != null){
			AddEnd();
		}
		mDisplayedType = GuiList.ItemType.all;
		NGUITools.FindInParents<UIGrid>(gameObject).Reposition();
		
		InvShowcase[] invs = GetComponentsInChildren<InvShowcase>();
		
		for (int i = 0; i < invs.Length; i++){
			if (invs[i].Item == centerOn){
				NGUITools.FindInParents<UICenterOnChild>(gameObject).CenterOn(invs[i].transform);
				StartCoroutine(RecenterJob());
				return;
			}				
		}
	}
	
	#endregion
	
	/// <summary>
	/// Started by Organize; after 0.1 s it centers on the entry nearest local x 0.
	/// </summary>
	public IEnumerator DelayedFocusOnStart(){
		yield return new WaitForSeconds(0.1f);
		CenterOnItem(0);
	}
	
	/// <summary>
	/// Re-snaps the centered child 0.1 s after a rebuild or centering call.
	/// </summary>
	public IEnumerator RecenterJob(){
		yield return new WaitForSeconds(0.1f);	
		NGUITools.FindInParents<UICenterOnChild>(gameObject).Recenter();
	}

	/// <summary>
	/// Gear slot types are read from the gear inventory, and every other type from the general item
	/// inventory.
	/// </summary>
	public void OrganizeOnly(GuiList.ItemType pItemType){
		
		Debug.Log("OrganizeOnly");
		
		RemoveInvShowcase();
		
		if (pItemType == GuiList.ItemType.breast ||
			pItemType == GuiList.ItemType.feet ||
			pItemType == GuiList.ItemType.hands ||
			pItemType == GuiList.ItemType.head ||
			pItemType == GuiList.ItemType.legs ||
			pItemType == GuiList.ItemType.shoulder ||
			pItemType == GuiList.ItemType.weapon){
			AddInvShowcaseGear(pItemType);
		} else {
			AddInvShowcase(pItemType);
		}
		
		// If nothing was added, the interface is reset through UIInvShouter. mDisplayedType then
		// keeps its old value, so the previous category stays recorded.
		if (ItemsAvailable()){
			NGUITools.FindInParents<UIGrid>(gameObject).Reposition();
			NGUITools.FindInParents<UIResetPos>(gameObject).ResetToStartPos();
			StartCoroutine(RecenterJob());
			mDisplayedType = pItemType;
		}
	}
	
	/// <summary>
	/// Category rebuild that centers on the given transform when the category has items.
	/// </summary>
	public void OrganizeOnly(GuiList.ItemType pItemType, Transform centerOn){
		RemoveInvShowcase();
		
		if (pItemType == GuiList.ItemType.breast ||
			pItemType == GuiList.ItemType.feet ||
			pItemType == GuiList.ItemType.hands ||
			pItemType == GuiList.ItemType.head ||
			pItemType == GuiList.ItemType.legs ||
			pItemType == GuiList.ItemType.shoulder ||
			pItemType == GuiList.ItemType.weapon){
			AddInvShowcaseGear(pItemType);
		} else {
			AddInvShowcase(pItemType);
		}
		
		
		
		if (ItemsAvailable()){
			NGUITools.FindInParents<UICenterOnChild>(gameObject).CenterOn(centerOn);
			StartCoroutine(RecenterJob());
			mDisplayedType = pItemType;
		}
	}
	
	/// <summary>
	/// Category rebuild that centers on the showcase holding centerOn. mDisplayedType is set
	/// whenever items exist, even if no showcase matches.
	/// </summary>
	public void OrganizeOnly(GuiList.ItemType pItemType, Item centerOn){
		RemoveInvShowcase();
		
		if (pItemType == GuiList.ItemType.breast ||
			pItemType == GuiList.ItemType.feet ||
			pItemType == GuiList.ItemType.hands ||
			pItemType == GuiList.ItemType.head ||
			pItemType == GuiList.ItemType.legs ||
			pItemType == GuiList.ItemType.shoulder ||
			pItemType == GuiList.ItemType.weapon){
			AddInvShowcaseGear(pItemType);
		} else {
			AddInvShowcase(pItemType);
		}
		
		NGUITools.FindInParents<UIGrid>(gameObject).Reposition();
		
		if (ItemsAvailable()){
			InvShowcase[] invs = GetComponentsInChildren<InvShowcase>();
			mDisplayedType = pItemType;
			
			for (int i = 0; i < invs.Length; i++){
				if (invs[i].Item == centerOn){
					NGUITools.FindInParents<UICenterOnChild>(gameObject).CenterOn(invs[i].transform);
					StartCoroutine(RecenterJob());
					return;
				}				
			}
		}
	}
	
	#region InvOrganizer.OrganizeOnly(float centerOn)
	
	/// <summary>
	/// Category rebuild followed by nearest-x centering, as in Organize(float). Here mDisplayedType
	/// is set before any check for items.
	/// </summary>
	public void OrganizeOnly(GuiList.ItemType pItemType, float centerOn){
		RemoveInvShowcase();
		
		if (pItemType == GuiList.ItemType.breast ||
			pItemType == GuiList.ItemType.feet ||
			pItemType == GuiList.ItemType.hands ||
			pItemType == GuiList.ItemType.head ||
			pItemType == GuiList.ItemType.legs ||
			pItemType == GuiList.ItemType.shoulder ||
			pItemType == GuiList.ItemType.weapon){
			AddInvShowcaseGear(pItemType);
		} else {
			AddInvShowcase(pItemType);
		}
		
		NGUITools.FindInParents<UIGrid>(gameObject).Reposition();
		mDisplayedType = pItemType;
		
		//find the shvocase you should center on by finning its position first
		InvShowcase[] invs = GetComponentsInChildren<InvShowcase>();
		float best = 10000000000000;
		int bestid = 0;
		
		for (int i = 0; i < invs.Length; i++){
			float diff = Mathf.Pow(centerOn - invs[i].transform.localPosition.x, 2);
			if (diff < best){
				bestid = i;
				best = diff;
				// On an exact match this overload returns without starting RecenterJob, unlike the
				// nearest-match path below.
				if (centerOn == invs[i].transform.localPosition.x){
					Debug.Log("Found requested item!");
					bestid = i;
					NGUITools.FindInParents<UICenterOnChild>(gameObject).CenterOn(invs[i].transform);
					return;
				}
			}
		}
		
		NGUITools.FindInParents<UICenterOnChild>(gameObject).CenterOn(invs[bestid].transform);
		StartCoroutine(RecenterJob());
	}
	
	#endregion
	
	/// <summary>
	/// Destroys every child with a Showcase component, ensurance and end entries included, and
	/// flags the grid to lay out again.
	/// </summary>
	private void RemoveInvShowcase(){
		Showcase[] colSca = GetComponentsInChildren<Showcase>();
		foreach (Showcase col in colSca){
			NGUITools.Destroy(col.gameObject);
		}
		NGUITools.FindInParents<UIGrid>(gameObject).repositionNow = true;
	}
	
	/// <summary>
	/// Adds one showcase per inventory item of the given type, in inventory order.
	/// </summary>
	private void AddInvShowcase(GuiList.ItemType pItemType){
		
		Item[] inv = null;
		if (mPlayer != null){
			inv = mPlayer.ShowInventory();
		}
		
		foreach (Item ite in inv){
			if (ite.getItemType() == pItemType){
				GameObject child = NGUITools.AddChild(gameObject, mPShowcase.gameObject);
				InvShowcase sca = child.GetComponent<InvShowcase>() as InvShowcase;
				sca.SetItem(ite);
				NGUITools.FindInParents<UIGrid>(gameObject).repositionNow = true;
			}
		}
	}
	
	/// <summary>
	/// Like AddInvShowcase but for gear, and it also shows or hides each piece's equipped marker
	/// based on the player's current equipment.
	/// </summary>
	private void AddInvShowcaseGear(GuiList.ItemType pItemType){
		Gear[] inv = null;
		if (mPlayer != null){
			inv = mPlayer.ShowGearInventory();
		}
		
		foreach (Gear ite in inv){
			if (ite.getItemType() == pItemType){
				GameObject child = NGUITools.AddChild(gameObject, mPShowcase.gameObject);
				InvShowcase sca = child.GetComponent<InvShowcase>() as InvShowcase;
				sca.SetItem(ite);
				if (mPlayer.IsEpuipped(ite)){
					sca.ShowEquipped();	
				} else {					
					sca.HideEquipped();	
				}
				NGUITools.FindInParents<UIGrid>(gameObject).repositionNow = true;
			}
		}
	}
	
	/// <summary>
	/// Only the latest end instance is kept in mEndObj.
	/// </summary>
	public void AddEnd(){
		GameObject child = NGUITools.AddChild(gameObject, mPEnd);
		child.GetComponent<Showcase>().MakeEnd(true);
		mEndObj = child;
	}
	
	/// <summary>
	/// Returns the list entry right after obj, or the entry right before it when obj is last. With
	/// [A, B, C], obj B gives C and obj C gives B; if obj is not in the list the last entry is
	/// returned, and an empty list gives null.
	/// </summary>
	public static GameObject FindClosest(GameObject obj, List<Transform> list){
		Transform p1 = obj.transform;
		
		GameObject closest = null;
		bool foundMe = false;
		bool first = true;
		foreach (Transform p2 in list){
			if (!foundMe){
				if (p2 == p1){
					foundMe = true;
				} else {
					closest = p2.gameObject;
				}
			} else {
				if (first){
					first = false;
					closest = p2.gameObject;
				}
			}
				
		}
		return closest;
	}
	
	public IEnumerator CenterOnEnd(){
		yield return new WaitForSeconds(0.01f);	
		// Uses a UICenterOnChild on this object, whereas the Organize methods find one in the
		// parents.
		this.GetComponent<UICenterOnChild>().CenterOn(mEndObj.transform);
	}
	
	public void InstCenterOnEnd(){
		this.GetComponent<UICenterOnChild>().CenterOn(mEndObj.transform);
	}
	
	/// <summary>
	/// Makes the next Organize call do a full rebuild instead of forwarding to OrganizeOnly.
	/// </summary>
	public void ResetType(){
		mDisplayedType = GuiList.ItemType.all;
	}
	
	#region Item Snapping
	
	/// <summary>
	/// Steps one entry right by targeting the centered object's x plus 300, the spacing used
	/// between entries. Nothing happens when no object is centered.
	/// </summary>
	public void NextItem(){
		
		if (FindObjectOfType<UIInvShouter>().GetComponent<UICenterOnChild>().centeredObject != null){
			float fCurPos = FindObjectOfType<UIInvShouter>().GetComponent<UICenterOnChild>().centeredObject.transform.localPosition.x;
			CenterOnItem(fCurPos + 300 );
		}
		
	}
	
	/// <summary>
	/// Same as NextItem, stepping 300 units to the left.
	/// </summary>
	public void PrevItem(){
		
		if (FindObjectOfType<UIInvShouter>().GetComponent<UICenterOnChild>().centeredObject != null){
			float fCurPos = FindObjectOfType<UIInvShouter>().GetComponent<UICenterOnChild>().centeredObject.transform.localPosition.x;
			CenterOnItem(fCurPos - 300 );
		}
		
	}
	
	/// <summary>
	/// Scrollbars are refreshed first, then the showcase nearest centerOn by squared x distance is
	/// centered, as in Organize(float).
	/// </summary>
	private void CenterOnItem(float centerOn){
		transform.parent.GetComponent<UIScrollView>().UpdateScrollbars();
		Showcase[] invs = GetComponentsInChildren<Showcase>();
		float best = 10000000000000;
		int bestid = 0;
		
		for (int i = 0; i < invs.Length; i++){
			float diff = Mathf.Pow(centerOn - invs[i].transform.localPosition.x, 2);
			if (diff < best){
				bestid = i;
				best = diff;
				if (centerOn == invs[i].transform.localPosition.x){
					bestid = i;
					NGUITools.FindInParents<UICenterOnChild>(gameObject).CenterOn(invs[i].transform);
					StartCoroutine(RecenterJob());
					return;
				}
			}
		}
		
		NGUITools.FindInParents<UICenterOnChild>(gameObject).CenterOn(invs[bestid].transform);
		StartCoroutine(RecenterJob());
	}
	
	/// <summary>
	/// Counts every child, not only showcases, and resets the interface through the UIInvShouter on
	/// this object when there are none.
	/// </summary>
	private bool ItemsAvailable(){
		if (transform.childCount == 0){
			GetComponent<UIInvShouter>().ResetInterface();
			return false;
		}
		return true;
	}
	#endregion
	
}
