/*
 * Pick-list settings: read and edit styles, selection options, sort order and items, with
 * DynamicPickListParent alongside the dynamic flag.
 */
namespace Ixrorio.Contracts.Metadata.MetaProperties.Types
{
    public class PickListDefinitionData
    {
        public bool IsMultiColumn { get; set; }
        public bool IsDynamicPickList { get; set; }
        public string DynamicPickListParent { get; set; }
        public string ReadStyle { get; set; }
        public string EditStyle { get; set; }
        public bool AllowMultiSelect { get; set; }
        public bool AllowOther { get; set; }
        public bool IsBuildOnFocus { get; set; }
        public string SortOrder { get; set; }
        /// <summary>
        /// Nullable, so no width need be sent alongside the multi-select and other options.
        /// </summary>
        public int? MultiSelectOtherWidth { get; set; }
        public PickListItemData[] Items { get; set; }
    }
}
