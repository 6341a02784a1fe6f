/*
 * Saves and loads simulation settings as files picked in a standalone file browser dialog. Awake
 * builds the default folder under the persistent data path and creates it if absent, so it must
 * run before either dialog opens. Saving serializes the settings through SerializationHelper and
 * writes the text. Loading parses the chosen file as JSON, hands it to SerializationHelper and
 * then refreshes the menu controls of the required MenuSettingsManager.
 */
using SettingScripts;
using ScriptHelpers;
using System.IO;
using UIScripts.SettingHandles;
using UnityEngine;

namespace SettingScripts
{
    [RequireComponent(typeof(MenuSettingsManager))]
    public class SettingsSaver : MonoBehaviour
    {

        public MenuSettingsManager GSH;

        public const string DefaultSimulationSettingsPath = "SimulationSettings/";

        public string defaultPath;


        private void Awake()
        {
            defaultPath = Application.persistentDataPath + "/" + DefaultSimulationSettingsPath;
            if (!Directory.Exists(defaultPath))
                Directory.CreateDirectory(defaultPath);
        }




        public void SaveSettings()
        {
            string fileString = SerializationHelper.SerializeSettings().ToString();


            var extensions = new[] { new SFB.ExtensionFilter("Bibites Settings", "bb8settings")};
            var path = SFB.StandaloneFileBrowser.SaveFilePanel("Save File", defaultPath, "SimulationSettings", extensions);

            // An empty path returned from the dialog means nothing is written.
            if (path != "")
            {
                // The false argument overwrites any existing file instead of appending.
                var writer = new StreamWriter(path, false);
                writer.WriteLine(fileString);
                writer.Close();
            }

        }

        public void LoadSettings()
        {
            // Loading also accepts plain .json files, unlike saving.
            var extensions = new[] { new SFB.ExtensionFilter("Bibites Settings", "bb8settings", "json") };
            // Multiselect is off, so only the first returned path is read.
            var path = SFB.StandaloneFileBrowser.OpenFilePanel("Open File", defaultPath, extensions, false);

            if (path == null) return;
            if (path.Length == 0) return;

            if (path[0] != "")
            {
                using var reader = new StreamReader(path[0]);
                
                var file = reader.ReadToEnd();

                // Invalid JSON makes Parse throw; nothing here catches it, so the controls are not
                // refreshed.
                var obj = Newtonsoft.Json.Linq.JObject.Parse(file);

                SerializationHelper.DeserializeSettings(obj);


                reader.Close();
                // Refreshing after deserialization makes the menu show the loaded values.
                GSH.UpdateControls();
            }
        }
    }
}
