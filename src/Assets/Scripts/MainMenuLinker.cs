/*
 * Exposes the main menu's four button colliders and sprites, plus a market object, through
 * read-only properties. It also publishes itself through the static Instance so other scripts can
 * reach these references without a direct link.
 */
using UnityEngine;


public class MainMenuLinker : MonoBehaviour
{
	
	[SerializeField]
	private BoxCollider buttonDungeonCollider;
	
	[SerializeField]
	private BoxCollider buttonSkillsCollider;
	
	[SerializeField]
	private BoxCollider buttonInventoryCollider;
	
	[SerializeField]
	private BoxCollider buttonMarketCollider;
	
	[SerializeField]
	private UISprite buttonDungeonSprite;
	
	public UISprite ButtonDungeonSprite { get { return buttonDungeonSprite; }}
	
	[SerializeField]
	private UISprite buttonSkillsSprite;	
	
	public UISprite ButtonSkillsSprite { get { return buttonSkillsSprite; }}
	
	[SerializeField]
	private UISprite buttonInventorySprite;

	[SerializeField] 
	private GameObject marketOlli;
	public GameObject MarketOlli { get { return marketOlli; } }
	
	public UISprite ButtonInventorySprite { get { return buttonInventorySprite; }}
	
	[SerializeField]
	private UISprite buttonMarketSprite;
	
	public UISprite ButtonMarketSprite { get { return buttonMarketSprite; }}
	
	/// <summary>
	/// Assigned in Awake and never cleared in this class. It is null until an instance wakes, and
	/// if several instances exist, the last one to wake wins.
	/// </summary>
	private static MainMenuLinker instance;
	
	public BoxCollider ButtonDungeonCollider { get { return buttonDungeonCollider; }}
	
	public BoxCollider ButtonSkillsCollider { get { return buttonSkillsCollider; }}
	
	public BoxCollider ButtonInventoryCollider { get { return buttonInventoryCollider; }}	
	
	public BoxCollider ButtonMarketCollider { get { return buttonMarketCollider; }}
	
	public static MainMenuLinker Instance { get { return instance; }}	
	// Use this for initialization
	void Awake () 
	{	
		instance = this;
	}

}
