/*
 * Holds one key and value pair, both as strings.
 */
using Ixrorio.Core.Primitives;
using Newtonsoft.Json;

namespace Ixrorio.Contracts.Domain.MobileSurvey.Outgoing
{
  public class Attribute
  {
    public string Key { get; set; }
    public string Value { get; set; }
  }
}
