/*
 * Narrows a set of property keys to those whose owning table lies in the foreign-key hierarchy of
 * a starting key. For each foreign-key definition on the starting key's parent, it stacks the
 * starting table, the referencing table and that table's chain of parent tables. It then drains
 * the stack and collects every input key whose table name matches. Keys are gathered into a set,
 * so a table reached through several definitions adds its keys once, and the output order follows
 * the set rather than the input.
 */
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Extensions;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.MetaProperties;
using Ixrorio.Metadata.MetaProperties.CodeInstalled;
using Ixrorio.Metadata.MetaPropertyAttributes;

namespace Ixrorio.Metadata.Rules
{
    public class PropertyKeyHierarchyLimiter : IPropertyKeyHierarchyLimiter
    {
        private readonly IMetaPropertyProvider _metaPropertyProvider;
        private readonly IForeignKeyProvider _foreignKeyProvider;

        public PropertyKeyHierarchyLimiter(
            IMetaPropertyProvider metaPropertyProvider,
            IForeignKeyProvider foreignKeyProvider)
        {
            _metaPropertyProvider = metaPropertyProvider;
            _foreignKeyProvider = foreignKeyProvider;
        }

        public IEnumerable<MetaPropertyKey> LimitToHierarchy(IEnumerable<MetaPropertyKey> propertyKeys, MetaPropertyKey startingKey)
        {
            // With no definitions the loop never runs and the result is empty, even for keys on
            // the starting table itself.
            var foreignKeyDefinitions = _foreignKeyProvider.GetByTableName(startingKey.ParentKey.ParentName);
            // ToArray resolves each key's table name once up front, so the lookup is not repeated
            // for every popped table.
            var fullyQualifiedKeyInformation = propertyKeys.Select(ikf => new
                                                   {
                                                       propertyKey = ikf,
                                                       tableName = _metaPropertyProvider.GetParentAttributeValue<string>(ikf.ParentKey, x => x.Name)
                                                   }).ToArray();
            var startingTableName = _metaPropertyProvider.GetParentAttributeValue<string>(startingKey.ParentKey, x => x.Name);

            var unsortedTableNames = new Stack<string>();
            var hierarchyKeys = new HashSet<MetaPropertyKey>();
            foreach (var fkDefinition in foreignKeyDefinitions)
            {
                unsortedTableNames.Push(startingTableName);
                EvaluateTable(fkDefinition.FkTable, ref unsortedTableNames);
                while (unsortedTableNames.Any())
                {
                    var table = unsortedTableNames.Pop();
                    foreach (var key in fullyQualifiedKeyInformation.Where(x => x.tableName == table).Select(x => x.propertyKey))
                    {
                        hierarchyKeys.Add(key);
                    }
                }
            }
            return hierarchyKeys;
        }

        /// <summary>
        /// Pushes tableName and then each parent name returned by GetParentTableName, recursing
        /// until a name IsEmpty. Example: B, whose parent is C, whose parent is empty, pushes B
        /// then C, so C pops first.
        /// </summary>
        private void EvaluateTable(string tableName, ref Stack<string> hierarchyList)
        {
            if (tableName.IsEmpty())
            {
                return;
            }
            hierarchyList.Push(tableName);
            var nextTableName = _metaPropertyProvider.GetParentTableName(new MetaParentKey(tableName));
            EvaluateTable(nextTableName, ref hierarchyList);
        }
    }
}
