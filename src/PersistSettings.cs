using UnityEngine;
using UnityEngine.SceneManagement;

//this class keeps information between scenes by saving it as player prefs, so the information is permanent 
public static class PersistSettings
{
    /// <summary>
    /// Stored as int 1/0 because PlayerPrefs has no bool type; missing key defaults to on.
    /// </summary>
    public static bool AutoSave
    {
        get => PlayerPrefs.GetInt(nameof(AutoSave), 1) == 1;
        set => PlayerPrefs.SetInt(nameof(AutoSave), value ? 1 : 0);
    }

    public static int AutoSaveMaxFiles
    {
        // Key differs from the property name; saved values live under "AutoSaveFiles", default 75.
        get => PlayerPrefs.GetInt("AutoSaveFiles", 75);
        set => PlayerPrefs.SetInt("AutoSaveFiles", value);
    }

    public static bool ShowPheromones
    {
        get => PlayerPrefs.GetInt(nameof(ShowPheromones), 1) == 1;
        set => PlayerPrefs.SetInt(nameof(ShowPheromones), value ? 1 : 0);
    }
}
