/*
 * Produces unique type names for Castle proxy generation. A name ending in Proxy gets an
 * underscore before that suffix, the Castle.Proxies namespace is replaced by the assembly name,
 * and a repeated name receives a numeric suffix. Each sub-scope keeps its own name table and a
 * link to its parent.
 */
using System;
using System.Collections.Generic;
using Castle.DynamicProxy.Generators;
using System.Collections.Concurrent;

namespace Meldemex.Core.ProxyGeneration
{
    public class AiCoreNamingScope : INamingScope
    {
        private readonly IDictionary<string, int> names;
        private readonly INamingScope parentScope;

        public AiCoreNamingScope(string assemblyName)
        {
            AssemblyName = assemblyName;
            names = new ConcurrentDictionary<string, int>();
        }

        /// <summary>
        /// A sub-scope leaves AssemblyName null, and Replace with null removes Castle.Proxies from
        /// a name instead of substituting it.
        /// </summary>
        private AiCoreNamingScope(INamingScope parent)
        {
            names = new Dictionary<string, int>();
            parentScope = parent;
        }

        public string GetUniqueName(string suggestedName)
        {
            // For example, MyViewProxy becomes MyView_Proxy, while My_Proxy and a bare Proxy
            // (index 0) stay unchanged.
            var index = suggestedName.LastIndexOf("Proxy", StringComparison.InvariantCultureIgnoreCase);

            if (index > 0 && (index + "Proxy".Length) == suggestedName.Length && suggestedName.Substring(index - 1, 1) != "_")
            {
                suggestedName = suggestedName.Substring(0, index) + "_Proxy";
            }

            suggestedName = suggestedName.Replace("Castle.Proxies", AssemblyName);

            // The first request returns the name unchanged, the second returns name_1 and the
            // third name_2; a sub-scope does not consult its parent's names.
            if (!names.TryGetValue(suggestedName, out var i))
            {
                names.Add(suggestedName, 0);
                return suggestedName;
            }

            i++;

            names[suggestedName] = i;

            return suggestedName + "_" + i;
        }

        public INamingScope SafeSubScope()
        {
            return new AiCoreNamingScope(this);
        }

        public INamingScope ParentScope
        {
            get { return parentScope; }
        }

        public string AssemblyName { get; private set; }
    }
}
