/*
 * Defines the read surface of one meta property model, identified by its MetaPropertyKey, and a
 * table of string constants whose text names its attributes. Most attributes are plain strings,
 * flags or nullable settings. The expression-backed attributes come as a group: the source text, a
 * Has flag, an Invoke method that takes a scope, a compiled Func<IExpressionScope, object>, and a
 * recursive list of the MetaPropertyKeys the expression depends on. Groups whose Invoke takes an
 * IGridRowExpressionScope also accept a delegate through a Set method. The input expression is the
 * only one built on an Action delegate.
 */
using System;
using System.Collections.Generic;
using Meldemex.Core.Container;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.MetaProperties.Installed;

namespace Ixrorio.Metadata {
   /// <summary>
   /// Through this interface the only mutators are the Set methods; every other member is a
   /// get-only property, a Get... lookup or an Invoke... evaluation, so code holding only an
   /// IPropertyModel can change nothing but the compiled delegates.
   /// </summary>
   public interface IPropertyModel {
      MetaPropertyKey MetaPropertyKey { get; }
      bool IsValid { get; }

      IEnumerable<MetaPropertyKey> GetAssociatedFields();
      IEnumerable<MetaPropertyKey> GetDependenciesRecursive();
      IEnumerable<MetaPropertyKey> GetFieldLevelDependenciesRecursive();
      /// <summary>
      /// The attribute name is a plain string, so nothing at compile time checks it against the
      /// WellKnownMetaPropertyAttribute constants below; passing one of those constants rather than
      /// a literal keeps the spelling in step with the rest of the code.
      /// </summary>
      MetaPropertyKey GetRelatedProperty(string attributeWithPropertyName);

      #region Hand-coded Expressions

      /// <summary>
      /// Unlike every other expression here, the input expression has no source-text property, no
      /// Invoke method and no dependency list.
      /// </summary>
      bool HasInputExpression { get; }
      /// <summary>
      /// The delegate takes an object, a scope and a trailing Action, and returns nothing, so any
      /// result it produces can only come out through side effects on its arguments or through that
      /// callback.
      /// </summary>
      Action<object, IExpressionScope, Action> CompiledExpressionForInputExpression { get; }

      void SetCompiledExpressionForInputExpression(Action<object, IExpressionScope, Action> expr);

      #endregion

