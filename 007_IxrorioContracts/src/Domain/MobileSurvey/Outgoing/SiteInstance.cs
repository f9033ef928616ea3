/*
 * Defines the outgoing shapes that describe a site for the mobile survey: its property values,
 * inspection and maintenance history, sub-facilities, open maintenance records and free-form
 * attributes. Each history entry pairs a capture time with the property values recorded at that
 * time.
 */
using System;
using System.Collections.Generic;

namespace Ixrorio.Contracts.Domain.MobileSurvey.Outgoing
{
  public class SiteInstance
  {
    public Guid SiteId { get; set; }

    public string Code { get; set; }

    public PropertyValue[] PropertyValues { get; set; }

    public HistoryInstance[] InspectionHistory { get; set; }

    public HistoryInstance[] MaintenanceHistory { get; set; }

    public SubFacilityInstance[] SubFacilityInstances { get; set; }

    public MaintenanceInstance[] MaintenanceInstances { get; set; }

    /// <summary>
    /// Keys are strings and values are untyped objects, so the JSON written depends on each value's
    /// runtime type.
    /// </summary>
    public IDictionary<string, object> Attributes { get; set; }
  }

  public class SubFacilityInstance
  {
    public Guid Id { get; set; }

    public string Code { get; set; }

    public HistoryInstance[] InspectionHistory { get; set; }

    public PropertyValue[] PropertyValues { get; set; }

    public IDictionary<string, object> Attributes { get; set; }
  }

  public class MaintenanceInstance
  {
    public Guid MaintenanceId { get; set; }

    public string EventType { get; set; }

    /// <summary>
    /// A DateTime, unlike the DateTimeOffset used by history and images, so no offset travels with
    /// it.
    /// </summary>
    public DateTime CreatedDate { get; set; }

    public bool IsOpen => true;

    public PropertyValue[] PropertyValues { get; set; }
  }

  public class ImageInstance
  {
    public Guid InstanceId { get; set; }
    public string Extension { get; set; }
    public string Caption { get; set; }
    public DateTimeOffset? CapturedDateTime { get; set; }
    public bool IsPrimary { get; set; }
  }

  public class HistoryInstance
  {
    public DateTimeOffset CapturedDateTime { get; set; }
    public PropertyValue[] PropertyValues { get; set; }
  }
}
