/*
 * A process-wide static key/value store; the request factories read its "version" entry for their
 * interface element.
 */
namespace Dorvarex.Entity
{
    using System.Collections.Generic;

    public static class Dico
    {
        private static Dictionary<string, object> _values = new Dictionary<string, object>();
        /// <summary>
        /// Removing first lets SetValue overwrite an existing key, where Add alone would throw on a
        /// duplicate.
        /// </summary>
        public static void SetValue(string key, object value)
        {
            if (_values.ContainsKey(key))
            {
                _values.Remove(key);
            }
            _values.Add(key, value);
        }

        /// <summary>
        /// A missing key returns default(T), which is null for strings; a stored value that is not
        /// a T makes the cast throw InvalidCastException.
        /// </summary>
        public static T GetValue<T>(string key)
        {
            if (_values.ContainsKey(key))
            {
                return (T)_values[key];
            }
            else
            {
                return default(T);
            }
        }
    }
}
