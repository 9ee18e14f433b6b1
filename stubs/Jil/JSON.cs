// Stand-in for the Jil JSON library, which the package registry here does not serve. It holds only
// the members the launcher calls and hands the JSON work to Newtonsoft.Json: a member with a
// JilDirective is written under the directive's name, one with Ignore = true is left out, and
// every other member keeps its property name.
using System;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Jil
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class JilDirectiveAttribute : Attribute
    {
        public JilDirectiveAttribute()
        {
        }

        public JilDirectiveAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public bool Ignore { get; set; }
    }

    public static class JSON
    {
        private static readonly JsonSerializerSettings settings = new JsonSerializerSettings { ContractResolver = new DirectiveResolver() };

        public static string SerializeDynamic(object data)
        {
            return JsonConvert.SerializeObject(data, settings);
        }

        public static dynamic DeserializeDynamic(string str)
        {
            return JsonConvert.DeserializeObject(str, settings);
        }

        public static object Deserialize(string text, Type type)
        {
            return JsonConvert.DeserializeObject(text, type, settings);
        }

        private class DirectiveResolver : DefaultContractResolver
        {
            protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
            {
                var property = base.CreateProperty(member, memberSerialization);
                var directive = member.GetCustomAttribute<JilDirectiveAttribute>();
                if (directive?.Name != null) property.PropertyName = directive.Name;
                if (directive != null && directive.Ignore) property.Ignored = true;
                return property;
            }
        }
    }
}
