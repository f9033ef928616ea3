/*
 * Names a maintenance event type and its site type prompts, serialized as SiteTypePromptSpecs.
 */
using Newtonsoft.Json;

namespace Ixrorio.Contracts.Domain.MobileSurvey.Outgoing
{
  public class MaintenanceEventSpec
  {
    public string EventType { get; set; }

    [JsonProperty("SiteTypePromptSpecs")]
    public SiteTypePrompt[] InspectionSiteTypePrompts { get; set; }
  }
}
