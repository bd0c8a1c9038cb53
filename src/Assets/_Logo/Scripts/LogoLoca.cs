/*
 * Chooses the logo sprite by language each time the object is enabled. Awake caches the
 * GameManager instance and the child UISprite, then OnEnable sets the sprite name to the German
 * one for Deutsch and to the English one otherwise, including when no manager exists.
 */
using UnityEngine;

public class LogoLoca : MonoBehaviour
{

    private UISprite sprite;
    private GameManager manager;
	private string german = "DSA_german"; // sprite name
	private string english = "DSA_english"; // sprite name

    void Awake()
    {
        manager = GameManager.Instance;
        sprite = GetComponentInChildren<UISprite>();
    }

    void OnEnable()
    {
        UpdateLanguage();
    }

    void UpdateLanguage()
    {
        if (manager != null)
        {
			switch(manager.Language)
			{
			case GameManager.GameLanguage.Deutsch: SetLanguage(german); break;
			case GameManager.GameLanguage.English: SetLanguage(english); break;
			default: SetLanguage(english); break;
			}
        }
        else
        {
            SetLanguage(english);
        }

    }

    void SetLanguage(string language)
    {
        sprite.spriteName = language;
    }
}
