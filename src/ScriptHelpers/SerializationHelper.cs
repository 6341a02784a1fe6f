using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json.Linq;
using SettingScripts;

namespace ScriptHelpers
{
    public static class SerializationHelper
    {
        /// <summary>
        /// The value of every setting of GameSettings.Instance under its field name.
        /// </summary>
        public static JObject SerializeSettings()
        {
            var obj = new JObject();
            foreach (var field in SettingFields())
                obj[field.Name] = JToken.FromObject(ValueProperty(field).GetValue(field.GetValue(GameSettings.Instance)));
            return obj;
        }

        /// <summary>
        /// Sets each setting found in obj in place through val, so its subscribers hear the change.
        /// A setting missing from obj keeps its value.
        /// </summary>
        public static void DeserializeSettings(JObject obj)
        {
            foreach (var field in SettingFields())
            {
                if (!obj.TryGetValue(field.Name, out var token)) continue;
                var val = ValueProperty(field);
                val.SetValue(field.GetValue(GameSettings.Instance), token.ToObject(val.PropertyType));
            }
        }

        private static IEnumerable<FieldInfo> SettingFields()
        {
            return typeof(GameSettings).GetFields(BindingFlags.Public | BindingFlags.Instance)
                .Where(field => typeof(ChangingSetting).IsAssignableFrom(field.FieldType));
        }

        private static PropertyInfo ValueProperty(FieldInfo field)
        {
            return field.FieldType.GetProperty("val");
        }
    }
}
