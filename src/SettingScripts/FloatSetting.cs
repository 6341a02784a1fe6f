namespace SettingScripts
{
    /// <summary>
    /// A number in a range. The value shown is val × factor with precision decimals, between prefix
    /// and suffix.
    /// </summary>
    public class FloatSetting : ChangingSetting<float>
    {
        public float minValue;
        public float maxValue;
        public int precision;
        public float factor = 1;
        public string prefix = "";
        public string suffix = "";
    }
}
