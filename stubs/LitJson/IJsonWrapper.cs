// Stand-in for LitJson's IJsonWrapper: what JsonMapper fills when it reads JSON into a wrapper made by the
// project's WrapperFactory delegate (src/Assets/Libraries/LitJSON/JsonWrapper.cs). Written for this project.
// An object value is an ordered dictionary (enumerated by the project's OrderedDictionaryEnumerator).
using System.Collections;

namespace LitJson
{
    public interface IJsonWrapper : IDictionary
    {
        void SetJsonType(JsonType type);

        void SetBoolean(bool val);
        void SetDouble(double val);
        void SetInt(int val);
        void SetLong(long val);
        void SetString(string val);

        // appends an element to an array value
        int Add(object value);
    }
}
