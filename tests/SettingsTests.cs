/*
 * Tests the settings model in which each GameSettings member is a setting object with a val,
 * subscriptions and change events, the "settings" scene menu that edits those objects, and saving
 * and loading settings files. Saves go to a SimulationSettings folder under persistentDataPath
 * with a .bb8settings extension. Loading writes into the existing setting objects, so subscribers
 * and controls stay attached.
 */
using System.IO;
using Host;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    using SettingScripts;
    using UIScripts.SettingHandles;

    public class SettingsModelTests : EngineTest
    {
        [Fact]
        public void AChangeReachesEverySubscriberAtOnce()
        {
            var setting = new FloatSetting { DefaultValue = 1, val = 1 };
            var other = new FloatSetting { val = 1 };
            float heard = 0, heardBySubscriber = 0;
            int calls = 0, otherCalls = 0;
            (float, float) change = default;

            // All three ways of subscribing return 1 here, the value the setting holds at that
            // moment.
            Assert.Equal(1, setting.Subscribe(value => heard = value));
            Assert.Equal(1, setting.Subscribe(() => calls++));
            Assert.Equal(1, SettingSubscriber.Subscribe(setting, value => heardBySubscriber = value));
            setting.OnValueChange.AddListener((newValue, oldValue) => change = (newValue, oldValue));
            other.Subscribe(() => otherCalls++);

            setting.val = 3;
            // Assigning the same value again triggers nothing: calls stays 1 and OnValueChange
            // keeps its (new, old) pair of (3, 1).
            setting.val = 3;

            Assert.Equal((3f, 1f), change);
            Assert.Equal(3, heard);
            Assert.Equal(3, heardBySubscriber);
            Assert.Equal(1, calls);
            // A listener on a different setting is not called.
            Assert.Equal(0, otherCalls);
        }
    }

    public class SettingsMenuTests : EngineTest
    {
        [Fact]
        public void ControlsEditTheirSettingsAndShowValuesChangedElsewhere()
        {
            var changes = 0;
            GameSettings.Instance.SimulationSize.OnAnyChange.AddListener(() => changes++);
            Scenes.Load("settings");
            Frames(1);
            var size = Find<Slider>("SimulationSize");
            Assert.Equal((1500f, 500f, 3500f), (size.value, size.minValue, size.maxValue));
            // Building the menu must not write any setting, so the listener added before loading
            // has seen no change.
            Assert.Equal(0, changes);

            size.value = 2000;
            Find<Toggle>("meatRot").isOn = false;
            // capNumber keeps whole numbers, so 70.6 is rounded to 71.
            Find<Slider>("capNumber").value = 70.6f;
            Assert.Equal(2000, GameSettings.Instance.SimulationSize.val);
            Assert.False(GameSettings.Instance.meatRot.val);
            Assert.Equal(71, GameSettings.Instance.capNumber.val);

            GameSettings.Instance.biomassDensity.val = 0.5f;
            GameSettings.Instance.pelletCollision.val = false;
            // Values changed outside the menu show in its controls only once UpdateControls is
            // called.
            Find<MenuSettingsManager>("SettingsMenu").UpdateControls();
            Assert.Equal(0.5f, Find<Slider>("biomassDensity").value);
            Assert.False(Find<Toggle>("pelletCollision").isOn);
        }
    }

    public class SettingsFileTests : EngineTest
    {
        private static string SettingsFolder => Path.Combine(Application.persistentDataPath, "SimulationSettings");

        private static void Click(string button, string dialogAnswer)
        {
            Answer(dialogAnswer);
            Find<Button>(button).onClick.Invoke();
        }

        [Fact]
        public void SavedSettingsLoadBackIntoTheSameSettingsTheirSubscribersAndTheMenu()
        {
            Scenes.Load("settings");
            Frames(1);
            var size = GameSettings.Instance.SimulationSize;
            size.val = 2000;
            GameSettings.Instance.capNumber.val = 80;
            // "saved" has no extension; Save writes saved.bb8settings into SettingsFolder, which
            // is the path Load is answered with below.
            Click("Save", "saved");

            size.val = 3000;
            GameSettings.Instance.capNumber.val = 10;
            float heard = 0;
            // Subscribed after the save, so the load must notify a subscriber that did not exist
            // when the file was written.
            size.Subscribe(value => heard = value);
            Click("Load", Path.Combine(SettingsFolder, "saved.bb8settings"));

            // Load must update the existing object rather than replace it, or the subscriber and
            // slider would miss the value.
            Assert.Same(size, GameSettings.Instance.SimulationSize);
            Assert.Equal(2000, size.val);
            Assert.Equal(80, GameSettings.Instance.capNumber.val);
            Assert.Equal(2000, heard);
            Assert.Equal(2000, Find<Slider>("SimulationSize").value);
        }

        [Fact]
        public void AFileWithoutSomeKeysLeavesThoseSettingsAsTheyWere()
        {
            Scenes.Load("settings");
            Frames(1);
            GameSettings.Instance.meatRotTime.val = 100;
            // Written outside SettingsFolder to show Load accepts any path, and it holds only
            // SimulationSize so meatRotTime must keep 100.
            File.WriteAllText(Path.Combine(folder, "partial.json"), "{\"SimulationSize\": 2500}");

            Click("Load", Path.Combine(folder, "partial.json"));

            Assert.Equal(2500, GameSettings.Instance.SimulationSize.val);
            Assert.Equal(100, GameSettings.Instance.meatRotTime.val);
        }

        [Fact]
        public void ACancelledDialogWritesAndChangesNothing()
        {
            Scenes.Load("settings");
            Frames(1);
            // WriteAllText succeeds only because loading the scene has already created
            // SettingsFolder; this one file lets Assert.Single prove the cancelled Save added
            // nothing, and since Load is cancelled too, SimulationSize keeps its default 1500.
            File.WriteAllText(Path.Combine(SettingsFolder, "other.bb8settings"), "{\"SimulationSize\": 2500}");

            Click("Save", "");
            Click("Load", "");

            Assert.Single(Directory.GetFiles(SettingsFolder));
            Assert.Equal(1500, GameSettings.Instance.SimulationSize.val);
        }
    }
}
