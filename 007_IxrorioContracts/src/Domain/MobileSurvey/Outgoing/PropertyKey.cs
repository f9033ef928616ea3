/*
 * Converts between PropertyKey and the meta key types from Ixrorio.Core.Primitives, copying parent
 * and property names across. It also defines PropertyKey with its two text forms. The expression
 * form ${Parent.Property} is the key's own JSON and ToString value. The plain dotted form is what
 * PropertyValue and the prompt specs write.
 */
using Ixrorio.Core.Primitives;
using Newtonsoft.Json;

namespace Ixrorio.Contracts.Domain.MobileSurvey.Outgoing
{
  public static class MetaPropertyKeyExtensions
  {
    public static PropertyKey ToPropertyKey(this MetaPropertyKey mpk)
    {
      return new PropertyKey
      {
        Parent = mpk.ParentKey.ParentName,
        Property = mpk.PropertyName
      };
    }

    public static PropertyKey ToPropertyKey(this MetaPropertyKeyToken token)
    {
      return new PropertyKey
      {
        Parent = token.ParentName,
        Property = token.PropertyName
      };
    }

    /// <summary>
    /// Inverse of the token overload: converting a token to PropertyKey and back keeps both names
    /// unchanged.
    /// </summary>
    public static MetaPropertyKeyToken ToMetaPropertyKeyToken(this PropertyKey key)
    {
      return new MetaPropertyKeyToken
      {
        ParentName = key.Parent,
        PropertyName = key.Property
      };
    }
  }

  public class PropertyKey
  {
    /// <summary>
    /// The only member written to JSON, under the key Property. Parent Site and Property Depth give
    /// ${Site.Depth}.
    /// </summary>
    [JsonProperty("Property")]
    public string ExpressionSyntaxString =>
      "${" + Parent + "." + Property + "}";

    /// <summary>
    /// The same parts without the ${ } wrapper, so the example above gives Site.Depth.
    /// </summary>
    [JsonIgnore]
    public string PropertySyntaxString =>
      Parent + "." + Property;

    public override string ToString()
    {
      return ExpressionSyntaxString;
    }

    [JsonIgnore]
    public string Parent { get; set; }

    [JsonIgnore]
    public string Property { get; set; }
  }

  public class PropertyValue
  {
    [JsonProperty("PropertyKey")]
    public string Prop =>
      Key.PropertySyntaxString;

    [JsonIgnore]
    public PropertyKey Key { get; set; }

    public object Value { get; set; }
  }

  public class SurveyInfo
  {
    public ExportSurvey ExportSurvey { get; set; }
    public Meldemex.Core.Commands.CommandResult CommandResult { get; set; }
  }
}