      string ActivateField { get; }
      bool AffectsSurveyedStatus { get; }
      /// <summary>
      /// AfterChanged and BeforeChanged are exposed only as text, with no Has flag, Invoke method
      /// or compiled delegate, so any evaluation of them happens outside this interface.
      /// </summary>
      string AfterChanged { get; }
      string AlertSpecification { get; }
      /// <summary>
      /// This is the first full expression group. Invoke takes an
      /// IPropertyTemplateContextExpressionScope and returns bool, while the compiled delegate
      /// takes an IExpressionScope and returns object, so a caller that reads the delegate directly
      /// gets an untyped result it must convert itself.
      /// </summary>
      string AlwaysInDataEntry { get; }
      bool HasAlwaysInDataEntry { get; }
      bool InvokeAlwaysInDataEntry(IPropertyTemplateContextExpressionScope scope);
      Func<IExpressionScope, object> CompiledExpressionForAlwaysInDataEntry { get; }
      IEnumerable<MetaPropertyKey> GetAlwaysInDataEntryDependenciesRecursive();
      /// <summary>
      /// Same shape as AlwaysInDataEntry: template-context scope, bool result, no Set method.
      /// </summary>
      string AlwaysInDataRetrieval { get; }
      bool HasAlwaysInDataRetrieval { get; }
      bool InvokeAlwaysInDataRetrieval(IPropertyTemplateContextExpressionScope scope);
      Func<IExpressionScope, object> CompiledExpressionForAlwaysInDataRetrieval { get; }
      IEnumerable<MetaPropertyKey> GetAlwaysInDataRetrievalDependenciesRecursive();
      string AsFoundAdjustedColumn { get; }
      string AsLeftAdjustedColumn { get; }
      bool AutomaticallyAddAsFilter { get; }
      /// <summary>
      /// The four AvailableIn...Themes groups share one shape: each Invoke takes an
      /// IPropertyTemplateContextExpressionScope, returns bool and has no Set counterpart, so they
      /// can be handled by one code path that only swaps the member names.
      /// </summary>
      string AvailableInDataEntryUiThemes { get; }
      bool HasAvailableInDataEntryUiThemes { get; }
      bool InvokeAvailableInDataEntryUiThemes(IPropertyTemplateContextExpressionScope scope);
      Func<IExpressionScope, object> CompiledExpressionForAvailableInDataEntryUiThemes { get; }
      IEnumerable<MetaPropertyKey> GetAvailableInDataEntryUiThemesDependenciesRecursive();
      string AvailableInFieldComputerThemes { get; }
      bool HasAvailableInFieldComputerThemes { get; }
      bool InvokeAvailableInFieldComputerThemes(IPropertyTemplateContextExpressionScope scope);
      Func<IExpressionScope, object> CompiledExpressionForAvailableInFieldComputerThemes { get; }
      IEnumerable<MetaPropertyKey> GetAvailableInFieldComputerThemesDependenciesRecursive();
      string AvailableInGraphThemes { get; }
      bool HasAvailableInGraphThemes { get; }
      bool InvokeAvailableInGraphThemes(IPropertyTemplateContextExpressionScope scope);
      Func<IExpressionScope, object> CompiledExpressionForAvailableInGraphThemes { get; }
      IEnumerable<MetaPropertyKey> GetAvailableInGraphThemesDependenciesRecursive();
      string AvailableInReportThemes { get; }
      bool HasAvailableInReportThemes { get; }
      bool InvokeAvailableInReportThemes(IPropertyTemplateContextExpressionScope scope);
      Func<IExpressionScope, object> CompiledExpressionForAvailableInReportThemes { get; }
      IEnumerable<MetaPropertyKey> GetAvailableInReportThemesDependenciesRecursive();
      string BeforeChanged { get; }
      /// <summary>
      /// Unlike the template-context groups above, this Invoke takes a plain IExpressionScope, so
      /// it can be evaluated with any scope of that type rather than only a template-context one.
      /// </summary>
      string BridgeMappingRequired { get; }
      bool HasBridgeMappingRequired { get; }
      bool InvokeBridgeMappingRequired(IExpressionScope scope);
      Func<IExpressionScope, object> CompiledExpressionForBridgeMappingRequired { get; }
      IEnumerable<MetaPropertyKey> GetBridgeMappingRequiredDependenciesRecursive();
      string BullhornInspectionType { get; }
      /// <summary>
      /// Invoke returns string here, as it does for UnitOfMeasure further down; the compiled
      /// delegate still returns object.
      /// </summary>
      string CaptionExpression { get; }
      bool HasCaptionExpression { get; }
      string InvokeCaptionExpression(IExpressionScope scope);
      Func<IExpressionScope, object> CompiledExpressionForCaptionExpression { get; }
      IEnumerable<MetaPropertyKey> GetCaptionExpressionDependenciesRecursive();
      /// <summary>
      /// This is the first grid-row group. Invoke takes an IGridRowExpressionScope and returns
      /// object, and the Set method takes the same Func&lt;IExpressionScope, object&gt; type that
      /// the CompiledExpressionFor property exposes. Every grid-row group below follows this
      /// pattern.
      /// </summary>
      string ChangeConfirmationExpression { get; }
      bool HasChangeConfirmationExpression { get; }
      object InvokeChangeConfirmationExpression(IGridRowExpressionScope scope);
      void SetChangeConfirmationExpression(Func<IExpressionScope, object> expr);
      Func<IExpressionScope, object> CompiledExpressionForChangeConfirmationExpression { get; }
      IEnumerable<MetaPropertyKey> GetChangeConfirmationExpressionDependenciesRecursive();
      /// <summary>
      /// Mirrors the ChangeConfirmationExpression group member for member, so a change to one of
      /// the two usually has to be repeated for the other.
      /// </summary>
      string ChangeConfirmationWarningExpression { get; }
      bool HasChangeConfirmationWarningExpression { get; }
      object InvokeChangeConfirmationWarningExpression(IGridRowExpressionScope scope);
      void SetChangeConfirmationWarningExpression(Func<IExpressionScope, object> expr);
      Func<IExpressionScope, object> CompiledExpressionForChangeConfirmationWarningExpression { get; }
      IEnumerable<MetaPropertyKey> GetChangeConfirmationWarningExpressionDependenciesRecursive();
      string ColumnDefinition { get; }
      /// <summary>
      /// Evaluated with a plain IExpressionScope and returns bool; there is no Set method.
      /// </summary>
      string DateTimeHasTimeExpression { get; }
      bool HasDateTimeHasTimeExpression { get; }
      bool InvokeDateTimeHasTimeExpression(IExpressionScope scope);
      Func<IExpressionScope, object> CompiledExpressionForDateTimeHasTimeExpression { get; }
      IEnumerable<MetaPropertyKey> GetDateTimeHasTimeExpressionDependenciesRecursive();
      /// <summary>
      /// Decimals, DisplayDecimalsInSummaryReport, Size and the two RangeCheckingBase values are
      /// nullable decimals. Reading Value when one has none throws InvalidOperationException, so
      /// callers must check HasValue or use a fallback first.
      /// </summary>
      decimal? Decimals { get; }
      bool DefaultNegative { get; }
      string DefaultReportFieldWidthTemplate { get; }
      /// <summary>
      /// Returns object from a plain IExpressionScope and has no Set method, unlike the grid-row
      /// groups.
      /// </summary>
      string DefaultValueExpression { get; }
      bool HasDefaultValueExpression { get; }
      object InvokeDefaultValueExpression(IExpressionScope scope);
      Func<IExpressionScope, object> CompiledExpressionForDefaultValueExpression { get; }
      IEnumerable<MetaPropertyKey> GetDefaultValueExpressionDependenciesRecursive();
      bool DefinesEndOfRange { get; }
      /// <summary>
      /// DenyChanges, DerivedField and DetailInspectionOnOffPair are exposed only as raw text; the
      /// interface gives no parsed form of them.
      /// </summary>
      string DenyChanges { get; }
      string DerivedField { get; }
      string DetailInspectionOnOffPair { get; }
      decimal? DisplayDecimalsInSummaryReport { get; }
      string DisplayValueExpression { get; }
      bool HasDisplayValueExpression { get; }
      /// <summary>
      /// A grid-row group returning object, with a Set method.
      /// </summary>
      object InvokeDisplayValueExpression(IGridRowExpressionScope scope);
      void SetDisplayValueExpression(Func<IExpressionScope, object> expr);
      Func<IExpressionScope, object> CompiledExpressionForDisplayValueExpression { get; }
      IEnumerable<MetaPropertyKey> GetDisplayValueExpressionDependenciesRecursive();
      bool EnableChangeLog { get; }
      string EnabledCondition { get; }
      bool HasEnabledCondition { get; }
      /// <summary>
      /// Invoke returns bool even though the delegate passed to SetEnabledCondition returns object,
      /// so the object result has to be turned into a bool on the way out.
      /// </summary>
      bool InvokeEnabledCondition(IGridRowExpressionScope scope);
      void SetEnabledCondition(Func<IExpressionScope, object> expr);
      Func<IExpressionScope, object> CompiledExpressionForEnabledCondition { get; }
      IEnumerable<MetaPropertyKey> GetEnabledConditionDependenciesRecursive();
      string EntryRequiredExpression { get; }
      bool HasEntryRequiredExpression { get; }
      /// <summary>
      /// Uses a template-context scope and returns bool, and has no Set method.
      /// </summary>
      bool InvokeEntryRequiredExpression(IPropertyTemplateContextExpressionScope scope);
      Func<IExpressionScope, object> CompiledExpressionForEntryRequiredExpression { get; }
      IEnumerable<MetaPropertyKey> GetEntryRequiredExpressionDependenciesRecursive();
      /// <summary>
      /// ExcludeFromBridge, ExcludeFromDataEntry and ExcludeFromReport are strings, while
      /// ExcludeFromFilters is a bool, so the four cannot be read the same way.
      /// </summary>
      string ExcludeFromBridge { get; }
      string ExcludeFromDataEntry { get; }
      bool ExcludeFromFilters { get; }
      string ExcludeFromReport { get; }
      /// <summary>
      /// This is the first of several nullable enum attributes. Each one may have no value, and a
      /// comparison of a null value with any enum member is false, so switch statements and
      /// equality checks on them need an explicit null case.
      /// </summary>
      FieldComputerACDC? FieldComputerACDC { get; }
      string FieldComputerDataType { get; }
      string FieldComputerDisplayLines { get; }
      FieldComputerDVMSetting? FieldComputerDVMSetting { get; }
      FieldComputerMinimumVoltmeterRangeType? FieldComputerMinimumVoltmeterRange { get; }
      string FieldComputerOnOffLabel { get; }
      string FieldComputerPostProcessing { get; }
      string FieldComputerShortCaption { get; }
      string FieldComputerSubTableSortField { get; }
      string FieldComputerSurveyGroupCaptionSuffixField { get; }
      FieldComputerSurveyGroupMergeMethodType? FieldComputerSurveyGroupMergeMethod { get; }
      FieldEditorType? FieldEditorType { get; }
      FieldOriginType? FieldOriginType { get; }
      FieldType? FieldType { get; }
      FilterOperatorType? FilterOperator { get; }
      bool ForceUpperCase { get; }
      string ForeignTargetOverride { get; }
      string GraphDistanceEventFields { get; }
      string GraphDistanceEvents { get; }
      string GraphEventCode { get; }
      GraphLineStyle? GraphLineStyle { get; }
      bool GraphPlotMostRecentValue { get; }
      string GraphShortCaption { get; }
      string GraphTimeEventFields { get; }
      string GraphTimeEvents { get; }
      bool Hide { get; }
      /// <summary>
      /// InheritedOutputExpression and PriorityInheritedOutputExpression further down are separate
      /// grid-row groups with identical shapes; nothing in this interface says how their results
      /// relate.
      /// </summary>
      string InheritedOutputExpression { get; }
      bool HasInheritedOutputExpression { get; }
      object InvokeInheritedOutputExpression(IGridRowExpressionScope scope);
      void SetInheritedOutputExpression(Func<IExpressionScope, object> expr);
      Func<IExpressionScope, object> CompiledExpressionForInheritedOutputExpression { get; }
      IEnumerable<MetaPropertyKey> GetInheritedOutputExpressionDependenciesRecursive();
      /// <summary>
      /// These Is... flags are plain bools, so unlike the nullable settings they cannot tell "not
      /// set" apart from false.
      /// </summary>
      bool IsDetailInspectionOffColumn { get; }
      bool IsDetailInspectionOnColumn { get; }
      bool IsIntelligentKey { get; }
      bool IsNonIntelligentKeyMilepostForBridgeImport { get; }
      bool IsTelluricProperty { get; }
      bool IsTimeFrame { get; }
      bool IsXmlDerivedType { get; }
      bool LimitDecimalsInSummaryReport { get; }
      /// <summary>
      /// The milepost column names are plain strings, and MilepostFormat is a nullable enum that
      /// may be absent even when the column names are present.
      /// </summary>
      string MilepostAlphaColumn { get; }
      MilepostFormat? MilepostFormat { get; }
      string MilepostPipelineIdColumn { get; }
      string MilepostPointColumn { get; }
      string MiniGridFilterCursor { get; }
      string MiniGridFilterField { get; }
      bool NonConstrainedForeignKey { get; }
      bool Nullable { get; }
      /// <summary>
      /// A grid-row group returning object, with a Set method.
      /// </summary>
      string OutputExpression { get; }
      bool HasOutputExpression { get; }
      object InvokeOutputExpression(IGridRowExpressionScope scope);
      void SetOutputExpression(Func<IExpressionScope, object> expr);
      Func<IExpressionScope, object> CompiledExpressionForOutputExpression { get; }
      IEnumerable<MetaPropertyKey> GetOutputExpressionDependenciesRecursive();
      string Parent { get; }
      string PickListFilter { get; }
      string PriorityInheritedOutputExpression { get; }
      bool HasPriorityInheritedOutputExpression { get; }
      object InvokePriorityInheritedOutputExpression(IGridRowExpressionScope scope);
      void SetPriorityInheritedOutputExpression(Func<IExpressionScope, object> expr);
      Func<IExpressionScope, object> CompiledExpressionForPriorityInheritedOutputExpression { get; }
      IEnumerable<MetaPropertyKey> GetPriorityInheritedOutputExpressionDependenciesRecursive();
      /// <summary>
      /// RangeCheckingEnabled is a separate bool, so bounds may be present while checking is off.
      /// The base bounds are nullable decimals and the field bounds are plain strings, so either
      /// kind of bound may be missing on its own.
      /// </summary>
      decimal? RangeCheckingBaseMaxValue { get; }
      decimal? RangeCheckingBaseMinValue { get; }
      bool RangeCheckingEnabled { get; }
      string RangeCheckingMaximumField { get; }
      string RangeCheckingMinimumField { get; }
      /// <summary>
      /// Uses a template-context scope and returns bool, and has no Set method.
      /// </summary>
      string ReadOnlyExpression { get; }
      bool HasReadOnlyExpression { get; }
      bool InvokeReadOnlyExpression(IPropertyTemplateContextExpressionScope scope);
      Func<IExpressionScope, object> CompiledExpressionForReadOnlyExpression { get; }
      IEnumerable<MetaPropertyKey> GetReadOnlyExpressionDependenciesRecursive();
      string RecalculatesSiblingRecords { get; }
      string ReportAllowResize { get; }
      string RequiredIfSeries { get; }
      /// <summary>
      /// A grid-row group returning object, with a Set method.
      /// </summary>
      string ResolvedValueExpression { get; }
      bool HasResolvedValueExpression { get; }
      object InvokeResolvedValueExpression(IGridRowExpressionScope scope);
      void SetResolvedValueExpression(Func<IExpressionScope, object> expr);
      Func<IExpressionScope, object> CompiledExpressionForResolvedValueExpression { get; }
      IEnumerable<MetaPropertyKey> GetResolvedValueExpressionDependenciesRecursive();
      bool ShowTimeInMilliseconds { get; }
      /// <summary>
      /// The four shunt attributes are exposed only as text; any numeric use requires parsing by
      /// the caller.
      /// </summary>
      string ShuntFactor { get; }
      string ShuntRating { get; }
      string ShuntRead { get; }
      string ShuntResistance { get; }
      decimal? Size { get; }
      bool SkipOnEnterKey { get; }
      /// <summary>
      /// This is a nullable enum, so the same null handling as the other nullable enums applies.
      /// </summary>
      SqlDataType? SqlDataType { get; }
      bool SuppressRepeatedValues { get; }
      string ToolTip { get; }
      /// <summary>
      /// Invoke returns string from a plain IExpressionScope, the same as CaptionExpression.
      /// </summary>
      string UnitOfMeasure { get; }
      bool HasUnitOfMeasure { get; }
      string InvokeUnitOfMeasure(IExpressionScope scope);
      Func<IExpressionScope, object> CompiledExpressionForUnitOfMeasure { get; }
      IEnumerable<MetaPropertyKey> GetUnitOfMeasureDependenciesRecursive();
      string UserDefinedDerivationDefinition { get; }
      /// <summary>
      /// A grid-row group whose Invoke returns bool while its Set method takes a delegate returning
      /// object, the same as EnabledCondition.
      /// </summary>
      string UserEnabledExpression { get; }
      bool HasUserEnabledExpression { get; }
      bool InvokeUserEnabledExpression(IGridRowExpressionScope scope);
      void SetUserEnabledExpression(Func<IExpressionScope, object> expr);
      Func<IExpressionScope, object> CompiledExpressionForUserEnabledExpression { get; }
      IEnumerable<MetaPropertyKey> GetUserEnabledExpressionDependenciesRecursive();
      string Version7MigrationHelperName { get; }
      string Version7Name { get; }
      string Version7Type { get; }
      bool WarnOnFutureDate { get; }
		/// <summary>
		/// This member is the only one typed MetaPropertiesItemPickListDefinition. It sits after
		/// WarnOnFutureDate, outside the alphabetical order of the members above, while its
		/// constant below keeps its alphabetical place.
		/// </summary>
		MetaPropertiesItemPickListDefinition PickListDefinition { get; }
   }

