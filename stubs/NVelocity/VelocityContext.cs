// Stand-in for the NVelocity library, written for this project: the context that holds the
// template's variables (null values allowed; they render like undefined references).
using System.Collections.Generic;
using NVelocity.Context;

namespace NVelocity.Context
{
    /// <summary>The context type Template.Merge takes.</summary>
    public interface IContext
    {
        void Put(string key, object value);
        object Get(string key);
    }
}

namespace NVelocity
{
    public class VelocityContext : IContext
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public void Put(string key, object value) => values[key] = value;

        public object Get(string key) => key != null && values.TryGetValue(key, out object v) ? v : null;
    }
}
