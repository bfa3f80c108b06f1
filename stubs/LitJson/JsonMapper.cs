// Stand-in for LitJson's JsonMapper, written for this project from its callers:
// ToObject(string) -> JsonData (login/payment/server replies), ToObject<T>(string) and ToJson(object)
// (PlayerData saves and restores `playerInfo` by its public fields). Parsing is handed on to
// System.Text.Json. It uses the project's LitJson pieces: WrapperFactory makes the value being filled,
// PropertyMetadata describes the members of a mapped type, and ImporterFunc / ImporterFunc<TJson,TValue>
// convert a JSON scalar to a member's type (e.g. an int read into a float field).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;

namespace LitJson
{
    public class JsonMapper
    {
        private static readonly Dictionary<Type, Dictionary<Type, ImporterFunc>> baseImporters =
            new Dictionary<Type, Dictionary<Type, ImporterFunc>>();

        private static readonly Dictionary<Type, Dictionary<string, PropertyMetadata>> typeMembers =
            new Dictionary<Type, Dictionary<string, PropertyMetadata>>();

        private static readonly object sync = new object();

        static JsonMapper()
        {
            RegisterBaseImporter<int, long>(v => v);
            RegisterBaseImporter<int, short>(v => checked((short)v));
            RegisterBaseImporter<int, byte>(v => checked((byte)v));
            RegisterBaseImporter<int, sbyte>(v => checked((sbyte)v));
            RegisterBaseImporter<int, ushort>(v => checked((ushort)v));
            RegisterBaseImporter<int, uint>(v => checked((uint)v));
            RegisterBaseImporter<int, ulong>(v => checked((ulong)v));
            RegisterBaseImporter<int, float>(v => v);
            RegisterBaseImporter<int, double>(v => v);
            RegisterBaseImporter<int, decimal>(v => v);
            RegisterBaseImporter<long, int>(v => checked((int)v));
            RegisterBaseImporter<long, uint>(v => checked((uint)v));
            RegisterBaseImporter<long, ulong>(v => checked((ulong)v));
            RegisterBaseImporter<long, float>(v => v);
            RegisterBaseImporter<long, double>(v => v);
            RegisterBaseImporter<long, decimal>(v => v);
            RegisterBaseImporter<double, float>(v => (float)v);
            RegisterBaseImporter<double, decimal>(v => (decimal)v);
            RegisterBaseImporter<string, char>(v => v[0]);
            RegisterBaseImporter<string, DateTime>(v => DateTime.Parse(v, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind));
        }

        private static void RegisterBaseImporter<TJson, TValue>(ImporterFunc<TJson, TValue> importer)
        {
            Dictionary<Type, ImporterFunc> byTarget;
            if (!baseImporters.TryGetValue(typeof(TJson), out byTarget))
                baseImporters[typeof(TJson)] = byTarget = new Dictionary<Type, ImporterFunc>();
            byTarget[typeof(TValue)] = input => importer((TJson)input);
        }

        // ---- reading ----

        public static JsonData ToObject(string json)
        {
            return (JsonData)ToWrapper(() => new JsonData(), json);
        }

        public static T ToObject<T>(string json)
        {
            return (T)ReadValue(typeof(T), ToObject(json));
        }

        private static IJsonWrapper ToWrapper(WrapperFactory factory, string json)
        {
            var options = new JsonDocumentOptions { AllowTrailingCommas = true, CommentHandling = JsonCommentHandling.Skip };
            using (JsonDocument doc = JsonDocument.Parse(json, options))
                return Fill(factory, doc.RootElement);
        }

        private static IJsonWrapper Fill(WrapperFactory factory, JsonElement e)
        {
            if (e.ValueKind == JsonValueKind.Null || e.ValueKind == JsonValueKind.Undefined) return null;
            IJsonWrapper w = factory();
            switch (e.ValueKind)
            {
                case JsonValueKind.Object:
                    w.SetJsonType(JsonType.Object);
                    foreach (JsonProperty p in e.EnumerateObject()) w[p.Name] = Fill(factory, p.Value);
                    break;
                case JsonValueKind.Array:
                    w.SetJsonType(JsonType.Array);
                    foreach (JsonElement item in e.EnumerateArray()) w.Add(Fill(factory, item));
                    break;
                case JsonValueKind.String: w.SetString(e.GetString()); break;
                case JsonValueKind.True: w.SetBoolean(true); break;
                case JsonValueKind.False: w.SetBoolean(false); break;
                case JsonValueKind.Number:
                    int i; long l;
                    if (e.TryGetInt32(out i)) w.SetInt(i);
                    else if (e.TryGetInt64(out l)) w.SetLong(l);
                    else w.SetDouble(e.GetDouble());
                    break;
            }
            return w;
        }

        private static object ReadValue(Type type, JsonData data)
        {
            if (type == typeof(JsonData) || type == typeof(IJsonWrapper) || type == typeof(object) && data != null && !IsScalar(data))
                return data;
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            if (data == null)
                return type.IsValueType && target == type ? Activator.CreateInstance(type) : null;

            if (IsScalar(data))
            {
                object raw = data.Value;
                Type rawType = raw.GetType();
                if (target.IsAssignableFrom(rawType)) return raw;
                if (target.IsEnum)
                    return raw is string ? Enum.Parse(target, (string)raw) : Enum.ToObject(target, raw);
                Dictionary<Type, ImporterFunc> byTarget;
                ImporterFunc importer;
                if (baseImporters.TryGetValue(rawType, out byTarget) && byTarget.TryGetValue(target, out importer))
                    return importer(raw);
                throw new InvalidCastException("Can't assign JSON " + data.GetJsonType() + " to " + type);
            }

