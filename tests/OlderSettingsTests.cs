/*
 * Tests the "menu" scene, where GameSettings exposes plain float and bool properties that sliders
 * and toggles of matching names edit. Each test loads the scene and lets its start frames run,
 * then drives the controls or clicks buttons and checks both GameSettings.Instance and what the
 * controls show. Save and Load go through file dialogs answered with Answer and read or write
 * JSON. The last two tests cover PersistSettings, whose values are stored under
 * Application.persistentDataPath and so come out fresh for every test.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using Host;
using Newtonsoft.Json.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class OlderSettingsTests : EngineTest
    {
        private static void Open()
        {
            Scenes.Load("menu");
            // The scene needs three frames to finish starting up: after one frame its loading
            // panel is still active, as the first test shows.
            Frames(3);
        }

        private static void Click(string button) => Find<Button>(button).onClick.Invoke();

        /// <summary>
        /// Pairs every public float property of GameSettings except wowFactor with the slider of
        /// the same name, except that broodTime's slider is named couveTime. A new float property
        /// without a matching slider makes Find fail here.
        /// </summary>
        private static (PropertyInfo setting, Slider slider)[] Sliders() =>
            typeof(GameSettings).GetProperties()
                .Where(p => p.PropertyType == typeof(float) && p.Name != "wowFactor")
                .Select(p => (p, Find<Slider>(p.Name == "broodTime" ? "couveTime" : p.Name))).ToArray();

        private static void AssertPreview(float r, float g, float b)
        {
            var c = Find<Image>("ColorPreview").color;
            // The tolerance of 1e-5 absorbs float rounding in the computed channels, and alpha
            // must always be 1.
            Assert.Equal(new[] { r, g, b, 1 }, new[] { c.r, c.g, c.b, c.a }, (x, y) => System.Math.Abs(x - y) < 1e-5f);
        }

        [Fact]
        public void ScreenFillsItsControlsAfterItsStartFrames()
        {
            // Set before loading, so the slider can only show 20 if the screen reads the current
            // setting when it starts.
            GameSettings.Instance.layTime = 20;
            Scenes.Load("menu");

            Frames(1);
            Assert.True(GameObject.Find("LoadingPanel").activeSelf);
            Assert.True(GameObject.Find("GenesPanel").activeSelf);
            Frames(2);

            Assert.Equal(20, Find<Slider>("layTime").value);
            Assert.True(GameObject.Find("ParameterPanel").activeSelf);
            Assert.False(GameObject.Find("GenesPanel").activeSelf);
            Assert.False(GameObject.Find("LoadingPanel").activeSelf);
        }

        [Fact]
        public void EachControlWritesItsOwnSetting()
        {
            Open();
            var sliders = Sliders();
            for (var i = 0; i < sliders.Length; i++)
                sliders[i].slider.value = sliders[i].slider.minValue + (sliders[i].slider.maxValue - sliders[i].slider.minValue) * (i + 1) / 40;
            Find<Toggle>("meatRot").isOn = false;

            foreach (var (setting, slider) in sliders)
                Assert.Equal(slider.value, (float)setting.GetValue(GameSettings.Instance));
            Assert.False(GameSettings.Instance.meatRot);
        }

        [Fact]
        public void PanelButtonShowsOnlyItsPanel()
        {
            Open();
            Click("PhysicsPanelButton");
            Click("GenesPanelButton");

            Assert.True(GameObject.Find("GenesPanel").activeSelf);
            Assert.False(GameObject.Find("ParameterPanel").activeSelf);
            Assert.False(GameObject.Find("PhysicsPanel").activeSelf);
        }

        [Fact]
        public void ResetRestoresDefaultsAndShowsThem()
        {
            Open();
            foreach (var (_, slider) in Sliders()) slider.value = slider.maxValue;
            Find<Toggle>("meatRot").isOn = false;
            // wowFactor has no slider, so it is changed directly to check that Reset covers it
            // too.
            GameSettings.Instance.wowFactor = 0.7f;

            Click("Reset");

            // A new GameSettings holds the initializer defaults the reset values are compared
            // with.
            var defaults = new GameSettings();
            foreach (var (setting, slider) in Sliders())
            {
                var expected = (float)setting.GetValue(defaults);
                Assert.Equal(expected, (float)setting.GetValue(GameSettings.Instance));
                Assert.Equal(expected, slider.value);
            }
            Assert.Equal(0f, GameSettings.Instance.wowFactor);
            Assert.True(GameSettings.Instance.meatRot);
            Assert.True(Find<Toggle>("meatRot").isOn);
        }

        [Fact]
        public void ControlsClampAnOutOfRangeValueAndWriteItBack()
        {
            // 9999 is above the slider's maximum of 3500, so the slider clamps it and the clamped
            // value has to be written back into the setting.
            GameSettings.Instance.areaSize = 9999;
            Open();

            Assert.Equal(3500, Find<Slider>("areaSize").value);
            Assert.Equal(3500, GameSettings.Instance.areaSize);
        }

        [Fact]
        public void SaveWritesJsonThatLoadRestores()
        {
            Open();
            Find<Slider>("layTime").value = 30;
            Find<Toggle>("meatRot").isOn = false;
            var path = Path.Combine(folder, "run");
            // The answer has no extension: Save adds ".json", while Load is answered with the full
            // file name.
            Answer(path);
            Click("Save");
            Assert.Equal(30f, (float)JObject.Parse(File.ReadAllText(path + ".json"))["layTime"]);

            // The values are changed between Save and Load so that Load must actually restore
            // them.
            Find<Slider>("layTime").value = 40;
            Find<Toggle>("meatRot").isOn = true;
            Answer(path + ".json");
            Click("Load");

            Assert.Equal(30, GameSettings.Instance.layTime);
            Assert.False(GameSettings.Instance.meatRot);
            Assert.Equal(30, Find<Slider>("layTime").value);
            Assert.False(Find<Toggle>("meatRot").isOn);
        }

        [Fact]
        public void KeyMissingFromLoadedFileTakesInitializerDefault()
        {
            Open();
            // couveTime is broodTime's slider; the file below lacks broodTime, so it must return
            // to its initializer value 10 rather than keep 40.
            Find<Slider>("couveTime").value = 40;
            var path = Path.Combine(folder, "partial.json");
            File.WriteAllText(path, "{\"layTime\": 30}");
            Answer(path);
            Click("Load");

            Assert.Equal(30, GameSettings.Instance.layTime);
            Assert.Equal(10, GameSettings.Instance.broodTime);
            Assert.Equal(10, Find<Slider>("couveTime").value);
        }

        [Fact]
        public void CancelledDialogsWriteAndChangeNothing()
        {
            Open();
            Find<Slider>("layTime").value = 30;
            var settings = GameSettings.Instance;
            // An empty answer cancels the dialog: no file may appear anywhere under the temporary
            // folder, and Load must neither replace GameSettings.Instance nor undo the 30.
            Answer("");
            Click("Save");
            Answer("");
            Click("Load");

            Assert.Empty(Directory.GetFiles(folder, "*", SearchOption.AllDirectories));
            Assert.Same(settings, GameSettings.Instance);
            Assert.Equal(30, GameSettings.Instance.layTime);
        }

        [Fact]
        public void ColourSlidersTintThePreviewLessTheSmallestChannel()
        {
            Open();
            Find<Slider>("colorR").value = 0.5f;
            Find<Slider>("colorG").value = 0.25f;
            AssertPreview(1, 0.75f, 0.5f);

            // With all three channels set to these values, the preview must show them unchanged.
            Find<Slider>("colorR").value = 0.8f;
            Find<Slider>("colorG").value = 0.2f;
            Find<Slider>("colorB").value = 0.4f;
            AssertPreview(0.8f, 0.2f, 0.4f);
        }

        [Fact]
        public void PersistedSettingsDefaultToOnAndSeventyFive()
        {
            // The constructor pointed persistentDataPath at an empty folder, so these are the
            // values used when nothing is stored.
            Assert.True(PersistSettings.AutoSave);
            Assert.True(PersistSettings.ShowPheromones);
            Assert.Equal(75, PersistSettings.AutoSaveMaxFiles);
        }

        [Fact]
        public void PersistedSettingsAreReadBackFromTheirFile()
        {
            PersistSettings.AutoSave = false;
            PersistSettings.ShowPheromones = false;
            PersistSettings.AutoSaveMaxFiles = 20;
            var persistent = Application.persistentDataPath;
            // Under another path AutoSaveMaxFiles reads back 75, so the value is read from storage
            // under the current path rather than kept in memory; after restoring the path the
            // stored 20 returns, also under the PlayerPrefs key "AutoSaveFiles".
            Application.persistentDataPath = Path.Combine(folder, "other");
            Assert.Equal(75, PersistSettings.AutoSaveMaxFiles);
            Application.persistentDataPath = persistent;

            Assert.False(PersistSettings.AutoSave);
            Assert.False(PersistSettings.ShowPheromones);
            Assert.Equal(20, PersistSettings.AutoSaveMaxFiles);
            Assert.Equal(20, PlayerPrefs.GetInt("AutoSaveFiles"));
        }
    }
}
