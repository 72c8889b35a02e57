// Stand-in for LotusAPI's JSON node (outside library). A node is an object, an array or a
// scalar; an empty node takes its kind from the first indexer used on it. JSON text is handed
// on to Newtonsoft.Json and CBOR to PeterO.Cbor.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PeterO.Cbor;

namespace LotusAPI
{
    public class Json
    {
        Dictionary<string, Json> _object;
        List<Json> _array;
        JValue _value;

        public Json() { }

        public bool IsObject => _object != null;
        public bool IsArray => _array != null;

        public Json this[string key]
        {
            get
            {
                if (_object == null) _object = new Dictionary<string, Json>();
                if (!_object.TryGetValue(key, out var item)) _object[key] = item = new Json();
                return item;
            }
            set
            {
                if (_object == null) _object = new Dictionary<string, Json>();
                _object[key] = value;
            }
        }

        public Json this[int index]
        {
            get
            {
                if (_array == null) _array = new List<Json>();
                while (_array.Count <= index) _array.Add(new Json());
                return _array[index];
            }
        }

        public IEnumerable<string> GetKeys() => _object?.Keys.ToList() ?? new List<string>();

        public string GetString(string defaultValue) =>
            _value == null || _value.Type == JTokenType.Null ? defaultValue : (string)_value;

        public bool GetBool(bool defaultValue) =>
            _value == null || _value.Type == JTokenType.Null ? defaultValue : (bool)_value;

        public byte[] CBOR => CBORObject.FromJSONString(ToToken().ToString(Formatting.None)).EncodeToBytes();

        public static Json FromCBOR(byte[] data) =>
            FromToken(JToken.Parse(CBORObject.DecodeFromBytes(data).ToJSONString()));

        public void Save(string path) => File.WriteAllText(path, ToString());

        public static Json ReadFromFile(string path) => FromToken(JToken.Parse(File.ReadAllText(path)));

        public override string ToString() => ToToken().ToString(Formatting.Indented);

        internal JToken ToToken()
        {
            if (_object != null) return new JObject(_object.Select(p => new JProperty(p.Key, p.Value.ToToken())));
            if (_array != null) return new JArray(_array.Select(i => i.ToToken()));
            return _value ?? JValue.CreateNull();
        }

        internal static Json FromToken(JToken token)
        {
            var j = new Json();
            j.Assign(token);
            return j;
        }

        /// <summary>Makes this node hold the given JSON, replacing what it held.</summary>
        internal void Assign(JToken token)
        {
            _object = null;
            _array = null;
            _value = null;
            if (token is JObject o)
                _object = o.Properties().ToDictionary(p => p.Name, p => FromToken(p.Value));
            else if (token is JArray a)
                _array = a.Select(FromToken).ToList();
            else if (token != null && token.Type != JTokenType.Null && token.Type != JTokenType.Undefined)
                _value = (JValue)token;
        }
    }
}
