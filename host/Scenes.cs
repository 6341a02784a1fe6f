/*
 * Builds each scene in code: it creates GameObjects, attaches scripts and UI components, fills
 * their public reference fields and hooks controls to handler methods. Menu wires the
 * GameSettingsHandle screen from the OlderSliders table by reflection. Settings makes one
 * SettingHandle per public field of GameSettings. Simulation places the spawner, the managers and
 * a few sample entities. Objects are created in order, so anything looked up by name, such as a
 * panel, must be made before the lookup.
 */
using System;
using System.Reflection;
using ManagementScripts;
using OneUseScripts;
using SimulationScripts;
using SimulationScripts.BibiteScripts;
using UIScripts;
using UIScripts.InfoHandles;
using UIScripts.SettingHandles;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Host
{
    /// <summary>
    /// Builds each scene's objects, components and UI wiring, as the scene files would.
    /// </summary>
    public static class Scenes
    {
        /// <summary>
        /// The older screen's sliders: name (its field is NAMESlider), setter, panel and range.
        /// </summary>
        private static readonly (string name, string setter, string panel, float min, float max)[] OlderSliders =
        {
            ("layTime", "setlayTime", "GenesPanel", 1, 50), ("couveTime", "setcouveTime", "GenesPanel", 1, 50),
            ("hatchTime", "sethatchTime", "GenesPanel", 1, 50), ("sizeRatio", "setsizeRatio", "GenesPanel", 0.25f, 2.5f),
            ("speedRatio", "setspeedRatio", "GenesPanel", 0.001f, 3), ("colorR", "secolorR", "GenesPanel", 0, 1),
            ("colorG", "setcolorG", "GenesPanel", 0, 1), ("colorB", "setcolorB", "GenesPanel", 0, 1),
            ("strength", "setstrength", "GenesPanel", 1, 25), ("helpfulMutationsBias", "sethelpfulMutationsBias", "GenesPanel", 0, 10),
            ("muteInt", "setmuteInt", "GenesPanel", 0, 1), ("muteChance", "setmuteChance", "GenesPanel", 0, 1),
            ("viewAngle", "setviewAngle", "GenesPanel", 0, 360), ("viewRadius", "setviewRadius", "GenesPanel", 10, 200),
            ("clkSpeed", "setclkSpeed", "GenesPanel", 0.1f, 10), ("diet", "setdiet", "GenesPanel", 0, 1),
            ("pherosense", "setpherosense", "GenesPanel", 0, 5),
            ("areaSize", "setareaSize", "ParameterPanel", 500, 3500), ("biomassDensity", "setbiomassDensity", "ParameterPanel", 0.025f, 1),
            ("pelletGrowth", "setpelletGrowth", "ParameterPanel", 0, 500), ("bibiteGrowth", "setBibiteGrowth", "ParameterPanel", 0, 5),
            ("pelletSize", "setpelletSize", "ParameterPanel", 25, 250), ("meatRotTime", "setmeatRotTime", "ParameterPanel", 0, 300),
            ("meatGrowth", "setmeatGrowth", "ParameterPanel", 0, 5),
            ("drag", "setdrag", "PhysicsPanel", 0, 10), ("forwardForce", "setforwardForce", "PhysicsPanel", 0, 1000),
            ("backwFraction", "setbackwFraction", "PhysicsPanel", 0, 1), ("defaultMass", "setdefaultMass", "PhysicsPanel", 0.1f, 5),
            ("metabolismCost", "setmetabolismCost", "PhysicsPanel", 0, 1.5f), ("moveCost", "setmoveCost", "PhysicsPanel", 0, 2),
        };

        /// <summary>
        /// An unknown scene name throws, and Program prints the message.
        /// </summary>
        public static void Load(string scene)
        {
            switch (scene)
            {
                case "menu": Menu(); break;
                case "settings": Settings(); break;
                case "simulation": Simulation(); break;
                default: throw new ArgumentException("no scene named " + scene);
            }
        }

        /// <summary>
        /// Each call makes a new object holding one component of type T. A null parent leaves the
        /// object at the root. The caller reaches the object through the returned component's
        /// gameObject.
        /// </summary>
        private static T Add<T>(string name, Transform parent = null) where T : Component
        {
            var obj = new GameObject(name);
            obj.transform.parent = parent;
            return obj.AddComponent<T>();
        }

        /// <summary>
        /// The button's object is named as given, so the host's click command can find it.
        /// </summary>
        private static void AddButton(string name, UnityAction onClick)
        {
            Add<Button>(name).onClick.AddListener(onClick);
        }

        private static void Menu()
        {
            var handle = Add<GameSettingsHandle>("SettingsMenu");
            var saver = handle.gameObject.AddComponent<SettingsSaver>();
            handle.LoadingPanel = new GameObject("LoadingPanel");
            handle.LoadingPanel.SetActive(false);
            // Index 0 is also stored as ParameterPanel, because the meatRot toggle below is
            // parented to it.
            handle.Panels = new[] { new GameObject("ParameterPanel"), new GameObject("GenesPanel"), new GameObject("PhysicsPanel") };
            handle.ParameterPanel = handle.Panels[0];
            foreach (var panel in handle.Panels)
            {
                // Every panel starts inactive, and each button's lambda captures that iteration's
                // own panel variable.
                panel.SetActive(false);
                AddButton(panel.name + "Button", () => handle.SwitchToPanel(panel));
            }

            var spriter = Add<ProceduralSpriter>("ColorPreview");
            spriter.gameObject.AddComponent<Image>();
            foreach (var (name, setter, panel, min, max) in OlderSliders)
            {
                // The parent is looked up by the panel name in the table, so the name must match
                // one of the three panels made above.
                var slider = Add<Slider>(name, GameObject.Find(panel).transform);
                // The maximum is set first, so for a range such as 500 to 3500 the minimum is
                // never raised above the current maximum.
                slider.maxValue = max;
                slider.minValue = min;
                // The field name is the table name plus "Slider", for example layTime gives
                // layTimeSlider. A missing field makes GetField return null and SetValue throw.
                typeof(GameSettingsHandle).GetField(name + "Slider").SetValue(handle, slider);
                // Binds the handle's instance method with the table's setter name, for example
                // setlayTime, as a float listener. CreateDelegate throws if no such method fits.
                slider.onValueChanged.AddListener((UnityAction<float>)Delegate.CreateDelegate(typeof(UnityAction<float>), handle, setter));
                // Colour sliders also drive the preview: name[5] of "colorR" is 'R', which calls
                // spriter.setR.
                if (name.StartsWith("color"))
                    slider.onValueChanged.AddListener((UnityAction<float>)Delegate.CreateDelegate(typeof(UnityAction<float>), spriter, "set" + name[5]));
            }

            handle.meatRotToggle = Add<Toggle>("meatRot", handle.ParameterPanel.transform);
            handle.meatRotToggle.onValueChanged.AddListener(handle.setmeatRot);
            AddButton("Save", saver.SaveSettings);
            AddButton("Load", saver.LoadSettings);
            AddButton("Reset", handle.ResetValues);
        }

        /// <summary>
        /// Each public instance field of GameSettings gets a handle object named after it. The
        /// handle is listed in manager.handles so that UpdateControls reaches every control.
        /// </summary>
        private static void Settings()
        {
            var manager = Add<MenuSettingsManager>("SettingsMenu");
            var saver = manager.gameObject.AddComponent<SettingScripts.SettingsSaver>();
            saver.GSH = manager;
            foreach (var field in typeof(SettingScripts.GameSettings).GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                var handle = Add<SettingHandle>(field.Name, manager.transform);
                handle.settingName = field.Name;
                // Only a field of exact type BoolSetting gets a Toggle, and every other field type
                // gets a Slider.
                if (field.FieldType == typeof(SettingScripts.BoolSetting))
                    handle.toggle = handle.gameObject.AddComponent<Toggle>();
                else
                    handle.slider = handle.gameObject.AddComponent<Slider>();
                manager.handles.Add(handle);
            }

            AddButton("Save", saver.SaveSettings);
            AddButton("Load", saver.LoadSettings);

            var previewer = Add<SpawnerPreviewer>("SpawnerPreview");
            previewer.spawnerNumber = ValueText("SpawnerNumber", previewer.transform, 0);
            previewer.spawnerRadius = ValueText("SpawnerRadius", previewer.transform, 0);
            // Precision 2 shows coverage with two decimals, for example 0.456 as "0.46". The other
            // three texts show whole numbers.
            previewer.spawnerCoverage = ValueText("SpawnerCoverage", previewer.transform, 2);
            previewer.spawnerDrift = ValueText("SpawnerDrift", previewer.transform, 0);
        }

        private static FloatValueTextHandle ValueText(string name, Transform parent, int precision)
        {
            var handle = Add<FloatValueTextHandle>(name, parent);
            handle.text = handle.gameObject.AddComponent<Text>();
            handle.precision = precision;
            return handle;
        }

        private static void Simulation()
        {
            var world = Add<WorldObjectsSpawner>("WorldObjectsSpawner");
            world.pelletHolder = new GameObject("PelletHolder");
            world.bibiteHolder = new GameObject("BibiteHolder");
            var manager = Add<SimulationManager>("SimulationManager");
            manager.pelletSpawner = manager.gameObject.AddComponent<PelletSpawner>();
            var gui = Add<GUIManager>("GUIManager");
            gui.biomassText = gui.gameObject.AddComponent<Text>();
            Add<Time_keeper>("Clock");

            var meat = Add<MatterPellet>("MeatPellet", world.pelletHolder.transform);
            // The material is set before InitializePellet, so the 100 energy is counted in
            // MeatCounter (Count +1, Biomass +100) and not in PlantCounter.
            meat.material = MatterMaterialManager.Meat;
            meat.InitializePellet(100);
            meat.gameObject.AddComponent<MeatDecay>();

            var bibite = Add<BibiteBody>("Bibite", world.bibiteHolder.transform);
            bibite.gameObject.tag = "bibite";
            // Energy 80 plus Health 40 gives this creature a TotalEnergy of 120.
            bibite.Energy.Amount = 80;
            bibite.Health.Amount = bibite.Health.MaxAmount = 40;
            var egg = Add<EggHatching>("Egg", world.bibiteHolder.transform);
            egg.gameObject.tag = "egg";
            egg.energy = 30;

            var showFertility = Add<Toggle>("ShowFertility");
            // isOn is read from the setting before the listener is added, so this first assignment
            // does not write back into the setting.
            showFertility.isOn = SettingScripts.UserSettings.ShowFertility.val;
            showFertility.onValueChanged.AddListener(value => SettingScripts.UserSettings.ShowFertility.val = value);
        }
    }
}
