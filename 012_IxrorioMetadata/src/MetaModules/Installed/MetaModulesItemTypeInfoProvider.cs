/*
 * Reads MetaModulesItem properties by name through a table of getter delegates, so a caller can
 * ask for an attribute as a string and get its value back as object. The table is created on the
 * first lookup and reused after that.
 */
namespace Ixrorio.Metadata.MetaModules.Installed
{
    using System;
    using System.Collections.Generic;
    using Meldemex.Core.Container.Scanning;

    [ExcludeFromScan]
    public class MetaModulesItemTypeInfoProvider : IMetaModulesItemTypeInfoProvider
    {
        private readonly Lazy<Dictionary<string, Func<MetaModulesItem, object>>> dispatcher;

        public MetaModulesItemTypeInfoProvider()
        {
            // A Lazy in its default mode runs InitializeDispatcher at most once, even when the
            // first calls arrive at the same time.
            this.dispatcher = new Lazy<Dictionary<string, Func<MetaModulesItem, object>>>(this.InitializeDispatcher);
        }

        public string[] GetAttributeNames()
        {
            // Builds a new array on each call. Its names match the dispatcher keys, so any name
            // returned here can be passed to GetAttributeValue.
            return new[]
{ "Code", "Name", "Version7Color", "Color", "Order", "Bridge", "IsUserDefined", "IsVirtual"};
        }

        public object GetAttributeValue(MetaModulesItem metaModulesItem, string attribute)
        {
            Func<MetaModulesItem, object> attributeGetter;
            // The dictionary uses its default comparer, so keys match case-sensitively; for
            // example, "code" instead of "Code" leads to the exception below.
            if (!this.dispatcher.Value.TryGetValue(attribute, out attributeGetter))
            {
                throw new NotImplementedException(
                    "The attribute '" + attribute + "' has not been implemented. MetaModulesItemTypeInfoProvider " +
                    "should be regenerated if this attribute is real.");
            }

            return attributeGetter(metaModulesItem);
        }

        private Dictionary<string, Func<MetaModulesItem, object>> InitializeDispatcher()
        {
            return new Dictionary<string, Func<MetaModulesItem, object>>
{{"Code", (MetaModulesItem mpi) => mpi.Code },
{"Name", (MetaModulesItem mpi) => mpi.Name },
{"Version7Color", (MetaModulesItem mpi) => mpi.Version7Color },
{"Color", (MetaModulesItem mpi) => mpi.Color },
{"Order", (MetaModulesItem mpi) => mpi.Order },
{"Bridge", (MetaModulesItem mpi) => mpi.Bridge },
{"IsUserDefined", (MetaModulesItem mpi) => mpi.IsUserDefined },
{"IsVirtual", (MetaModulesItem mpi) => mpi.IsVirtual }};
        }
    }
}
