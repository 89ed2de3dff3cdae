/*
 * Switches the Localization language between English and Chinese from toggles or buttons.
 */
using UnityEngine;


public class SetLanguage : MonoBehaviour {



	string Chinese = "Chinese";
    string english = "English";

	public void ToggleLanguage() {
        // Only the toggle that is being switched on acts, and its object name picks the language.
        if (UIToggle.current.value)
        {
            if (UIToggle.current.name.Contains("English"))
                Localization.language = english;
            else if (UIToggle.current.name.Contains("Chinese"))
                Localization.language = Chinese;
        }
    }

    public void English() {
        Localization.language = english;
    }

    /// <summary>
    /// Chinese becomes English, and any other language becomes Chinese.
    /// </summary>
    public void Korean() {
        if (Localization.language == Chinese)
        {
            Localization.language = english;
        }
        else
        {
			Localization.language = Chinese;
        }
    }

}
