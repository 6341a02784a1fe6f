/*
 * Saves GameSettings.Instance to a JSON file and loads it back through native file dialogs, and on
 * Start triggers the startup control refresh on the GameSettingsHandle it requires on the same
 * GameObject.
 */
using System.IO;
using UnityEngine;
using UnityEngine .SceneManagement;
using UnityEngine.UI;
using Newtonsoft.Json;
using SFB;

/// <summary>
/// Guarantees that the GameSettingsHandle fetched in Start exists.
/// </summary>
[RequireComponent(typeof(GameSettingsHandle))]
public class SettingsSaver : MonoBehaviour
{
    private GameSettingsHandle GSH;
    private void Start()
    {
        GSH = GetComponent<GameSettingsHandle>();
        GSH.UpdateControlsAtStart();
    }
    //save to the local machine
    public void SaveSettings()
    {
        GameSettings p = GameSettings.Instance;
        string json = JsonConvert.SerializeObject(p);
        var extensions = new[]
        {
            new ExtensionFilter("Bibites Settings", "json"),
        };
        // An empty path means the dialog was cancelled, so nothing is written.
        var path = StandaloneFileBrowser.SaveFilePanel("Save File", "", "SimulationSettings", extensions);
        if (path != "")
        {
            // false overwrites an existing file instead of appending.
            StreamWriter sw = new StreamWriter(path, false);
            sw.WriteLine(json);
            sw.Close();
        }
    }

    public void LoadSettings()
    {
        var extensions = new[]
        {
            new ExtensionFilter("Bibites Settings", "json"),
        };
        string[] path = StandaloneFileBrowser.OpenFilePanel("Open File", "", extensions, false);
        if (path == null || path.Length == 0)
            return; // User canceled

        if (path[0] != "")
        {
            using StreamReader sr = new StreamReader(path[0]);
            string json = sr.ReadToEnd();
            // Properties absent from the file keep their initializer defaults, since Json.NET
            // builds a fresh GameSettings first.
            GameSettings p = JsonConvert.DeserializeObject<GameSettings>(json);
            sr.Close();
            // On a null result the old Instance stays, but the controls are still refreshed below.
            if (p != null)
                GameSettings.Instance = p;

            GSH.UpdateControls();
        }
    }
}
