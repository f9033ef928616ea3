/*
 * Maps attribute expression kinds to .NET types and converts pick list definitions between three
 * shapes: the runtime PickListDefinition, a string that ObjectSerializer produces from plain data
 * classes, and the MetaPropertiesItemPickListDefinition metadata object. Serialize flattens a
 * definition into PickListDefinitionData, and ToPickListDefinition(string) rebuilds one from it.
 * ToPickListDefinitionMetadata goes through that same rebuild before copying into metadata. Enum
 * settings travel as their names and are read back with Enum.Parse, dates travel as
 * invariant-culture text, and keys and display texts lose every list item delimiter on each
 * conversion.
 */
namespace Ixrorio.Metadata.MetaProperties.Types
{
   using System;
   using System.Collections.Generic;
   using System.Linq;
   using Meldemex.Core.Extensions;
   using Meldemex.Core.Serialization;
   using Installed;
   using Ixrorio.Core.PickLists;
   using Ixrorio.Core.Primitives;
   using Ixrorio.Metadata.MetaPropertyAttributes;

   public static class AttributeExpressionTypeExpressions
   {
      /// <summary>
      ///    Returns the DotNet type equivalent of an <see cref="AttributeExpressionType" />
      /// </summary>
      public static Type ToDotNetType(this AttributeExpressionType attributeExpressionType)
      {
         // Each listed member returns its type. Any value without a case here falls out of the
         // switch and throws ArgumentOutOfRangeException.
         switch (attributeExpressionType)
         {
            case AttributeExpressionType.Integer:
               return typeof (int);
            case AttributeExpressionType.Decimal:
               return typeof (decimal);
            case AttributeExpressionType.Boolean:
               return typeof (bool);
            case AttributeExpressionType.DateTime:
               return typeof (DateTime);
            case AttributeExpressionType.String:
               return typeof (string);
            case AttributeExpressionType.FieldComputerACDC:
               return typeof (FieldComputerACDC);
            case AttributeExpressionType.FieldComputerDVMSetting:
               return typeof (FieldComputerDVMSetting);
            case AttributeExpressionType.MilepostFormat:
               return typeof (MilepostFormat);
            case AttributeExpressionType.GraphLineStyle:
               return typeof (GraphLineStyle);
            case AttributeExpressionType.FilterOperatorType:
               return typeof (FilterOperatorType);
            case AttributeExpressionType.FieldComputerMinimumVoltmeterRangeType:
               return typeof (FieldComputerMinimumVoltmeterRangeType);
         }
         throw new ArgumentOutOfRangeException(nameof(attributeExpressionType));
      }
   }

   public static class PickListDefinitionExtensions
   {
      public static System.Collections.Generic.IEnumerable<PickListItem> WithBlankItem(this IEnumerable<PickListItem> items)
      {
         // Prepends one item whose key and display are both empty, then materializes everything
         // into an array, so repeated enumeration returns the same item instances without
         // re-running the source sequence.
         return new PickListItem("", "").WrapInEnumerable().Concat(items).ToArray();
      }

      /// <summary>
      /// Serializable shape of a pick list definition: enum settings are kept as their member names
      /// and the dynamic parent as the key's string form.
      /// </summary>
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

         public int? MultiSelectOtherWidth { get; set; }

         public PickListItemData[] Items { get; set; }
      }

      public class PickListItemData
      {
         public string Key { get; set; }

         public string Display { get; set; }

         public string DeprecationDate { get; set; }

         /// <summary>
         /// Held as a structured object so it nests inside the serialized payload. The pick list
         /// items carry it as serialized text, which Serialize decodes and
         /// ToPickListDefinition(string) encodes again.
         /// </summary>
         public Contracts.Query.Filters.Primitives.FilterData FilterData { get; set; }
      }

