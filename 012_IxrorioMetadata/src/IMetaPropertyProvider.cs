/*
 * Read-only metadata contracts: IParentModel describes one parent, keyed by MetaParentKey, with
 * its settings and its IPropertyModel entries. IMetaPropertyProviderModel looks up parents and
 * properties by key, checks whether keys are valid and answers hierarchy questions through
 * AncestralTree. Neither interface has members that change state.
 */
using Ixrorio.Core.Collections;
using Ixrorio.Core.Primitives;
using System.Collections.Generic;

namespace Ixrorio.Metadata
{
    public interface IParentModel
    {
        #region Properties
        MetaParentKey MetaParentKey { get; }
        bool AllowChangeLog { get; }
        string BridgeImportOrder { get; }
        string Caption { get; }
        DataLevel? DataLevel { get; }
        bool DisableAutoGenerationDuringV7Migration { get; }
        string FacilityType { get; }
        bool FilterUsingHierarchySecurityOnSubscriptions { get; }
        bool IsBackedUp { get; }
        bool IsInactive { get; }
        bool IsVirtual { get; }
        string MiniGridFilter { get; }
        bool MiniGridNoDelete { get; }
        string OtherImportParents { get; }
        string Parent { get; }
        string SecuritySettings { get; }
        string SynchronizationKey { get; }
        string ThreeLetterAlias { get; }
        bool UserCanAddProperties { get; }
        string Version7MigrationHelperName { get; }
        string Version7Name { get; }
        #endregion
        #region Methods
        IEnumerable<IPropertyModel> GetProperties();

        /// <summary>
        /// Takes the property as a plain string name, while GetProperties returns the full property
        /// models.
        /// </summary>
        bool HasProperty(string propertyName);
        #endregion
    }

    public interface IMetaPropertyProviderModel
    {
        IParentModel GetParent(MetaParentKey metaParentKey);

        IPropertyModel GetProperty(MetaPropertyKey metaPropertyKey);

        IEnumerable<IParentModel> GetAllParents();

        IEnumerable<IPropertyModel> GetAllProperties();

        bool IsParentValid(MetaParentKey parent);

        bool IsPropertyValid(MetaPropertyKey metaPropertyKey);

        /// <summary>
        /// Besides its return value, this hands back an array of AncestralTree values through the
        /// out parameter.
        /// </summary>
        AncestralTree<IParentModel, IPropertyModel> GetDescendantsOf(MetaParentKey metaParentKey, out AncestralTree<IParentModel, IPropertyModel>[] descendants);

        /// <summary>
        /// The out parameter supplies an AncestralTree alongside the boolean answer.
        /// </summary>
        bool IsDescendantOf(MetaParentKey descendant, MetaParentKey parent, out AncestralTree<IParentModel, IPropertyModel> relatedBy);
    }
}
