using System.Collections.Generic;
using SettingScripts;
using UnityEngine;

namespace UIScripts
{
    /// <summary>
    /// Shows what the settings in its list would give, redrawn whenever any of them changes.
    /// </summary>
    public class TemporarySettingsPreviewer : MonoBehaviour
    {
        public List<ChangingSetting> settings = new List<ChangingSetting>();

        private void Start()
        {
            InitializePreview();
        }

        public virtual void InitializePreview()
        {
            foreach (var setting in settings)
                setting.OnAnyChange.AddListener(UpdatePreview);
            UpdatePreview();
        }

        protected virtual void UpdatePreview()
        {
        }

        /// <summary>
        /// The settings outlive the menu, so the listeners are removed with it.
        /// </summary>
        private void OnDestroy()
        {
            foreach (var setting in settings)
                setting.OnAnyChange.RemoveListener(UpdatePreview);
        }
    }
}