      public static string Serialize(this PickListDefinition pickListDefinition)
      {
         // Only the items that GetPickListItemsExcludingOther returns are written; AllowOther is
         // stored separately as a flag. The deprecation date is formatted with the invariant
         // culture so the reader can parse it the same way.
         var data = new PickListDefinitionData
         {
            IsMultiColumn = pickListDefinition.IsMultiColumn,
            IsDynamicPickList = pickListDefinition.IsDynamicPickList,
            DynamicPickListParent = pickListDefinition.DynamicPickListParent == null ? (string)null : ((MetaPropertyKey) pickListDefinition.DynamicPickListParent).ToString(),
            ReadStyle = pickListDefinition.ReadStyle.ToString(),
            EditStyle = pickListDefinition.EditStyle.ToString(),
            AllowMultiSelect = pickListDefinition.AllowMultiSelect,
            AllowOther = pickListDefinition.AllowOther,
            IsBuildOnFocus = pickListDefinition.IsBuildOnFocus,
            SortOrder = pickListDefinition.SortOrder.ToString(),
            MultiSelectOtherWidth = pickListDefinition.MultiSelectOtherWidth,
            Items = pickListDefinition.GetPickListItemsExcludingOther().Select(x => new PickListItemData
            {
               Key = StripDelimiter(x.Key),
               Display = StripDelimiter(x.Display),
               DeprecationDate = x.DeprecationDate?.ToString(System.Globalization.CultureInfo.InvariantCulture),
               FilterData = x.FilterData == null ? (Contracts.Query.Filters.Primitives.FilterData)null : new Meldemex.Core.Serialization.ObjectSerializer().Deserialize<Contracts.Query.Filters.Primitives.FilterData>(x.FilterData)
            }).ToArray()
         };

         return new Meldemex.Core.Serialization.ObjectSerializer().Serialize(data);
      }

      public static PickListDefinition ToPickListDefinition(this string serialized)
      {
         // A null string yields the default empty definition: ShowValue for both styles, no
         // multi-select, no other, no build on focus, FirstClickGrowingFirst order and no items.
         if (serialized == null)
         {
            return GetEmptyPickListDefinition();
         }

         var data = new Meldemex.Core.Serialization.ObjectSerializer().Deserialize<PickListDefinitionData>(serialized);
         // A payload without items gives an empty item list instead of a null reference inside
         // Select.
         var items = data.Items ?? new PickListItemData[0];

         // Enum.Parse throws if a stored read style, edit style or sort order name is null or
         // matches no member, so a payload must carry all three names. Each item's filter object
         // is serialized back to text, and its key and display are stripped of the delimiter
         // again.
         return new PickListDefinition(typeof (string),
                                 (PickListItemDisplayStyle) Enum.Parse(typeof (PickListItemDisplayStyle), data.ReadStyle),
                                 (PickListItemDisplayStyle) Enum.Parse(typeof (PickListItemDisplayStyle), data.EditStyle),
                                 data.AllowMultiSelect,
                                 data.AllowOther,
                                 data.IsBuildOnFocus,
                                 (PickListSortOrder) Enum.Parse(typeof (PickListSortOrder), data.SortOrder),
                                 items.Select(x => new PickListItem(StripDelimiter(x.Key),
                                                                    StripDelimiter(x.Display),
                                                                    DateTime(x.DeprecationDate),
                                                                    null,
                                                                    x.FilterData == null ? null : new Meldemex.Core.Serialization.ObjectSerializer().Serialize(x.FilterData))),
            data.MultiSelectOtherWidth, data.IsMultiColumn, true, data.IsDynamicPickList, data.DynamicPickListParent);
      }

