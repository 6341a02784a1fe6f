using UnityEngine;
using UnityEngine.Events;

namespace SettingScripts
{

    public abstract class ChangingSetting<T>
    {
        /// <summary>
        /// Kept out of serialization so saved settings hold only values.
        /// </summary>
        [System.NonSerialized]
        public UnityEvent<T,T> OnChange;
        protected ChangingSetting()
        {
            OnChange = new UnityEvent<T, T>();
        }
    }

}
