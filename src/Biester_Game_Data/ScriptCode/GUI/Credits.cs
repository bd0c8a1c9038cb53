/*
 * Switches the options panel between its options view and a credits view, and exposes the last
 * instance that ran Awake through a static property. After the end of the game, the back buttons
 * stay disabled until a popup appears five seconds later.
 */
using System.Collections;
using UnityEngine;

public class Credits : MonoBehaviour
{
	public GameObject options;

	public GameObject credits;

	public GameObject slider;

	public UILabel headline;

	public GameObject EndOfGamePopup;

	public UIButton[] BackButton;

	private static Credits instance;

	private MenuLoca loca;

	public static Credits Instance
	{
		get
		{
			return Credits.instance;
		}
	}

	private void Awake()
	{
		Credits.instance = this;
		// Awake runs before OnEnable, so loca already exists when OnEnable localizes the headline.
		loca = base.gameObject.AddComponent<MenuLoca>();
	}

	public void ShowCredits(bool endOfGame = false)
	{
		options.SetActive(false);
		credits.SetActive(true);
		slider.GetComponent<UITweener>().ResetToBeginning();
		headline.text = "Credits";
        if (endOfGame)
        {
            foreach (UIButton btn in BackButton)
                btn.isEnabled = false;
            StartCoroutine(ShowPopup());
        }
	}

	/// <summary>
	/// Every time the object is enabled, it reverts to the options view.
	/// </summary>
	private void OnEnable()
	{
		options.SetActive(true);
		credits.SetActive(false);
		headline.text = loca.Loca("Optionen");
	}

	public void ClosePopup()
	{
		EndOfGamePopup.SetActive(false);
		options.SetActive(true);
		credits.SetActive(false);
		headline.text = loca.Loca("Optionen");
	}

	/// <summary>
	/// Waits five seconds, then shows the end-of-game popup and re-enables the back buttons that
	/// ShowCredits disabled.
	/// </summary>
	private IEnumerator ShowPopup()
	{
		yield return new WaitForSeconds(5f);
		EndOfGamePopup.SetActive(true);
        foreach (UIButton btn in BackButton)
            btn.isEnabled = true;
		yield break;
	}
}
