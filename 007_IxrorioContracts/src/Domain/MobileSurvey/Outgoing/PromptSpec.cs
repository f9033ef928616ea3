/*
 * Describes the prompts a mobile survey shows. A PromptSpec names the property it fills, its data
 * and field types, formatting, pick list and warning criteria. Property references are held as
 * PropertyKey objects hidden from JSON, and are written out through read-only string properties in
 * the dotted Parent.Property form. Enum values are written by name through StringEnumConverter.
 * Pick list specs carry their items, and the payload types carry the items chosen.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;

namespace Ixrorio.Contracts.Domain.MobileSurvey.Outgoing
{
  /// <summary>
  /// Each fmt...SpecRef JSON key carries the dotted form of the matching PropertyKey, or null when
  /// that key is unset. For Parent Site and Property Avg the written value is Site.Avg.
  /// </summary>
  public class FmtSpec
  {
    [JsonProperty("fmtAvgSpecRef")]
    public string FmtAvgSpec =>
      FmtAvgSpecRef?.PropertySyntaxString;

    [JsonProperty("fmtMaxSpecRef")]
    public string FmtMaxSpec =>
      FmtMaxSpecRef?.PropertySyntaxString;

    [JsonProperty("fmtMinSpecRef")]
    public string FmtMinSpec =>
      FmtMinSpecRef?.PropertySyntaxString;

    [JsonProperty("fmtTimeSpecRef")]
    public string FmtTimeSpec =>
      FmtTimeSpecRef?.PropertySyntaxString;

    [JsonIgnore]
    public PropertyKey FmtAvgSpecRef { get; set; }

    [JsonIgnore]
    public PropertyKey FmtMaxSpecRef { get; set; }

    [JsonIgnore]
    public PropertyKey FmtMinSpecRef { get; set; }

    [JsonIgnore]
    public PropertyKey FmtTimeSpecRef { get; set; }
  }

  public class PromptSpec
  {
    /// <summary>
    /// Written under the JSON key PropertyKey in Parent.Property form. There is no null check, so
    /// serializing while PropertyKey is unset throws NullReferenceException.
    /// </summary>
    [JsonProperty("PropertyKey")]
    public string Prop =>
      PropertyKey.PropertySyntaxString;

    [JsonIgnore]
    public PropertyKey PropertyKey { get; set; }

    public string Caption { get; set; }

    /// <summary>
    /// StringEnumConverter writes the member name instead of its number, and FieldType below is
    /// written the same way.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public PromptSpecDataType DataType { get; set; }

    [JsonConverter(typeof(StringEnumConverter))]
    public PromptSpecFieldType FieldType { get; set; }

    public string MetaDataType { get; set; }

    public Int32 Decimals { get; set; }

    public Int32 Size { get; set; }

    public String ValueExpression { get; set; }

    public Boolean IsInformational { get; set; }

    public String UnitOfMeasureExpression { get; set; }

    public PickListSpec PickListSpec { get; set; }

    public DvmSpec DvmSpec { get; set; }

    public WarningSpec[] Criteria { get; set; }
  }

  /// <summary>
  /// The only constructor takes all four values, so every instance is built with each field
  /// supplied; the setters still allow later changes.
  /// </summary>
  public class WarningSpec
  {
    public WarningSpec(string key, string expression, string expressionForNew, string messageExpression)
    {
      Key = key;
      Expression = expression;
      ExpressionForNew = expressionForNew;
      MessageExpression = messageExpression;
    }

    public string Key { get; set; }
    public string Expression { get; set; }
    public string ExpressionForNew { get; set; }
    public string MessageExpression { get; set; }
  }

  public class PickListSpec
  {
    [JsonProperty("pickListAllowMultiSelect")]
    public bool PickListAllowMultiSelect { get; set; }

    [JsonProperty("pickListItems")]
    public PickListItem[] PickListItems { get; set; }
  }

  public class PickListItem
  {
    [JsonProperty("key")]
    public string Key { get; set; }

    [JsonProperty("filterExpression")]
    public string FilterExpression { get; set; }

    /// <summary>
    /// Nullable, so an item may have no type; it is named NullableItemType in code but written as
    /// itemType.
    /// </summary>
    [JsonProperty("itemType")]
    public PickListItemType? NullableItemType { get; set; }

    [JsonProperty("displayWhenSelected")]
    public string DisplayWhenSelected { get; set; }

    [JsonProperty("displayWhenSelecting")]
    public string DisplayWhenSelecting { get; set; }
  }

  public class PickListPromptPayload
  {
    [JsonProperty("selectedItems")]
    public PickListPromptPayloadItem[] SelectedItems { get; set; }
  }

  public class PickListPromptPayloadItem
  {
    /// <summary>
    /// Only the key is required; value and isManualEntry stay null when not passed.
    /// </summary>
    public PickListPromptPayloadItem(string key, string value = null, bool? isManualEntry = null)
    {
      Key = key;
      Value = value;
      IsManualEntry = isManualEntry;
    }
    [JsonProperty("key")]
    public string Key { get; set; }

    [JsonProperty("value")]
    public string Value { get; set; }

    [JsonProperty("isManualEntry")]
    public bool? IsManualEntry { get; set; }
  }
}
