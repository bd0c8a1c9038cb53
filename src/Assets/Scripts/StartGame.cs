/*
 * Loading-screen component that picks German or English for its label and splash sprite, then
 * starts loading scene 1 asynchronously on the first FixedUpdate.
 */
using UnityEngine;

public class StartGame : MonoBehaviour {

	public UISprite sprite;
	public UILabel label;
	public bool load = false;

	void Awake(){
		string version = string.Empty;
		// With no saved GameLanguage, the system language decides; only German gives "german", so
		// the sprite becomes "DSA_german", and anything else gives "DSA_english".
		if(!PlayerPrefs.HasKey("GameLanguage"))
		{
			Debug.Log("SysLang: " + Application.systemLanguage);
			switch(Application.systemLanguage.ToString())
			{
			case "German":{
				version = "german";
				this.label.text = "Lade ...";
				break;
			}
			default:{
				version = "english";
				this.label.text = "Loading ...";
				break;
			}
			}					
		}else{
			switch(PlayerPrefs.GetString("GameLanguage")){
			case "Deutsch":{
				version = "german";
				this.label.text = "Lade ...";
				break;
			}default:{
				version = "english";
				this.label.text = "Loading ...";
				break;
			}
			}
		}
		sprite.spriteName = "DSA_" + version;
	}
	
	
	
	void FixedUpdate(){
		// The load flag ensures the scene load is started once.
		if(!load){
			Debug.Log("StartGame.load is true");
			load = true;
			Application.LoadLevelAsync(1);
		}
	}
}
