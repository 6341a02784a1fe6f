using SettingScripts;
using UnityEngine;
using UnityEngine.UI;

namespace UIScripts.SettingHandles
{
    /// <summary>
    /// Binds one control to the setting of GameSettings.Instance named by its field name: a Slider
    /// for a float or int setting, a Toggle for a bool setting.
    /// </summary>
    public class SettingHandle : MonoBehaviour
    {
        public string settingName;
        public Slider slider;
        public Toggle toggle;

        private ChangingSetting Setting =>
            (ChangingSetting)typeof(GameSettings).GetField(settingName).GetValue(GameSettings.Instance);

        private void Start()
        {
            // The range is set before listening, so clamping to it writes nothing into the setting.
            if (Setting is FloatSetting floatSetting)
            {
                slider.maxValue = floatSetting.maxValue;
                slider.minValue = floatSetting.minValue;
            }
            else if (Setting is IntSetting intSetting)
            {
                slider.maxValue = intSetting.maxValue;
                slider.minValue = intSetting.minValue;
            }

            UpdateControl();
            if (slider != null) slider.onValueChanged.AddListener(SetValue);
            if (toggle != null) toggle.onValueChanged.AddListener(SetValue);
        }

        public void SetValue(float value)
        {
            if (Setting is IntSetting intSetting) intSetting.val = Mathf.RoundToInt(value);
            else ((FloatSetting)Setting).val = value;
        }

        public void SetValue(bool value)
        {
            ((BoolSetting)Setting).val = value;
        }

        public void UpdateControl()
        {
            switch (Setting)
            {
                case FloatSetting floatSetting: slider.value = floatSetting.val; break;
                case IntSetting intSetting: slider.value = intSetting.val; break;
                case BoolSetting boolSetting: toggle.isOn = boolSetting.val; break;
            }
        }
    }
}
