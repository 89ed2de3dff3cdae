// Stand-in for NGUI's Localization and UILocalize: the game's table (Resources "Localization", a
// CSV of plain cells whose first row is KEY and the language names) gives each key's text in the
// chosen language; a missing key gives the key itself. The choice is kept in PlayerPrefs "Language",
// as NGUI does.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Localization
{
    static string[] languages;
    static Dictionary<string, string[]> table;

    public static string language
    {
        get
        {
            Load();
            return PlayerPrefs.GetString("Language", languages.Length > 0 ? languages[0] : "English");
        }
        set
        {
            PlayerPrefs.SetString("Language", value);
            Engine.MessageAll("OnLocalize");
        }
    }

    public static string Get(string key)
    {
        Load();
        var i = System.Array.IndexOf(languages, language);
        return key != null && i >= 0 && table.TryGetValue(key, out var row) && i < row.Length && row[i] != "" ? row[i] : key;
    }

    static void Load()
    {
        if (table != null) return;
        table = new Dictionary<string, string[]>();
        languages = new string[0];
        var asset = Resources.Load<TextAsset>("Localization");
        if (asset == null) return;
        var rows = asset.text.Replace("\r", "").Split('\n').Where(l => l.Length > 0).Select(l => l.Split(',')).ToList();
        if (rows.Count == 0) return;
        languages = rows[0].Skip(1).ToArray();
        foreach (var r in rows.Skip(1)) table[r[0]] = r.Skip(1).ToArray();
    }
}

/// <summary>Sets its label's text from Localization for its key, and again when the language changes.</summary>
public class UILocalize : MonoBehaviour
{
    public string key;

    void Start() => OnLocalize();
    void OnEnable() { if (key != null) OnLocalize(); }

    void OnLocalize()
    {
        var label = GetComponent<UILabel>();
        if (label == null) return;
        if (string.IsNullOrEmpty(key)) key = label.text;
        label.text = Localization.Get(key);
    }
}
