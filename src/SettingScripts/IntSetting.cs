/*
 * An integer setting with a range; SettingHandle rounds slider values into it.
 */
namespace SettingScripts
{
    public class IntSetting : ChangingSetting<int>
    {
        public int minValue;
        public int maxValue;
        public string suffix = "";
    }
}
