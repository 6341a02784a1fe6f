using System.Collections.Generic;
using UnityEngine;

namespace UIScripts.SettingHandles
{
    /// <summary>
    /// The settings menu: one handle per setting of GameSettings.Instance.
    /// </summary>
    public class MenuSettingsManager : MonoBehaviour
    {
        public List<SettingHandle> handles = new List<SettingHandle>();

        /// <summary>
        /// Sets each control to its setting's current value.
        /// </summary>
        public void UpdateControls()
        {
            foreach (var handle in handles)
                handle.UpdateControl();
        }
    }
}
