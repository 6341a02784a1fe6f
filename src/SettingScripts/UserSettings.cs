namespace SettingScripts
{
    /// <summary>
    /// Display choices of the user, apart from the rules of the simulation in GameSettings.
    /// </summary>
    public static class UserSettings
    {
        public static readonly BoolSetting ShowFertility = new BoolSetting { Name = "Show Fertility", HelperText = "Shows the zones around which plant pellets spawn.", WikiLink = "Show_Fertility", DefaultValue = false, val = false };
    }
}
