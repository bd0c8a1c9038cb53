/*
 * Lists the items still marked pending after a dungeon run, using the same showcase and grid
 * layout as InvOrganizer. Enabling it clears the profile's saved active-dungeon keys and builds
 * the list. It then keeps or loses the pending items depending on whether the player retreated or
 * won, refills hit and mana points, and saves the player and items. Left and right stepping snaps
 * to the nearest entry 300 units away through the EndShouter's UICenterOnChild.
 */
using UnityEngine;

public class InvOrganizerEnd : MonoBehaviour {
	private GameManager mGameManager;
	private Player mPlayer;
	
	public InvShowcase mPShowcase;
	
	public string mBackground;
	public string mBackgroundHighlighted;
	
	public Item mItemToFocus = null;
	
	private Vector3 mStartPos;
	
	private GuiList.ItemType mDisplayedType;
	
	void Start () {

	}
	
	public void OnEnable () {
		Debug.Log("InvOrganizerEnd (attached to " + transform.parent.name + " has been enabled");
		// All four dungeon progress keys are deleted together, but only when the ActiveDungeon key
		// exists.
		if (PlayerPrefs.HasKey("Profile" + GameManager.Profile + "ActiveDungeon")){
			Debug.LogWarning("Deleting Dungeon Progress from Save File");
			PlayerPrefs.DeleteKey("Profile" + GameManager.Profile + "ActiveDungeon");
			PlayerPrefs.DeleteKey("Profile" + GameManager.Profile + "ActiveDungeonProgress");
			PlayerPrefs.DeleteKey("Profile" + GameManager.Profile + "ActiveDungeonArea");
			PlayerPrefs.DeleteKey("Profile" + GameManager.Profile + "ActiveDungeonAreaProgress");
		}
		
		mGameManager = GameManager.Instance;
		mPlayer = mGameManager.Player;
		
		// Organize runs first, so showcases are chosen from the pending flags as they stand before
		// SecurePendingItems or LosePendingItems is called.
		Organize();
		
		// Retreat or victory keeps pending items, and any other outcome loses them.
		if (mGameManager.PlayerRetreated || mGameManager.PlayerVictorious){
			Debug.Log("Securing Pending Items");
			mGameManager.Player.SecurePendingItems();
		} else {
			mGameManager.Player.LosePendingItems();
		}
		mGameManager.Player.InitializeHitPoints();
		mGameManager.Player.InitializeManaPoints();
		// Saving comes after the pending items are resolved and the points refilled, so the saved
		// state includes both.
		mGameManager.Saver.SavePlayer();
		mGameManager.Saver.SavePlayerItems();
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
	
	public void Organize(){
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
		// Unlike InvOrganizer, the full list is recorded as none, which ReOrganize treats as a
		// request for the full list.
		mDisplayedType = GuiList.ItemType.none;

		NGUITools.FindInParents<UIGrid>(gameObject).Reposition();
		NGUITools.FindInParents<UIResetPos>(gameObject).ResetToStartPos();
	}
	
	public void OrganizeOnly(GuiList.ItemType pItemType){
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
		// This path does not call Reposition; the grid only gets its repositionNow flag set while
		// showcases are removed and added.
		NGUITools.FindInParents<UIResetPos>(gameObject).ResetToStartPos();
		mDisplayedType = pItemType;
	}
	
	private void RemoveInvShowcase(){
		Showcase[] colSca = GetComponentsInChildren<Showcase>();
		foreach (Showcase col in colSca){
			NGUITools.Destroy(col.gameObject);
		}
		NGUITools.FindInParents<UIGrid>(gameObject).repositionNow = true;
	}
	
	private void AddInvShowcase(GuiList.ItemType pItemType){
		Item[] inv = null;
		if (mPlayer != null){
			inv = mPlayer.ShowInventory();
		}
		
		foreach (Item ite in inv){
			// Only items still pending from the run are shown.
			if (ite.getItemType() == pItemType && ite.pending){
				GameObject child = NGUITools.AddChild(gameObject, mPShowcase.gameObject);
				InvShowcase sca = child.GetComponent<InvShowcase>() as InvShowcase;
				sca.SetItem(ite);
				NGUITools.FindInParents<UIGrid>(gameObject).repositionNow = true;
			}
		}
	}
	
	private void AddInvShowcaseGear(GuiList.ItemType pItemType){
		Gear[] inv = null;
		if (mPlayer != null){
			inv = mPlayer.ShowGearInventory();
		}
		
		foreach (Gear ite in inv){
			if (ite.getItemType() == pItemType && ite.pending){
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
	
	public void FocusOn(Item pItem){
	}
	
	#region Item Snapping
	
	public void NextItem(){
		
		// Reads the currently centered object from the EndShouter's UICenterOnChild and targets
		// 300 units to its right.
		float fCurPos = FindObjectOfType<EndShouter>().GetComponent<UICenterOnChild>().centeredObject.transform.localPosition.x;
		CenterOnItem(fCurPos + 300 );
		
	}
	
	public void PrevItem(){
		
		float fCurPos = FindObjectOfType<EndShouter>().GetComponent<UICenterOnChild>().centeredObject.transform.localPosition.x;
		CenterOnItem(fCurPos - 300 );
		
	}
	
	/// <summary>
	/// Nearest-x centering as in InvOrganizer, but followed by an immediate grid Reposition instead
	/// of a delayed recenter.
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
					NGUITools.FindInParents<UIGrid>(gameObject).Reposition();
					return;
				}
			}
		}
		
		NGUITools.FindInParents<UICenterOnChild>(gameObject).CenterOn(invs[bestid].transform);
		NGUITools.FindInParents<UIGrid>(gameObject).Reposition();
	}
	#endregion
	
}
