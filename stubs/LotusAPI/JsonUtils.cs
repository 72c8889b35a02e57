// Stand-in for LotusAPI's object <-> Json mapping (outside library), handed on to
// Newtonsoft.Json. Public instance properties are mapped both ways; a member declared as an
// interface or abstract type records its concrete type, so it comes back as the same class.
using System;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LotusAPI
{
    public static class JsonUtils
    {
        static JsonSerializer Serializer(BindingFlags flags) => JsonSerializer.Create(new JsonSerializerSettings
        {
            TypeNameHandling = TypeNameHandling.Auto,
            MetadataPropertyHandling = MetadataPropertyHandling.ReadAhead,
            ObjectCreationHandling = ObjectCreationHandling.Replace,
            ContractResolver = new PropertyResolver(flags),
        });

        public static Json ToJson(object obj, BindingFlags flags = BindingFlags.Instance | BindingFlags.Public) =>
            Json.FromToken(obj == null ? null : JToken.FromObject(obj, Serializer(flags)));

        public static void Write(Json target, object obj, BindingFlags flags) =>
            target.Assign(obj == null ? null : JToken.FromObject(obj, Serializer(flags)));

        public static T Read<T>(Json j, BindingFlags flags = BindingFlags.Instance | BindingFlags.Public) where T : new()
        {
            var token = j.ToToken();
            return token.Type == JTokenType.Null ? new T() : token.ToObject<T>(Serializer(flags));
        }

        /// <summary>Maps the properties that the binding flags select, leaving out fields.</summary>
        class PropertyResolver : Newtonsoft.Json.Serialization.DefaultContractResolver
        {
            readonly BindingFlags _flags;

            public PropertyResolver(BindingFlags flags) { _flags = flags; }

            protected override System.Collections.Generic.List<MemberInfo> GetSerializableMembers(Type objectType)
            {
                var members = base.GetSerializableMembers(objectType);
                members.RemoveAll(m => !(m is PropertyInfo p) || p.GetGetMethod(_flags.HasFlag(BindingFlags.NonPublic)) == null);
                return members;
            }
        }
    }
}
