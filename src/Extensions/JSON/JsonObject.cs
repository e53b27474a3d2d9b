/*
 * Turns JSON text into nested dictionaries and reads typed values out of them. JsonDecode parses
 * with System.Text.Json, and ToValue copies the tree into JsonObjects, doubles and strings. The
 * int and float getters rest on GetNumber, and the vector getters rest on GetSingle. Each getter
 * returns whether it found the value and gives zeros for what it did not find.
 */
using System.Collections.Generic;
using System.Text.Json;
using UnityEngine;

namespace Extensions.JSON
{
    /// <summary>
    /// A JSON object as a dictionary: nested objects are JsonObjects, numbers doubles, strings
    /// strings. A vector is an object with x, y (and z).
    /// </summary>
    public class JsonObject
    {
        private readonly Dictionary<string, object> _values;

        public JsonObject(Dictionary<string, object> values)
        {
            _values = values;
        }

        /// <summary>
        /// The value under key, or null when there is none.
        /// </summary>
        public object this[string key]
        {
            get
            {
                object value;
                // ToValue stores arrays, booleans and JSON null as null, so those read the same as
                // a missing key.
                return _values.TryGetValue(key, out value) ? value : null;
            }
        }

        public static JsonObject JsonDecode(string json)
        {
            // ToValue copies every value out before the document is disposed, and the root must be
            // a JSON object for the cast to give one.
            using (JsonDocument document = JsonDocument.Parse(json))
                return (JsonObject)ToValue(document.RootElement);
        }

        public bool GetInt(string key, out int value)
        {
            double number;
            bool found = GetNumber(key, out number);
            // The cast truncates toward zero: 7.9 gives 7 and -2.5 gives -2.
            value = (int)number;
            return found;
        }

        public bool GetSingle(string key, out float value)
        {
            double number;
            bool found = GetNumber(key, out number);
            value = (float)number;
            return found;
        }

        public bool GetVector2(string key, out Vector2 value)
        {
            JsonObject vector = this[key] as JsonObject;
            float x = 0, y = 0;
            // The && stops at the first missing coordinate and leaves the later ones at 0, so
            // {"x":1} gives (1, 0) and false.
            bool found = vector != null && vector.GetSingle("x", out x) && vector.GetSingle("y", out y);
            value = new Vector2(x, y);
            return found;
        }

        public bool GetVector3(string key, out Vector3 value)
        {
            JsonObject vector = this[key] as JsonObject;
            float x = 0, y = 0, z = 0;
            bool found = vector != null && vector.GetSingle("x", out x) && vector.GetSingle("y", out y) && vector.GetSingle("z", out z);
            value = new Vector3(x, y, z);
            return found;
        }

        private bool GetNumber(string key, out double value)
        {
            object number = this[key];
            // Only a boxed double or int counts as a number; a numeric string such as "3" gives 0
            // and false.
            value = number is double || number is int ? System.Convert.ToDouble(number) : 0;
            return number is double || number is int;
        }

        private static object ToValue(JsonElement element)
        {
            switch (element.ValueKind)
            {
                case JsonValueKind.Object:
                    var values = new Dictionary<string, object>();
                    // When a property name repeats, the last value wins.
                    foreach (JsonProperty property in element.EnumerateObject())
                        values[property.Name] = ToValue(property.Value);
                    return new JsonObject(values);
                case JsonValueKind.Number:
                    return element.GetDouble();
                case JsonValueKind.String:
                    return element.GetString();
                default:
                    return null;
            }
        }
    }
}
