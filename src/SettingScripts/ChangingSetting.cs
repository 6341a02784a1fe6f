using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

namespace SettingScripts
{
    /// <summary>
    /// What every setting holds whatever its type: its texts, and an event fired on any change.
    /// </summary>
    public abstract class ChangingSetting
    {
        public string Name;
        public string HelperText;
        public string WikiLink;

        [System.NonSerialized]
        public UnityEvent OnAnyChange = new UnityEvent();
    }

    public abstract class ChangingSetting<T> : ChangingSetting
    {
        /// <summary>
        /// Kept out of serialization so saved settings hold only values.
        /// </summary>
        [System.NonSerialized]
        public UnityEvent<T,T> OnValueChange;
        protected ChangingSetting()
        {
            OnValueChange = new UnityEvent<T, T>();
        }

        public T DefaultValue;

        private T value;

        /// <summary>
        /// Setting a new value tells every listener the new and the old value.
        /// </summary>
        public T val
        {
            get => value;
            set
            {
                if (EqualityComparer<T>.Default.Equals(this.value, value)) return;
                var old = this.value;
                this.value = value;
                OnValueChange.Invoke(value, old);
                OnAnyChange.Invoke();
            }
        }

        /// <summary>
        /// Registers the callback for every later change and returns the current value.
        /// </summary>
        public T Subscribe(UnityAction<T> callback)
        {
            OnValueChange.AddListener((newValue, oldValue) => callback(newValue));
            return val;
        }

        public T Subscribe(UnityAction callback)
        {
            OnAnyChange.AddListener(callback);
            return val;
        }
    }

}
