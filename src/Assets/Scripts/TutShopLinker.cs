/*
 * Publishes itself through the static Instance, giving access to the tutorial shop's left button
 * collider, sprite and Olli object. On Start it passes its tutorial buy button to
 * LoadManager.FillMarketEvent.
 */
using UnityEngine;


public class TutShopLinker : MonoBehaviour 
{
	
	[SerializeField]
	private BoxCollider buttonLeftCollider;
	
	[SerializeField]
	private UISprite buttonLeftSprite;
	
	[SerializeField]
	private GameObject buttonLeftOlli;
	
	public UISprite ButtonLeftSprite { get { return buttonLeftSprite; }}
	
	public GameObject ButtonLeftOlli { get { return buttonLeftOlli; }}
	
	private static TutShopLinker instance;
	
	[SerializeField]
	private UIButton tutBuyButton;
	
	public BoxCollider ButtonLeftCollider { get { return buttonLeftCollider; }}
	
	
	public static TutShopLinker Instance { get { return instance; }}	
	// Use this for initialization
	void Awake () 
	{	
		// Awake runs before any Start, so Instance is already set by the time other scripts' Start
		// methods read it.
		instance = this;
	}
	
	void Start()
	{
		LoadManager.Instance.FillMarketEvent(tutBuyButton);
	}
}