            if (data.IsArray)
            {
                if (target.IsArray)
                {
                    Type elem = target.GetElementType();
                    Array array = Array.CreateInstance(elem, data.Count);
                    for (int i = 0; i < data.Count; i++) array.SetValue(ReadValue(elem, data[i]), i);
                    return array;
                }
                if (typeof(IList).IsAssignableFrom(target))
                {
                    Type elem = target.IsGenericType ? target.GetGenericArguments()[0] : typeof(object);
                    var items = (IList)Activator.CreateInstance(target);
                    foreach (JsonData item in data.Elements) items.Add(ReadValue(elem, item));
                    return items;
                }
                throw new InvalidCastException("Can't assign a JSON array to " + type);
            }

            // object
            object instance = Activator.CreateInstance(target);
            var dict = instance as IDictionary;
            if (dict != null)
            {
                Type valueType = target.IsGenericType ? target.GetGenericArguments()[1] : typeof(object);
                foreach (var m in data.Members) dict[m.Key] = ReadValue(valueType, m.Value);
                return instance;
            }
            Dictionary<string, PropertyMetadata> members = GetMembers(target);
            foreach (var m in data.Members)
            {
                PropertyMetadata meta;
                if (!members.TryGetValue(m.Key, out meta)) continue;   // unknown keys are skipped
                if (meta.IsField)
                    ((FieldInfo)meta.Info).SetValue(instance, ReadValue(meta.Type, m.Value));
                else if (((PropertyInfo)meta.Info).CanWrite)
                    ((PropertyInfo)meta.Info).SetValue(instance, ReadValue(meta.Type, m.Value), null);
            }
            return instance;
        }

        private static bool IsScalar(JsonData data)
        {
            return data.IsString || data.IsInt || data.IsLong || data.IsDouble || data.IsBoolean;
        }

        // Public instance fields and non-indexed properties of a mapped type, in declaration order.
        private static Dictionary<string, PropertyMetadata> GetMembers(Type type)
        {
            lock (sync)
            {
                Dictionary<string, PropertyMetadata> members;
                if (typeMembers.TryGetValue(type, out members)) return members;
                members = new Dictionary<string, PropertyMetadata>();
                foreach (FieldInfo f in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
                    members[f.Name] = new PropertyMetadata { Info = f, IsField = true, Type = f.FieldType };
                foreach (PropertyInfo p in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
                    if (p.GetIndexParameters().Length == 0)
                        members[p.Name] = new PropertyMetadata { Info = p, IsField = false, Type = p.PropertyType };
                typeMembers[type] = members;
                return members;
            }
        }

        // ---- writing ----

        public static string ToJson(object obj)
        {
            using (var stream = new MemoryStream())
            {
                var options = new JsonWriterOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
                using (var writer = new Utf8JsonWriter(stream, options))
                    Write(writer, obj);
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }

        private static void Write(Utf8JsonWriter w, object obj)
        {
            if (obj == null) { w.WriteNullValue(); return; }

            var data = obj as JsonData;
            if (data != null)
            {
                if (data.IsArray)
                {
                    w.WriteStartArray();
                    foreach (JsonData item in data.Elements) Write(w, item);
                    w.WriteEndArray();
                }
                else if (data.IsObject)
                {
                    w.WriteStartObject();
                    foreach (var m in data.Members) { w.WritePropertyName(m.Key); Write(w, m.Value); }
                    w.WriteEndObject();
                }
                else Write(w, data.Value);
                return;
            }

            if (obj is string) { w.WriteStringValue((string)obj); return; }
            if (obj is bool) { w.WriteBooleanValue((bool)obj); return; }
            if (obj is char) { w.WriteStringValue(obj.ToString()); return; }
            if (obj is DateTime) { w.WriteStringValue(((DateTime)obj).ToString("o", CultureInfo.InvariantCulture)); return; }
            if (obj is Enum) obj = Convert.ChangeType(obj, Enum.GetUnderlyingType(obj.GetType()));
            if (obj is int || obj is short || obj is byte || obj is sbyte || obj is ushort || obj is uint || obj is long)
            { w.WriteNumberValue(Convert.ToInt64(obj)); return; }
            if (obj is ulong) { w.WriteNumberValue((ulong)obj); return; }
            if (obj is float) { w.WriteNumberValue((float)obj); return; }
            if (obj is double) { w.WriteNumberValue((double)obj); return; }
            if (obj is decimal) { w.WriteNumberValue((decimal)obj); return; }

            var dict = obj as IDictionary;
            if (dict != null)
            {
                w.WriteStartObject();
                foreach (DictionaryEntry e in dict) { w.WritePropertyName(e.Key.ToString()); Write(w, e.Value); }
                w.WriteEndObject();
                return;
            }

            var seq = obj as IEnumerable;
            if (seq != null)
            {
                w.WriteStartArray();
                foreach (object item in seq) Write(w, item);
                w.WriteEndArray();
                return;
            }

            w.WriteStartObject();
            foreach (var m in GetMembers(obj.GetType()))
            {
                PropertyMetadata meta = m.Value;
                if (!meta.IsField && !((PropertyInfo)meta.Info).CanRead) continue;
                w.WritePropertyName(m.Key);
                Write(w, meta.IsField ? ((FieldInfo)meta.Info).GetValue(obj) : ((PropertyInfo)meta.Info).GetValue(obj, null));
            }
            w.WriteEndObject();
        }
    }
}
