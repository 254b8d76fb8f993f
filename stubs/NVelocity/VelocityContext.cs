// Stand-in for the NVelocity library, written for this project: the context that holds the
// template's variables (null values allowed; they render like undefined references).
using System.Collections.Generic;
using NVelocity.Context;

namespace NVelocity.Context
{
    public interface IContext
    {
        object Put(string key, object value);
        object Get(string key);
        bool ContainsKey(object key);
        object Remove(object key);
    }
}

namespace NVelocity
{
    public class VelocityContext : IContext
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public object Put(string key, object value)
        {
            values.TryGetValue(key, out object old);
            values[key] = value;
            return old;
        }

        public object Get(string key) => key != null && values.TryGetValue(key, out object v) ? v : null;

        public bool ContainsKey(object key) => key is string k && values.ContainsKey(k);

        public object Remove(object key)
        {
            if (!(key is string k) || !values.TryGetValue(k, out object old)) return null;
            values.Remove(k);
            return old;
        }
    }
}