      /// <summary>
      /// Builds a definition directly from metadata, with no string round trip; a null definition
      /// gives the same empty default as a null string.
      /// </summary>
      public static PickListDefinition ToPickListDefinition(this MetaPropertiesItemPickListDefinition metaDefinition, MetaPropertiesItemPickListDefinitionItem[] overrideItems = null)
      {
         if (metaDefinition == null)
         {
            return GetEmptyPickListDefinition();
         }

         // A non-null overrideItems replaces the metadata items even when it is empty; only a null
         // override falls back to metaDefinition.Items, and then to no items.
         var items = overrideItems ?? metaDefinition.Items ?? new MetaPropertiesItemPickListDefinitionItem[0];

         // Unlike the string overload, multi-column is always passed as false and item filter data
         // is passed through unchanged. The dynamic flag is set only when IsDynamicPickList equals
         // true.
         return new PickListDefinition(typeof (string),
                                 (PickListItemDisplayStyle) Enum.Parse(typeof (PickListItemDisplayStyle), metaDefinition.ReadStyle),
                                 (PickListItemDisplayStyle) Enum.Parse(typeof (PickListItemDisplayStyle), metaDefinition.EditStyle),
                                 metaDefinition.AllowMultiSelect,
                                 metaDefinition.AllowOther,
                                 metaDefinition.IsBuildOnFocus,
                                 (PickListSortOrder) Enum.Parse(typeof (PickListSortOrder), metaDefinition.SortOrder),
                                 items.Select(x => new PickListItem(StripDelimiter(x.Key),
                                                                    StripDelimiter(x.Display),
                                                                    DateTime(x.DeprecationDate),
                                                                    null,
                                                                    x.FilterData)),
            metaDefinition.MultiSelectOtherWidth, false, true, (metaDefinition.IsDynamicPickList == true), metaDefinition.DynamicPickListParent);
      }

      public static MetaPropertiesItemPickListDefinition ToPickListDefinitionMetadata(this string serialized)
      {
         // Rebuilding through ToPickListDefinition reuses its null handling and enum parsing. A
         // null string therefore produces metadata for the default empty definition, and a payload
         // with bad enum names throws before anything is copied.
         var pickListDefinition = serialized.ToPickListDefinition();

         return new MetaPropertiesItemPickListDefinition
         {
            ReadStyle = pickListDefinition.ReadStyle.ToString(),
            EditStyle = pickListDefinition.EditStyle.ToString(),
            AllowMultiSelect = pickListDefinition.AllowMultiSelect,
            AllowOther = pickListDefinition.AllowOther,
            IsBuildOnFocus = pickListDefinition.IsBuildOnFocus,
            IsDynamicPickList = pickListDefinition.IsDynamicPickList,
            DynamicPickListParent = pickListDefinition.DynamicPickListParent == null ? (string)null : ((MetaPropertyKey) pickListDefinition.DynamicPickListParent).ToString(),
            SortOrder = pickListDefinition.SortOrder.ToString(),
            MultiSelectOtherWidth = pickListDefinition.MultiSelectOtherWidth,
            Items = pickListDefinition.GetPickListItemsExcludingOther().Select(x => new MetaPropertiesItemPickListDefinitionItem
            {
               Key = StripDelimiter(x.Key),
               Display = StripDelimiter(x.Display),
               DeprecationDate = x.DeprecationDate?.ToString(System.Globalization.CultureInfo.InvariantCulture),
               FilterData = x.FilterData
            }).ToArray()
         };
      }

      private static string StripDelimiter(string s)
      {
         // Removes every occurrence of the delimiter character, so keys and display texts never
         // contain it after any conversion here. A null input stays null through the ?. operator.
         return s?.Replace(PickListConstants.ListItemDelimiter.ToString(), "");
      }

      private static PickListDefinition GetEmptyPickListDefinition()
      {
         return new PickListDefinition(typeof (string),
                                       PickListItemDisplayStyle.ShowValue,
                                       PickListItemDisplayStyle.ShowValue,
                                       false,
                                       false,
                                       false,
                                       PickListSortOrder.FirstClickGrowingFirst,
                                       new PickListItem[0]
            );
      }

      /// <summary>
      /// This method has the same name as the System type, so its body must write System.DateTime
      /// to reach the real type. If IsNotEmpty rejects the string, the result is null. Otherwise
      /// the text is parsed with the invariant culture, which matches how dates are written, so
      /// stored dates read back the same under any machine culture. Unparsable text throws
      /// FormatException.
      /// </summary>
      private static DateTime? DateTime(string deprecationDate)
      {
         return deprecationDate.IsNotEmpty() ? (DateTime?) System.DateTime.Parse(deprecationDate, System.Globalization.CultureInfo.InvariantCulture) : null;
      }
   }
}
