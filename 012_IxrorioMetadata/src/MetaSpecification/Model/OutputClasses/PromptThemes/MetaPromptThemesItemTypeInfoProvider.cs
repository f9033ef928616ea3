/*
 * Reads an attribute of a MetaPromptThemesItem by its name, through a table of getter delegates
 * keyed by the six names GetAttributeNames returns. The table is built on the first
 * GetAttributeValue call and reused after that.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Xml.Serialization;
using Meldemex.Core.Container.Scanning;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.PromptThemes
{
    [ExcludeFromScan]
    public class MetaPromptThemesItemTypeInfoProvider : IMetaPromptThemesItemTypeInfoProvider
    {
        public MetaPromptThemesItemTypeInfoProvider()
        {
            dispatcher =
                new Lazy<
                    Dictionary<string, System.Func<MetaPromptThemesItem, object>>>(
                        InitializeDispatcher);
        }

        public string[] GetAttributeNames()
        {
            // These are the names callers see, and the same names key the dispatch table.
            return new[] {"Name", "Id", "ParentId", "BasedOnModeType", "Fields", "SiteString"};
        }

        public object GetAttributeValue(MetaPromptThemesItem MetaPromptThemesItem, string attribute)
        {
            System.Func<MetaPromptThemesItem, object> res;
            // Lookup is case-sensitive: "Id" returns the item's Id boxed as object, while "id" or
            // any name not in the table throws NotImplementedException.
            if (!dispatcher.Value.TryGetValue(attribute, out res))
                throw new NotImplementedException("The attribute '" + attribute +
                                                  "' has not been implemented. MetaPromptThemesItemTypeInfoProvider should be regenerated if this attribute is real.");
            return res(MetaPromptThemesItem);
        }

        /// <summary>
        /// Keys here must stay in step with GetAttributeNames; a name added only there throws on
        /// lookup.
        /// </summary>
        private Dictionary<string, System.Func<MetaPromptThemesItem, object>> InitializeDispatcher()
        {
            return new Dictionary<string, System.Func<MetaPromptThemesItem, object>>
                       {
                           {"Name", mpi => mpi.Name},
                           {"Id", mpi => mpi.Id},
                           {"ParentId", mpi => mpi.ParentId},
                           {"BasedOnModeType", mpi => mpi.BasedOnModeType},
                           {"Fields", mpi => mpi.Fields},
                           {"SiteString", mpi => mpi.SiteString}
                       };
        }

        private readonly Lazy<Dictionary<string, Func<MetaPromptThemesItem, object>>> dispatcher;
    }
}
