// Stand-in for the game's text table.
using System.Collections.Generic;
using UnityEngine;

public class LocalizationDictionary : MonoBehaviour
{
    public static LocalizationDictionary localization;
    // A key to a row of texts, one column a language.
    public Dictionary<string, List<string>> localizationDictionary;

    private void Awake()
    {
        // The first table woken is the game's own.
        if (localization == null)
            localization = this;
    }
}
