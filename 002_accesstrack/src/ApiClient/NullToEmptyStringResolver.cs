/*
 * Plugs into Newtonsoft.Json as a contract resolver: each string property gets its value provider
 * wrapped, so reads during serialization turn null into an empty string, while writes during
 * deserialization pass through unchanged.
 */
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace access.track.ApiClient
{
    /// <summary>
    /// Writes null strings as "" (e.g. a login request without a client sends "Client": "").
    /// </summary>
    public class NullToEmptyStringResolver : DefaultContractResolver
    {
        protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
        {
            var property = base.CreateProperty(member, memberSerialization);
            // Only properties declared as string are wrapped; a string held in an object-typed
            // property still serializes as null.
            if (property.PropertyType == typeof(string))
            {
                property.ValueProvider = new NullToEmptyStringValueProvider(property.ValueProvider);
            }

            return property;
        }

        private class NullToEmptyStringValueProvider : IValueProvider
        {
            private readonly IValueProvider _inner;

            public NullToEmptyStringValueProvider(IValueProvider inner)
            {
                _inner = inner;
            }

            public object GetValue(object target) => _inner.GetValue(target) ?? "";

            public void SetValue(object target, object value) => _inner.SetValue(target, value);
        }
    }
}
