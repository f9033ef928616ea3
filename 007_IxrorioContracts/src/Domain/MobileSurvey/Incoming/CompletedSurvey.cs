/*
 * Carries a completed mobile survey as it arrives in JSON. A CompletedSurvey holds the surveyed
 * facilities, the survey settings and the image file list, and each Facility holds its information
 * readings, inspections, sub-facilities and work events, each pointing at a ReadingData. Computed
 * properties marked JsonIgnore split facilities into new and existing by whether a pipeline id is
 * present, and split work events by whether a maintenance id is present. The Has... flags are
 * questions asked over those splits. Constructors fill the arrays with empty ones so the computed
 * properties can run on an object that was never given data.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace Ixrorio.Contracts.Domain.MobileSurvey.Incoming
{
  /// <summary>
  /// Root of an incoming survey. None of the derived members are stored, so each read of
  /// ExistingFacilities, NewFacilities or a Has... flag filters Facilities again and builds a new
  /// array.
  /// </summary>
  [DataContract]
  [KnownType(typeof(Facility))]
  [KnownType(typeof(DvmSurveySettings))]
  public class CompletedSurvey
  {
    [JsonProperty("SurveyName")]
    public string SurveyName { get; set; }

    [JsonProperty("OriginalSurveyName")]
    public string OriginalSurveyName { get; set; }

    [JsonProperty("UserAssignmentId")]
    public Guid UserAssignmentId { get; set; }

    /// <summary>
    /// Bound to the JSON key SurveyedSites rather than Facilities; every split property below reads
    /// from it.
    /// </summary>
    [JsonProperty("SurveyedSites")]
    public Facility[] Facilities { get; set; }

    /// <summary>
    /// Facilities that carry a FacilityPipelineId. Because both this and NewFacilities test IsNew,
    /// every facility lands in exactly one of the two arrays.
    /// </summary>
    [JsonIgnore]
    public Facility[] ExistingFacilities => Facilities.Where(d => !d.IsNew).ToArray();

    [JsonIgnore]
    public Facility[] NewFacilities => Facilities.Where(d => d.IsNew).ToArray();

    [JsonProperty("SurveySettings")]
    public DvmSurveySettings SurveySettings { get; set; }

    [JsonProperty("ImageFileList")]
    public string[] ImageFileList { get; set; }

    /// <summary>
    /// Counts information readings and inspection readings of new facilities; either makes this
    /// true.
    /// </summary>
    [JsonIgnore]
    public bool HasNewFacilityInformation => NewFacilities.Any(facility => facility.InformationReadings.Length > 0 || facility.Inspections.Length > 0);

    /// <summary>
    /// True when any existing facility has at least one inspection; information readings are not
    /// counted here.
    /// </summary>
    [JsonIgnore]
    public bool HasExistingFacilityInspections => ExistingFacilities.Any(facility => facility.Inspections.Length > 0);

    /// <summary>
    /// True only when some existing facility has a sub-facility with at least one
    /// SubInspectionReadings entry. Sub-facilities with only information readings, or with no
    /// readings, do not count.
    /// </summary>
    [JsonIgnore]
    public bool HasExistingFacilityExistingSubFacilities => ExistingFacilities.Any(facility => facility.SubFacilities.SelectMany(sf => sf.SubInspectionReadings).Any()); 

    /// <summary>
    /// Tests NewWorkEvents, the work events without a FacilityMaintenanceId. The next flag tests
    /// the events that do carry one.
    /// </summary>
    [JsonIgnore]
    public bool HasExistingFacilityMaintenance => ExistingFacilities.Any(f => f.NewWorkEvents.Any());

    [JsonIgnore]
    public bool HasExistingFacilityOpenMaintenance => ExistingFacilities.Any(f => f.OpenWorkEvents.Any());

    [JsonIgnore]
    public bool HasNewFacilityMaintenance => NewFacilities.Any(f => f.NewWorkEvents.Any());

    /// <summary>
    /// Applies the same sub-inspection test to new facilities. Unlike the other flags it uses
    /// Facilities?. and so returns false instead of throwing when Facilities is null.
    /// </summary>
    [JsonIgnore]
    public bool HasNewFacilitySubFacilities => Facilities?.Any(facility => facility.IsNew && facility.SubFacilities.SelectMany(sf => sf.SubInspectionReadings).Any()) == true;

    /// <summary>
    /// The empty arrays and fresh settings object keep the computed properties from meeting null on
    /// a new instance. If Facilities is later set to null, for example from a JSON null, every flag
    /// except HasNewFacilitySubFacilities throws inside Where.
    /// </summary>
    public CompletedSurvey()
    {
      Facilities = new Facility[0];
      SurveySettings = new DvmSurveySettings();
      ImageFileList = new string[0];
    }

    /// <summary>
    /// Not read from or written to JSON, and left null by the constructor; it holds a value only
    /// once code assigns one.
    /// </summary>
    [JsonIgnore]
    public Guid? SurveySettingsId { get; set; }
  }

  /// <summary>
  /// One surveyed site. IsNew, NewWorkEvents and OpenWorkEvents are recomputed from the stored
  /// fields on every read.
  /// </summary>
  [DataContract]
  [KnownType(typeof(SubFacility))]
  [KnownType(typeof(ReadingData))]
  [KnownType(typeof(Inspection))]
  [KnownType(typeof(WorkEvent))]
  public class Facility
  {
    [JsonProperty("FacilityPipelineId")]
    public Guid? FacilityPipelineId { get; set; }

    [JsonProperty("FacilityType")]
    public string FacilityType { get; set; }

    [JsonProperty("FacilitySurveyedDateTime")]
    public DateTimeOffset? FacilitySurveyedDateTime { get; set; }

    [JsonProperty("InformationReadings")]
    public Information[] InformationReadings { get; set; }

    /// <summary>
    /// Serialized under InspectionReadings even though the property is named Inspections.
    /// </summary>
    [JsonProperty("InspectionReadings")]
    public Inspection[] Inspections { get; set; }

    [JsonProperty("SubFacilities")]
    public SubFacility[] SubFacilities { get; set; }

    [JsonProperty("WorkEvents")]
    public WorkEvent[] WorkEvents { get; set; }

    /// <summary>
    /// Work events with a null FacilityMaintenanceId. OpenWorkEvents takes the rest, so together
    /// the two arrays hold every entry of WorkEvents.
    /// </summary>
    [JsonIgnore]
    public WorkEvent[] NewWorkEvents => WorkEvents.Where(d => d.FacilityMaintenanceId == null).ToArray();

    [JsonIgnore]
    public WorkEvent[] OpenWorkEvents => WorkEvents.Where(d => d.FacilityMaintenanceId != null).ToArray();

    /// <summary>
    /// A facility is new when no FacilityPipelineId came in. For example, an entry with
    /// FacilityPipelineId null goes to CompletedSurvey.NewFacilities.
    /// </summary>
    [JsonIgnore]
    public bool IsNew => FacilityPipelineId == null;


    /// <summary>
    /// Each array defaults to empty so that the LINQ in CompletedSurvey and in the work event split
    /// has something to enumerate when the payload omits a list.
    /// </summary>
    public Facility()
    {
      SubFacilities = new SubFacility[0];
      InformationReadings = new Information[0];
      Inspections = new Inspection[0];
      WorkEvents = new WorkEvent[0];
    }
  }

  [DataContract]
  [KnownType(typeof(ReadingData))]
  public class Information
  {
    [JsonProperty("ModifiedDateTime")]
    public DateTimeOffset ModifiedDateTime { get; set; }

    /// <summary>
    /// Information and Inspection read their reading from the key ReadingData, whereas
    /// SubInformation, SubInspection and WorkEvent use the key Reading.
    /// </summary>
    [JsonProperty("ReadingData")]
    public ReadingData Reading { get; set; }
  }

  [DataContract]
  [KnownType(typeof(ReadingData))]
  public class Inspection
  {
    /// <summary>
    /// Filled from the JSON key ModifiedDateTime, the same key Information uses for its timestamp.
    /// </summary>
    [JsonProperty("ModifiedDateTime")]
    public DateTimeOffset InspectionDateTime { get; set; }

    [JsonProperty("ReadingData")]
    public ReadingData Reading { get; set; }
  }

  [DataContract]
  [KnownType(typeof(SubInspection))]
  [KnownType(typeof(ReadingData))]
  public class SubFacility
  {
    [JsonProperty("SubFacilityId")]
    public Guid? SubFacilityId { get; set; }

    [JsonProperty("SubFacilityType")]
    public string SubFacilityType { get; set; }

    [JsonProperty("SubInformationReadings")]
    public SubInformation[] SubInformationReadings { get; set; }

    [JsonProperty("subInspectionReadings")]
    public SubInspection[] SubInspectionReadings { get; set; }

    /// <summary>
    /// Both reading arrays start empty so the SelectMany in CompletedSurvey's sub-facility flags
    /// never enumerates null for a fresh instance.
    /// </summary>
    public SubFacility()
    {
      SubInspectionReadings = new SubInspection[0];
      SubInformationReadings = new SubInformation[0];
    }
  }

  [DataContract]
  [KnownType(typeof(ReadingData))]
  public class SubInformation
  {
    [JsonProperty("ModifiedDateTime")]
    public DateTimeOffset ModifiedDateTime { get; set; }

    [JsonProperty("Reading")]
    public ReadingData Reading { get; set; }
  }

  [DataContract]
  [KnownType(typeof(ReadingData))]
  public class SubInspection
  {
    [JsonProperty("ModifiedDateTime")]
    public DateTimeOffset ModifiedDateTime { get; set; }

    [JsonProperty("Reading")]
    public ReadingData Reading { get; set; }
  }

  [DataContract]
  [KnownType(typeof(ReadingData))]
  public class WorkEvent
  {
    /// <summary>
    /// Whether this id is set decides the Facility list the event falls into: OpenWorkEvents when
    /// set, NewWorkEvents when null.
    /// </summary>
    [JsonProperty("FacilityMaintenanceId")]
    public Guid? FacilityMaintenanceId { get; set; }

    [JsonProperty("WorkEventDateTime")]
    public DateTimeOffset? WorkEventDateTime { get; set; }

    [JsonProperty("WorkEventType")]
    public string WorkEventType { get; set; }

    [JsonProperty("Reading")]
    public ReadingData Reading { get; set; }
  }

  /// <summary>
  /// Every value-type field except DeviceId is nullable, so a setting missing from the payload
  /// stays null instead of taking a default.
  /// </summary>
  [DataContract]
  public class DvmSurveySettings
  {
    [JsonProperty("DeviceId")]
    public Guid DeviceId { get; set; }

    [JsonProperty("OnTime")]
    public decimal? OnTime { get; set; }

    [JsonProperty("OffTime")]
    public decimal? OffTime { get; set; }

    [JsonProperty("SurveyStartDateTime")]
    public DateTimeOffset? SurveyStartDateTime { get; set; }

    [JsonProperty("ApplicationVersion")]
    public string ApplicationVersion { get; set; }

    [JsonProperty("OnOffMethod")]
    public string OnOffMethod { get; set; }

    [JsonProperty("SurveyType")]
    public string SurveyType { get; set; }

    [JsonProperty("Metric")]
    public bool? Metric { get; set; }

    [JsonProperty("GpsOnDelay")]
    public int? GpsOnDelay { get; set; }

    [JsonProperty("GpsOffDelay")]
    public int? GpsOffDelay { get; set; }

    [JsonProperty("GpsStartCycleOn")]
    public bool? GpsStartCycleOn { get; set; }

    [JsonProperty("Technician")]
    public string Technician { get; set; }

    [JsonProperty("GpsInterval")]
    public decimal? GpsInterval { get; set; }

    [JsonProperty("OnOffSynced")]
    public bool? OnOffSynced { get; set; }

    [JsonProperty("HiLoOnDelay")]
    public decimal? HiLoOnDelay { get; set; }

    [JsonProperty("HiLoOffDelay")]
    public decimal? HiLoOffDelay { get; set; }

    [JsonProperty("UsesGps")]
    public bool? UsesGps { get; set; }

    [JsonProperty("UsesTimestamp")]
    public bool? UsesTimestamp { get; set; }

    [JsonProperty("DeviceSerialNumber")]
    public string DeviceSerialNumber { get; set; }

    [JsonProperty("DvmSerialNumber")]
    public string DvmSerialNumber { get; set; }

    /// <summary>
    /// Calibration dates are kept as strings, so no date parsing happens when the payload is read.
    /// </summary>
    [JsonProperty("DvmCalibrationDateTime")]
    public string DvmCalibrationDateTime { get; set; }

    [JsonProperty("RefCellCalibrationDateTime")]
    public string RefCellCalibrationDateTime { get; set; }
  }

  [DataContract]
  public class ReadingData
  {
    /// <summary>
    /// Caches for Parent and Property, filled on first read and never cleared. Assigning Prop after
    /// either has been read leaves the cached parts unchanged.
    /// </summary>
    private string _parent;

    private string _property;

    [JsonProperty("Property")]
    public string Prop { get; set; }

    /// <summary>
    /// Returns the text before the first dot of Prop, so Site.Depth gives Site. A null Prop throws
    /// NullReferenceException here.
    /// </summary>
    [JsonIgnore]
    public string Parent => _parent ?? (_parent = Prop.Split('.')[0]);

    /// <summary>
    /// Returns the second dot-separated segment: Site.Depth gives Depth, and A.B.C gives B. Prop
    /// must contain at least one dot, or indexing [1] throws IndexOutOfRangeException.
    /// </summary>
    [JsonIgnore]
    public string Property => _property ?? (_property = Prop.Split('.')[1]);

    /// <summary>
    /// Typed as object, so Newtonsoft.Json stores a primitive as parsed and an object or array as a
    /// JToken.
    /// </summary>
    [JsonProperty("CurrentValue")]
    public object CurrentValue { get; set; }
  }

  /// <summary>
  /// Carries no JsonProperty attributes, so its JSON names are the property names as written.
  /// </summary>
  [DataContract]
  public class ImportImageInstance
  {
    public string Parent { get; set; }
    public Guid InstanceId { get; set; }
    public string Extension { get; set; }
    public string Caption { get; set; }
    public DateTimeOffset? CapturedDateTime { get; set; }
    public bool IsPrimary { get; set; }
  }

  /// <summary>
  /// Uses lower-case JSON keys such as caption, captured and uri, unlike the other incoming types
  /// in this namespace.
  /// </summary>
  [DataContract]
  public class ImagePromptValue
  {
    [JsonProperty("caption")]
    public string Caption { get; set; }

    [JsonProperty("captured")]
    public DateTimeOffset CapturedDateTime { get; set; }

    [JsonProperty("locationAsPoint")]
    public string LocationAsPoint { get; set; }

    [JsonProperty("isPrimary")]
    public bool IsPrimary { get; set; }

    [JsonProperty("uri")]
    public Uri ImageUri { get; set; }

    [JsonProperty("filePath")]
    public string FilePath { get; set; }
  }

  /// <summary>
  /// Timestamp stays a string while the coordinates are nullable decimals, so a reading without a
  /// position keeps them null.
  /// </summary>
  public class MeasurementData
  {
    public decimal Measurement { get; set; }
    public string Timestamp { get; set; }
    public decimal? Latitude { get; set; }
    public decimal? Longitude { get; set; }
    public decimal? Elevation { get; set; }
    public string OnOffMethod { get; set; }
    public decimal? ShuntActualVolts { get; set; }
    public string ShuntVaRating { get; set; }
    public string ShuntResistanceRating { get; set; }
    public bool ConvertedToAmps { get; set; }
  }

  /// <summary>
  /// Starts with an empty array so that a payload lacking completedSurveys still gives an empty
  /// list rather than null.
  /// </summary>
  public class CompletedSurveySummaryList
  {
    [JsonProperty("completedSurveys")]
    public CompletedSurveySummary[] CompletedSurveys { get; set; }
    public CompletedSurveySummaryList()
    {
      CompletedSurveys = new CompletedSurveySummary[0];
    }
  }
}
