using UnityEngine.Events;

namespace SettingScripts
{
    public static class SettingSubscriber
    {
        /// <summary>
        /// Registers the callback for every later change of the setting and returns its current value.
        /// </summary>
        public static T Subscribe<T>(ChangingSetting<T> setting, UnityAction<T> callback) => setting.Subscribe(callback);
    }
}
