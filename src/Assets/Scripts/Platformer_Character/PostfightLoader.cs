/*
 * Stores the post-fight UI references set in the inspector and exposes each one through a
 * read-only property, with no behaviour of its own. The buttons inventar, nehmen and wegwerfen are
 * each paired with a D-prefixed GameObject. These sit alongside the gold icon, diamanten, the UI
 * root, nehmenOlli and the level-up accept button.
 */
using UnityEngine;

public class PostfightLoader : MonoBehaviour 
{
	
	[SerializeField]
	private GameObject goldIcon;
	
	public GameObject GoldIcon { get { return goldIcon; }}
	
	[SerializeField]
	private UIButton inventar;
	
	public UIButton Inventar { get { return inventar; }}
	
	[SerializeField]
	private GameObject dInventar;
	
	public GameObject DInventar { get { return dInventar; } }
	
	[SerializeField]
	private UIButton diamanten;
	
	public UIButton Diamanten { get { return diamanten; }}
	
	[SerializeField]
	private UIButton nehmen;
	
	public UIButton Nehmen { get { return nehmen; }}
	
	[SerializeField]
	private GameObject dNehmen;
	
	public GameObject DNehmen { get { return dNehmen; } }
	
	[SerializeField]
	private UIButton wegwerfen;
	
	public UIButton Wegwerfen { get { return wegwerfen; }}
	
	[SerializeField]
	private GameObject dWegwerfen;
	
	public GameObject DWegwerfen { get { return dWegwerfen; } }
	
	[SerializeField]
	private UIRoot myUIRoot;
	
	public UIRoot MyUIRoot { get { return myUIRoot; } }
	
	[SerializeField]
	private GameObject nehmenOlli;
	
	public GameObject NehmenOlli { get { return nehmenOlli; }}
	
	[SerializeField]
	private UIButton levelUpAccept;
	
	public UIButton LevelUpAccept { get { return levelUpAccept; }}
}
