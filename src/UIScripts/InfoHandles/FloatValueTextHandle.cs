using UnityEngine;
using UnityEngine.UI;

namespace UIScripts.InfoHandles
{
    public class FloatValueTextHandle : MonoBehaviour
    {
        public Text text;
        public int precision;

        /// <summary>
        /// Shows the value with precision decimals.
        /// </summary>
        public void UpdateValue(float value)
        {
            text.text = value.ToString("F" + precision);
        }
    }
}
