// Stand-in for LitJson's JsonData, written for this project from its callers: a JSON value read by
// JsonMapper.ToObject(string). Callers index objects by key (an absent key gives null, as
// `json["key"] != null` tests rely on), call ToString() for the bare value text ("100", not "\"100\"")
// and cast with (string). Object members keep their order and are enumerated through the project's
// OrderedDictionaryEnumerator (src/Assets/StreamingAssets/OrderedDictionaryEnumerator.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace LitJson
{
    public class JsonData : IJsonWrapper
    {
        private JsonType type;
        private string strValue;
        private long longValue;      // Int and Long
        private double doubleValue;
        private bool boolValue;
        private List<JsonData> list;                                // Array
        private List<KeyValuePair<string, JsonData>> members;       // Object, in order
        private Dictionary<string, int> index;                      // Object: key -> position in members

        public JsonData() { }

        public bool IsArray { get { return type == JsonType.Array; } }
        public bool IsBoolean { get { return type == JsonType.Boolean; } }
        public bool IsDouble { get { return type == JsonType.Double; } }
        public bool IsInt { get { return type == JsonType.Int; } }
        public bool IsLong { get { return type == JsonType.Long; } }
        public bool IsObject { get { return type == JsonType.Object; } }
        public bool IsString { get { return type == JsonType.String; } }

        public JsonType GetJsonType() { return type; }

        public void SetJsonType(JsonType newType)
        {
            if (type == newType) return;
            type = newType;
            list = null; members = null; index = null;
            if (newType == JsonType.Array) list = new List<JsonData>();
            if (newType == JsonType.Object)
            {
                members = new List<KeyValuePair<string, JsonData>>();
                index = new Dictionary<string, int>();
            }
        }

        public void SetBoolean(bool val) { SetJsonType(JsonType.Boolean); boolValue = val; }
        public void SetDouble(double val) { SetJsonType(JsonType.Double); doubleValue = val; }
        public void SetInt(int val) { SetJsonType(JsonType.Int); longValue = val; }
        public void SetLong(long val) { SetJsonType(JsonType.Long); longValue = val; }
        public void SetString(string val) { SetJsonType(JsonType.String); strValue = val; }

        public int Count
        {
            get
            {
                if (type == JsonType.Array) return list.Count;
                if (type == JsonType.Object) return members.Count;
                return 0;
            }
        }

        public ICollection<string> Keys
        {
            get
            {
                var keys = new List<string>();
                if (type == JsonType.Object)
                    foreach (var m in members) keys.Add(m.Key);
                return keys;
            }
        }

        // Object member by key; null when the key is absent (or its value is JSON null).
        public JsonData this[string prop_name]
        {
            get
            {
                if (type == JsonType.None) return null;
                EnsureObject();
                int i;
                return index.TryGetValue(prop_name, out i) ? members[i].Value : null;
            }
            set
            {
                EnsureObject();
                int i;
                if (index.TryGetValue(prop_name, out i))
                    members[i] = new KeyValuePair<string, JsonData>(prop_name, value);
                else
                {
                    index[prop_name] = members.Count;
                    members.Add(new KeyValuePair<string, JsonData>(prop_name, value));
                }
            }
        }

        // Array element, or the n-th member value of an object.
        public JsonData this[int i]
        {
            get
            {
                if (type == JsonType.Array) return list[i];
                if (type == JsonType.Object) return members[i].Value;
                throw new InvalidOperationException("JsonData is neither an array nor an object");
            }
        }

        public int Add(object value)
        {
            if (type == JsonType.None) SetJsonType(JsonType.Array);
            if (type != JsonType.Array) throw new InvalidOperationException("JsonData is not an array");
            list.Add(ToJsonData(value));
            return list.Count - 1;
        }

        public string ToJson() { return JsonMapper.ToJson(this); }

        // The bare value text: strings as they are, numbers in invariant form, objects/arrays as JSON.
        public override string ToString()
        {
            switch (type)
            {
                case JsonType.String: return strValue;
                case JsonType.Int:
                case JsonType.Long: return longValue.ToString(CultureInfo.InvariantCulture);
                case JsonType.Double: return doubleValue.ToString("R", CultureInfo.InvariantCulture);
                case JsonType.Boolean: return boolValue.ToString();
                case JsonType.Array:
                case JsonType.Object: return ToJson();
                default: return string.Empty;
            }
        }

        // The plain CLR value of a scalar (string, int, long, double, bool); null otherwise.
        internal object Value
        {
            get
            {
                switch (type)
                {
                    case JsonType.String: return strValue;
                    case JsonType.Int: return (int)longValue;
                    case JsonType.Long: return longValue;
                    case JsonType.Double: return doubleValue;
                    case JsonType.Boolean: return boolValue;
                    default: return null;
                }
            }
        }

        internal IList<JsonData> Elements { get { return list; } }
        internal IList<KeyValuePair<string, JsonData>> Members { get { return members; } }

        public static explicit operator string(JsonData data)
        {
            if (data == null) return null;
            if (data.type == JsonType.Object || data.type == JsonType.Array)
                throw new InvalidCastException("JsonData " + data.type + " doesn't hold a string");
            return data.ToString();
        }

        private void EnsureObject()
        {
            if (type == JsonType.None) SetJsonType(JsonType.Object);
            if (type != JsonType.Object) throw new InvalidOperationException("JsonData is not an object");
        }

        private static JsonData ToJsonData(object value)
        {
            if (value == null) return null;
            var data = value as JsonData;
            return data ?? JsonMapper.ToObject(JsonMapper.ToJson(value));
        }

        // IDictionary (object members, ordered)
        object IDictionary.this[object key]
        {
            get { return this[(string)key]; }
            set { this[(string)key] = ToJsonData(value); }
        }

        ICollection IDictionary.Keys { get { return new List<string>(Keys); } }

        ICollection IDictionary.Values
        {
            get
            {
                var values = new List<JsonData>();
                if (type == JsonType.Object)
                    foreach (var m in members) values.Add(m.Value);
                return values;
            }
        }

        bool IDictionary.IsReadOnly { get { return false; } }
        bool IDictionary.IsFixedSize { get { return false; } }
        bool IDictionary.Contains(object key) { return type == JsonType.Object && index.ContainsKey((string)key); }
        void IDictionary.Add(object key, object value) { this[(string)key] = ToJsonData(value); }

        void IDictionary.Clear()
        {
            if (type == JsonType.Object) { members.Clear(); index.Clear(); }
            else if (type == JsonType.Array) list.Clear();
        }

        void IDictionary.Remove(object key)
        {
            int i;
            if (type != JsonType.Object || !index.TryGetValue((string)key, out i)) return;
            members.RemoveAt(i);
            index.Clear();
            for (int n = 0; n < members.Count; n++) index[members[n].Key] = n;
        }

        IDictionaryEnumerator IDictionary.GetEnumerator()
        {
            var m = type == JsonType.Object ? members : new List<KeyValuePair<string, JsonData>>();
            return new OrderedDictionaryEnumerator(m.GetEnumerator());
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            if (type == JsonType.Array) return list.GetEnumerator();
            return ((IDictionary)this).GetEnumerator();
        }

        bool ICollection.IsSynchronized { get { return false; } }
        object ICollection.SyncRoot { get { return this; } }

        void ICollection.CopyTo(Array array, int arrayIndex)
        {
            foreach (object item in (IEnumerable)this) array.SetValue(item, arrayIndex++);
        }
    }
}