   #region Constants

   /// <summary>
   /// Well known attributes in alphabetical order
   /// </summary>
   public static class WellKnownMetaPropertyAttribute {
      /// <summary>
      /// Each value equals its identifier text. Because these are const, their values are copied
      /// into every assembly that uses them at compile time, so a changed value only reaches those
      /// callers after they are rebuilt.
      /// </summary>
      public const string ActivateField = "ActivateField";
      public const string AffectsSurveyedStatus = "AffectsSurveyedStatus";
      public const string AfterChanged = "AfterChanged";
      public const string AlertSpecification = "AlertSpecification";
      public const string AlwaysInDataEntry = "AlwaysInDataEntry";
      public const string AlwaysInDataRetrieval = "AlwaysInDataRetrieval";
      public const string AsFoundAdjustedColumn = "AsFoundAdjustedColumn";
      public const string AsLeftAdjustedColumn = "AsLeftAdjustedColumn";
      public const string AutomaticallyAddAsFilter = "AutomaticallyAddAsFilter";
      public const string AvailableInDataEntryUiThemes = "AvailableInDataEntryUiThemes";
      public const string AvailableInFieldComputerThemes = "AvailableInFieldComputerThemes";
      public const string AvailableInGraphThemes = "AvailableInGraphThemes";
      public const string AvailableInReportThemes = "AvailableInReportThemes";
      public const string BeforeChanged = "BeforeChanged";
      public const string BridgeMappingRequired = "BridgeMappingRequired";
      public const string BullhornInspectionType = "BullhornInspectionType";
      public const string CaptionExpression = "CaptionExpression";
      public const string ChangeConfirmationExpression = "ChangeConfirmationExpression";
      public const string ChangeConfirmationWarningExpression = "ChangeConfirmationWarningExpression";
      public const string ColumnDefinition = "ColumnDefinition";
      public const string DateTimeHasTimeExpression = "DateTimeHasTimeExpression";
      public const string Decimals = "Decimals";
      public const string DefaultNegative = "DefaultNegative";
      public const string DefaultReportFieldWidthTemplate = "DefaultReportFieldWidthTemplate";
      public const string DefaultValueExpression = "DefaultValueExpression";
      public const string DefinesEndOfRange = "DefinesEndOfRange";
      public const string DenyChanges = "DenyChanges";
      public const string DerivedField = "DerivedField";
      public const string DetailInspectionOnOffPair = "DetailInspectionOnOffPair";
      public const string DisplayDecimalsInSummaryReport = "DisplayDecimalsInSummaryReport";
      public const string DisplayValueExpression = "DisplayValueExpression";
      public const string EnableChangeLog = "EnableChangeLog";
      public const string EnabledCondition = "EnabledCondition";
      public const string EntryRequiredExpression = "EntryRequiredExpression";
      public const string ExcludeFromBridge = "ExcludeFromBridge";
      public const string ExcludeFromDataEntry = "ExcludeFromDataEntry";
      public const string ExcludeFromFilters = "ExcludeFromFilters";
      public const string ExcludeFromReport = "ExcludeFromReport";
      public const string FieldComputerACDC = "FieldComputerACDC";
      public const string FieldComputerDataType = "FieldComputerDataType";
      public const string FieldComputerDisplayLines = "FieldComputerDisplayLines";
      public const string FieldComputerDVMSetting = "FieldComputerDVMSetting";
      public const string FieldComputerMinimumVoltmeterRange = "FieldComputerMinimumVoltmeterRange";
      public const string FieldComputerOnOffLabel = "FieldComputerOnOffLabel";
      public const string FieldComputerPostProcessing = "FieldComputerPostProcessing";
      public const string FieldComputerShortCaption = "FieldComputerShortCaption";
      public const string FieldComputerSubTableSortField = "FieldComputerSubTableSortField";
      public const string FieldComputerSurveyGroupCaptionSuffixField = "FieldComputerSurveyGroupCaptionSuffixField";
      public const string FieldComputerSurveyGroupMergeMethod = "FieldComputerSurveyGroupMergeMethod";
      public const string FieldEditorType = "FieldEditorType";
      public const string FieldOriginType = "FieldOriginType";
      public const string FieldType = "FieldType";
      public const string FilterOperator = "FilterOperator";
      public const string ForceUpperCase = "ForceUpperCase";
      public const string ForeignTargetOverride = "ForeignTargetOverride";
      public const string GraphDistanceEventFields = "GraphDistanceEventFields";
      public const string GraphDistanceEvents = "GraphDistanceEvents";
      public const string GraphEventCode = "GraphEventCode";
      public const string GraphLineStyle = "GraphLineStyle";
      public const string GraphPlotMostRecentValue = "GraphPlotMostRecentValue";
      public const string GraphShortCaption = "GraphShortCaption";
      public const string GraphTimeEventFields = "GraphTimeEventFields";
      public const string GraphTimeEvents = "GraphTimeEvents";
      public const string Hide = "Hide";
      public const string InheritedOutputExpression = "InheritedOutputExpression";
      public const string IsDetailInspectionOffColumn = "IsDetailInspectionOffColumn";
      public const string IsDetailInspectionOnColumn = "IsDetailInspectionOnColumn";
      public const string IsIntelligentKey = "IsIntelligentKey";
      public const string IsNonIntelligentKeyMilepostForBridgeImport = "IsNonIntelligentKeyMilepostForBridgeImport";
      public const string IsTelluricProperty = "IsTelluricProperty";
      public const string IsTimeFrame = "IsTimeFrame";
      public const string IsXmlDerivedType = "IsXmlDerivedType";
      public const string LimitDecimalsInSummaryReport = "LimitDecimalsInSummaryReport";
      public const string MilepostAlphaColumn = "MilepostAlphaColumn";
      public const string MilepostFormat = "MilepostFormat";
      public const string MilepostPipelineIdColumn = "MilepostPipelineIdColumn";
      public const string MilepostPointColumn = "MilepostPointColumn";
      public const string MiniGridFilterCursor = "MiniGridFilterCursor";
      public const string MiniGridFilterField = "MiniGridFilterField";
      public const string NonConstrainedForeignKey = "NonConstrainedForeignKey";
      /// <summary>
      /// This value matches the Nullable property name; inside code that also uses System.Nullable,
      /// refer to it through the class name to avoid ambiguity.
      /// </summary>
      public const string Nullable = "Nullable";
      public const string OutputExpression = "OutputExpression";
      public const string Parent = "Parent";
      /// <summary>
      /// This constant matches the PickListDefinition property, which is declared last in
      /// IPropertyModel.
      /// </summary>
      public const string PickListDefinition = "PickListDefinition";
      public const string PickListFilter = "PickListFilter";
      public const string PriorityInheritedOutputExpression = "PriorityInheritedOutputExpression";
      public const string RangeCheckingBaseMaxValue = "RangeCheckingBaseMaxValue";
      public const string RangeCheckingBaseMinValue = "RangeCheckingBaseMinValue";
      public const string RangeCheckingEnabled = "RangeCheckingEnabled";
      public const string RangeCheckingMaximumField = "RangeCheckingMaximumField";
      public const string RangeCheckingMinimumField = "RangeCheckingMinimumField";
      public const string ReadOnlyExpression = "ReadOnlyExpression";
      public const string RecalculatesSiblingRecords = "RecalculatesSiblingRecords";
      public const string ReportAllowResize = "ReportAllowResize";
      public const string RequiredIfSeries = "RequiredIfSeries";
      public const string ResolvedValueExpression = "ResolvedValueExpression";
      public const string ShowTimeInMilliseconds = "ShowTimeInMilliseconds";
      public const string ShuntFactor = "ShuntFactor";
      public const string ShuntRating = "ShuntRating";
      public const string ShuntRead = "ShuntRead";
      public const string ShuntResistance = "ShuntResistance";
      public const string Size = "Size";
      public const string SkipOnEnterKey = "SkipOnEnterKey";
      public const string SqlDataType = "SqlDataType";
      public const string SuppressRepeatedValues = "SuppressRepeatedValues";
      public const string ToolTip = "ToolTip";
      public const string UnitOfMeasure = "UnitOfMeasure";
      public const string UserDefinedDerivationDefinition = "UserDefinedDerivationDefinition";
      public const string UserEnabledExpression = "UserEnabledExpression";
      public const string Version7MigrationHelperName = "Version7MigrationHelperName";
      public const string Version7Name = "Version7Name";
      public const string Version7Type = "Version7Type";
      /// <summary>
      /// No constant here names the input expression, MetaPropertyKey or IsValid, so code that
      /// looks attributes up by these names cannot reach those three members.
      /// </summary>
      public const string WarnOnFutureDate = "WarnOnFutureDate";
   }

   #endregion
}
