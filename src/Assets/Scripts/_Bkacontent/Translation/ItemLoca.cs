/*
 * Middle tier of the lookup chain: translates the item word "Qualität" per language and hands
 * every other input to BaseLoca; GearLoca's tables fall back to it, and Loca calls it directly
 * after GetLanguage.
 */
using UnityEngine;

public class ItemLoca : LocaHandler
{
	protected string Tier2Loca(string input)
	{
		string value = null;

		switch(this.language)
		{
			// German returns the input unchanged without calling BaseLoca.
			case LocaHandler.Language.Deutsch:value = input; break;

			case LocaHandler.Language.English:

				switch(input)
				{
					case "Qualität": value = "Quality"; break;
					default: value = this.BaseLoca(input); break;
				}
			break;

            case LocaHandler.Language.SwedishChef:

                switch (input)
                {
                    case "Qualität": value = "Qooeleety"; break;
                    default: value = this.BaseLoca(input); break;
                }
            break;
            case LocaHandler.Language.Dothraki:

                switch (input)
                {
                    case "Qualität": value = "Silat"; break;
                    default: value = this.BaseLoca(input); break;
                }
                break;

            case LocaHandler.Language.Germanish:

                switch (input)
                {
                    case "Qualität": value = "Isen Das Gut"; break;
                    default: value = this.BaseLoca(input); break;
                }
                break;
            // Unlisted languages log and return null.
            default: Debug.Log("Chosen language not available for this category"); break;

        }

		return value;
	}

    /// <summary>
    /// Refreshes the language first, then starts the chain at this tier rather than at GearLoca's.
    /// </summary>
    public string Loca(string input)
    {
        this.GetLanguage();
        return this.Tier2Loca(input);
    }
}
