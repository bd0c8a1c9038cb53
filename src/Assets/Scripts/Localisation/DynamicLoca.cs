/*
 * Rewrites the attached UILabel's text every frame, based on the language name stored in
 * PlayerPrefs under "GameLanguage" and the label kind chosen in labelText. Each frame first reads
 * the label's current text and then overwrites it through a nested switch on language and label
 * kind. When no case matches, the text read at the start is written back, so the label keeps what
 * it had. Language names are compared as exact strings against the stored preference.
 */
using UnityEngine;

public class DynamicLoca : MonoBehaviour
{ 
    /// <summary>
    /// Scratch copy of the label text, refilled from the UILabel at the start of each Update so
    /// that an unmatched case writes the old text back.
    /// </summary>
    private string label;
    /// <summary>
    /// Overwritten on the first Update; PlayerPrefs.GetString returns an empty string when the key
    /// is absent, and that falls to the default case.
    /// </summary>
    private string currentLang = "Deutsch";
    /// <summary>
    /// Public, so Unity serialises it for each component; it picks which entry of the chosen
    /// language the label shows.
    /// </summary>
    public LabelText labelText;

    /// <summary>
    /// langDothraki matches no case in any language branch below, so a label set to it keeps the
    /// text it already has.
    /// </summary>
    public enum LabelText
    {
        langTitle,
        langGerman,
        langEnglish,
        langDothraki,
        langChef,
        langSilly,
        buttonContinue
    };

    /// <summary>
    /// Runs every frame, so a language change written to PlayerPrefs appears on the next frame with
    /// no other call needed.
    /// </summary>
    private void Update()
    {
        label = GetComponent<UILabel>().text;
        currentLang = PlayerPrefs.GetString("GameLanguage"); 

        switch (currentLang)
        { 
            case "Deutsch":
                
                // The switch matches on the enum's ToString name, so these case strings must equal
                // the member names exactly; if a member is renamed without updating them, that
                // label stays unchanged.
                switch (labelText.ToString())
                {
                    case "langTitle":
                        label = "Wähle Deine Sprache";
                        break;

                    case "langGerman":
                        label = "Deutsch";
                        break;

                    case "langEnglish":
                        label = "Englisch";
                        break;

                    case "langChef":
                        label = "Muppetkoch";
                        break;

                    case "langSilly":
                        label = "Denglisch";
                        break;

                    case "buttonContinue":
                        label = "Weiter";
                        break;
                }

                break;
            
            case "English":

                switch (labelText.ToString())
                {
                    case "langTitle":
                        // The \n breaks the English title onto two lines, while the Deutsch title
                        // stays on one.
                        label = "Choose Your\nLanguage";
                        break;

                    case "langGerman":
                        label = "German";
                        break;

                    case "langEnglish":
                        label = "English";
                        break;

                    case "langChef":
                        label = "Bork Bork Bork";
                        break;

                    case "langSilly":
                        label = "Germanish";
                        break;

                    case "buttonContinue":
                        label = "Continue";
                        break;
                }
                break;

            case "SwedishChef":

                switch (labelText.ToString())
                {
                    case "langTitle":
                        label = "Chuuse-a Yuoor\nLungooege-a";
                        break;

                    case "langGerman":
                        label = "German";
                        break;

                    case "langEnglish":
                        label = "English";
                        break;

                    case "langChef":
                        label = "Bork Bork Bork";
                        break;

                    case "langSilly":
                        label = "Germaneesh";
                        break;

                    case "buttonContinue":
                        label = "Cunteenooe-a";
                        break;
                }
                break;

            case "Dothraki":

                switch (labelText.ToString())
                {
                    case "langTitle":
                        label = "Okkat Yeri Lekh";
                        break;

                    case "langGerman":
                        label = "German";
                        break;

                    case "langEnglish":
                        label = "English";
                        break;

                    case "langChef":
                        label = "Bork Bork Bork";
                        break;

                    case "langSilly":
                        label = "Germanesh";
                        break;

                    case "buttonContinue":
                        label = "Vatterat";
                        break;
                }
                break;

            case "Germanish":

                switch (labelText.ToString())
                {
                    case "langTitle":
                        label = "Choosen der\nSchpeekin";
                        break;

                    case "langGerman":
                        label = "Das Deutsch!";
                        break;

                    case "langEnglish":
                        label = "Der Foreign";
                        break;

                    case "langChef":
                        label = "Bork Bork Bork";
                        break;

                    case "langSilly":
                        label = "Der Better Deutsch!";
                        break;

                    case "buttonContinue":
                        label = "Kiehp Der Goin";
                        break;
                }
                break;

            // An unknown or empty language string leaves label as it was read from the UILabel, so
            // the text is written back unchanged.
            default:
                break;
        }

        // Assigns the text every frame, even when the value is the same as before.
        GetComponent<UILabel>().text = label;
         
    }
}
