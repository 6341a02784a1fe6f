/*
 * A bool setting; Scenes gives each GameSettings field of this type a Toggle.
 */
namespace SettingScripts
{
    public class BoolSetting : ChangingSetting<bool>
    {
    }
}
