/*
 * Stores the skills menu's inspector references and exposes each one read-only, with no logic of
 * its own. These include the numbered buttons and their D-prefixed GameObjects, the slot2 button
 * with dud2, the Olli objects, the debug button, its Olli and background, the UI root and an array
 * of skill box colliders. TutorialLoader keeps a SkillsLoader reference in its Skills property, so
 * tutorial code can reach these through it.
 */
using UnityEngine;

public class SkillsLoader : MonoBehaviour 
{
	
	/// <summary>
	/// button1Requip is a separate reference from button1 and has its own property.
	/// </summary>
	[SerializeField]
	private UIButton button1Requip;
	
	public UIButton Button1Requip { get { return button1Requip; }}
	
	
	[SerializeField]
	private UIButton button2;
	
	public UIButton Button2 { get { return button2; }}
	
	[SerializeField]
	private GameObject dBack;
	
	public GameObject DBack { get { return dBack; } }
	
	[SerializeField]
	private GameObject dButton2;
	
	public GameObject DButton2 { get { return dButton2; }}
	
	[SerializeField]
	private GameObject dButton1;
	
	public GameObject DButton1 { get { return dButton1; }}
	
	[SerializeField]
	private UIButton button1;
	
	public UIButton Button1 { get { return button1; }}
	
	[SerializeField]
	private UIButton buttonDebug;
	
	public UIButton ButtonDebug { get { return buttonDebug; } }
	
	[SerializeField]
	private UIButton slot2;
	
	public UIButton Slot2 { get { return slot2; }}
	
	[SerializeField]
	private GameObject dud2;
	
	public GameObject Dud2 { get { return dud2; }}
	
	
	[SerializeField]
	private UIRoot myUIRoot;
	
	public UIRoot MyUIRoot { get { return myUIRoot; } }
	
	
	
	[SerializeField]
	private GameObject button1Olli;
	
	public GameObject Button1Olli { get { return button1Olli; } }
	
	
	[SerializeField]
	private GameObject button2Olli;
	
	public GameObject Button2Olli { get { return button2Olli; } }
	
	
	[SerializeField]
	private GameObject sRunde2KreisOlli;
	
	public GameObject SRunde2KreisOlli { get { return sRunde2KreisOlli; } }
	
	[SerializeField]
	private GameObject sRunde4Olli;
	
	public GameObject SRunde4Olli { get { return sRunde4Olli; } }
	
	
	[SerializeField]
	private GameObject debugOlli;

	public GameObject DebugOlli { get { return debugOlli; } }
	
	[SerializeField]
	private GameObject debugBackground;
	
	public GameObject DebugBackground { get { return debugBackground; } }
	
	/// <summary>
	/// The property returns the array itself, so callers share it and can change its elements. Its
	/// length is whatever the inspector set.
	/// </summary>
	[SerializeField]
	private BoxCollider[] skillBoxColliders;
	
	public BoxCollider[] SkillBoxColliders { get { return skillBoxColliders; } }
	
}
