/*
 * Keeps a fixed table of metadata attribute definitions, each a MetaPropertyAttributesItem keyed
 * by attribute name, and answers lookups against it. The constructor only wraps Initialize in a
 * Lazy, so the table is built on the first call to GetItem, HasItem, TryGetItem or GetItems, and
 * every later call on the same instance reuses it. Initialize fills a Dictionary with well over a
 * hundred entries, each keyed by the same text as its Name property, and no method writes to that
 * dictionary afterwards. The lookup methods differ in how a missing name is reported: GetItem
 * throws, TryGetItem and HasItem return false, and GetItems returns everything.
 */
namespace Ixrorio.Metadata.MetaPropertyAttributes.Installed {

	using System;
	using System.Collections.Generic;
	using System.Linq;
	using Meldemex.Core.Container;
	using Meldemex.Core.Container.Scanning;


	/// <summary>
	/// Nothing here is static, so each instance builds and holds its own copy of the table; two
	/// loaders created side by side each run Initialize once on their first lookup.
	/// </summary>
	[ExcludeFromScan]
	public class InstalledMetaPropertyAttributesDataLoader : IInstalledMetaPropertyAttributesDataLoader
	{
		/// <summary>
		/// Deferred table shared by every lookup method. A Lazy created from a factory alone uses
		/// LazyThreadSafetyMode.ExecutionAndPublication, so if several threads touch Value first,
		/// Initialize runs once and all of them get the same dictionary. In that mode an exception
		/// thrown by Initialize is cached, so a failure such as a repeated key makes every later
		/// access to Value rethrow the same exception, and the instance never recovers.
		/// </summary>
		private readonly Lazy<Dictionary<string, MetaPropertyAttributesItem>> items;

		/// <summary>
		/// Building the loader does no table work; all of the cost is paid by the first lookup, not
		/// at construction.
		/// </summary>
		public InstalledMetaPropertyAttributesDataLoader()
		{
			// The method group Initialize is bound to this instance and runs at most once on
			// success; nothing else calls it.
			items = new Lazy<Dictionary<string, MetaPropertyAttributesItem>>( Initialize );
		}

		/// <summary>
		/// Indexer lookup on the table. A name that is not a key throws KeyNotFoundException and a
		/// null name throws ArgumentNullException. The default string comparer makes the match
		/// ordinal and case-sensitive: GetItem("Size") returns the Decimal-typed Size entry, while
		/// GetItem("size") throws. Callers that cannot be sure a name exists should use TryGetItem,
		/// which needs only one lookup, instead of guarding with HasItem first.
		/// </summary>
		public MetaPropertyAttributesItem GetItem( string attribute )
		{
			// Reading items.Value here is what triggers Initialize on the first call.
			return items.Value[attribute];
		}

		/// <summary>
		/// Reports whether the name is a key without returning the item. It uses the same
		/// case-sensitive match as GetItem, so HasItem("Hide") is true and HasItem("hide") is
		/// false. A null name still throws ArgumentNullException rather than returning false.
		/// Pairing HasItem with GetItem costs two dictionary lookups, where TryGetItem costs one.
		/// </summary>
		public bool HasItem( string attribute )
		{
			return items.Value.ContainsKey( attribute );
		}

		/// <summary>
		/// Single-lookup form. When the name is a key it returns true and sets item to the stored
		/// entry. Otherwise it returns false and sets item to the default of
		/// MetaPropertyAttributesItem. For example, TryGetItem("GraphLineStyle", out i) returns
		/// true with an entry whose default text is "Line", while TryGetItem("LineStyle", out i)
		/// returns false. A null name throws instead of returning false.
		/// </summary>
		public bool TryGetItem( string attribute, out MetaPropertyAttributesItem item )
		{
			return items.Value.TryGetValue( attribute, out item );
		}

		/// <summary>
		/// Builds a new array from the dictionary's Values on every call. Its length equals the
		/// number of entries added in Initialize, and resizing or reordering that array leaves the
		/// table untouched. Dictionary makes no promise about enumeration order, so callers should
		/// not rely on the array following the order of the Add calls below; sort by Name where
		/// order matters.
		/// </summary>
		public MetaPropertyAttributesItem[] GetItems()
		{
			return items.Value.Values.ToArray();
		}

		/// <summary>
		/// Factory run by the Lazy field, which builds and returns the whole table in one pass.
		/// Every entry goes in through Add, which throws ArgumentException on a repeated key, so
		/// each name below may appear only once. A second Add of "Size", for instance, would fail
		/// the first lookup, and through the cached Lazy exception every later one as well. Each
		/// key is the same text as its entry's Name, so GetItem(x).Name equals x; new entries must
		/// keep the two in step. Any property an entry leaves out takes whatever default
		/// MetaPropertyAttributesItem gives it.
		/// </summary>
		private Dictionary<string, MetaPropertyAttributesItem> Initialize()
		{
			// The default comparer makes keys ordinal and case-sensitive. A different comparer
			// would change which names GetItem, HasItem and TryGetItem accept.
			var result = new Dictionary<string, MetaPropertyAttributesItem>();
			// This expression-valued, string-typed entry is evaluated in Global scope. It is the
			// one entry in the table that sets PropertyCustomizationExpressionIsEvaluated to true,
			// and it keeps the Normal edit type rather than Expression.
			result.Add( "CaptionExpression",
				new MetaPropertyAttributesItem
				{
					Name = "CaptionExpression",
					ValueIsExpression = true,
					PropertyCustomizationGroup = PropertyCustomizationGroup.General,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = true,
					AttributeExpressionType = AttributeExpressionType.String,
					CanBeOverridden = true,
					EvaluationScope = EvaluationScopeType.Global,
				} );
			// This Boolean expression is evaluated per GridRow and defaults to "true". Every
			// default in this table is text, so "true" here is a string that the reader of
			// DefaultAttributeValue must interpret; it is not a bool. EnabledCondition further
			// down repeats these settings exactly.
			result.Add( "UserEnabledExpression",
				new MetaPropertyAttributesItem
				{
					Name = "UserEnabledExpression",
					ValueIsExpression = true,
					PropertyCustomizationGroup = PropertyCustomizationGroup.System,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Expression,
					PropertyCustomizationExpressionIsEvaluated = false,
					AttributeExpressionType = AttributeExpressionType.Boolean,
					CanBeOverridden = true,
					EvaluationScope = EvaluationScopeType.GridRow,
					DefaultAttributeValue = "true",
				} );
			// This entry is fixed: it is not an expression, CanBeOverridden is false, and it is
			// flagged FieldNotAvailableForCustomization. It sets no AttributeExpressionType, so
			// that property keeps the item type's default, unlike Size and Decimals that follow.
			result.Add( "FieldType",
				new MetaPropertyAttributesItem
				{
					Name = "FieldType",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Grids,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					CanBeOverridden = false,
					FieldNotAvailableForCustomization = true
				} );
			// Size follows the same fixed, non-overridable pattern as FieldType but is typed
			// Decimal, while Decimals next is typed Integer. The two sizing attributes therefore
			// carry different numeric types.
			result.Add( "Size",
				new MetaPropertyAttributesItem
				{
					Name = "Size",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Grids,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					AttributeExpressionType = AttributeExpressionType.Decimal,
					CanBeOverridden = false,
					FieldNotAvailableForCustomization = true
				} );
			// Decimals is typed Integer and fixed like its neighbours. It has no default, so a
			// consumer sees no fallback value from this table.
			result.Add( "Decimals",
				new MetaPropertyAttributesItem
				{
					Name = "Decimals",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Grids,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					AttributeExpressionType = AttributeExpressionType.Integer,
					CanBeOverridden = false,
					FieldNotAvailableForCustomization = true
				} );
			// The key "Name" is separate from the Name property that every item carries:
			// GetItem("Name").Name is simply the text "Name". The entry is string-typed, fixed and
			// hidden from customization.
			result.Add( "Name",
				new MetaPropertyAttributesItem
				{
					Name = "Name",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Grids,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					AttributeExpressionType = AttributeExpressionType.String,
					CanBeOverridden = false,
					FieldNotAvailableForCustomization = true
				} );
			// Parent has exactly the same fixed, string-typed settings as Name above.
			result.Add( "Parent",
				new MetaPropertyAttributesItem
				{
					Name = "Parent",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Grids,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					AttributeExpressionType = AttributeExpressionType.String,
					CanBeOverridden = false,
					FieldNotAvailableForCustomization = true
				} );
			// From here through Version7ValuesNotApplicableInByFacilityView the entries share one
			// pattern: not expressions, Normal edit type, evaluated flag false, and
			// FieldNotAvailableForCustomization true. All of them are in the Grids group except
			// Version7AvailableInFieldComputerThemes. Exceptions in overridability and type are
			// noted at the entries where they occur.
			result.Add( "Version7Name",
				new MetaPropertyAttributesItem
				{
					Name = "Version7Name",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Grids,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					AttributeExpressionType = AttributeExpressionType.String,
					CanBeOverridden = false,
					FieldNotAvailableForCustomization = true
				} );
			// This entry is string-typed like Version7Name, not an enum-typed value; any structure
			// in its text is outside what this table describes.
			result.Add( "Version7Type",
				new MetaPropertyAttributesItem
				{
					Name = "Version7Type",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Grids,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					AttributeExpressionType = AttributeExpressionType.String,
					CanBeOverridden = false,
					FieldNotAvailableForCustomization = true
				} );
			// This entry is also stored as a string type here, even though its name reads like a
			// yes/no setting. Compare ReadOnlyExpression further down, which is a Boolean
			// expression.
			result.Add( "Version7ReadOnly",
				new MetaPropertyAttributesItem
				{
					Name = "Version7ReadOnly",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Grids,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					AttributeExpressionType = AttributeExpressionType.String,
					CanBeOverridden = false,
					FieldNotAvailableForCustomization = true
				} );
			// Version7Caption breaks from its neighbours by setting CanBeOverridden to true.
			// Version7Name, Version7Type, Version7ReadOnly and Version7EntryRequired all keep it
			// false.
			result.Add( "Version7Caption",
				new MetaPropertyAttributesItem
				{
					Name = "Version7Caption",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Grids,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					AttributeExpressionType = AttributeExpressionType.String,
					CanBeOverridden = true,
					FieldNotAvailableForCustomization = true
				} );
			// Version7EntryRequired is string-typed and fixed, whereas EntryRequiredExpression
			// further down is an overridable Boolean expression with a "false" default.
			result.Add( "Version7EntryRequired",
				new MetaPropertyAttributesItem
				{
					Name = "Version7EntryRequired",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Grids,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					AttributeExpressionType = AttributeExpressionType.String,
					CanBeOverridden = false,
					FieldNotAvailableForCustomization = true
				} );
			// This is the second entry in the run with CanBeOverridden true, alongside
			// Version7Caption. It is still hidden from customization.
			result.Add( "Version7DefaultValue",
				new MetaPropertyAttributesItem
				{
					Name = "Version7DefaultValue",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Grids,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					AttributeExpressionType = AttributeExpressionType.String,
					CanBeOverridden = true,
					FieldNotAvailableForCustomization = true
				} );
			// This entry is Boolean-typed rather than string-typed, as are the two theme entries
			// after it. All three stay non-overridable and have no default.
			result.Add( "Version7AvailableInDataEntryUiThemes",
				new MetaPropertyAttributesItem
				{
					Name = "Version7AvailableInDataEntryUiThemes",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Grids,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					AttributeExpressionType = AttributeExpressionType.Boolean,
					CanBeOverridden = false,
					FieldNotAvailableForCustomization = true
				} );
			// Version7AvailableInReportThemes has the same settings as the data-entry theme entry
			// before it, differing only in name.
			result.Add( "Version7AvailableInReportThemes",
				new MetaPropertyAttributesItem
				{
					Name = "Version7AvailableInReportThemes",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Grids,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					AttributeExpressionType = AttributeExpressionType.Boolean,
					CanBeOverridden = false,
					FieldNotAvailableForCustomization = true
				} );
			// This is the only member of the run placed in the FieldComputer customization group
			// instead of Grids.
			result.Add( "Version7AvailableInFieldComputerThemes",
				new MetaPropertyAttributesItem
				{
					Name = "Version7AvailableInFieldComputerThemes",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.FieldComputer,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					AttributeExpressionType = AttributeExpressionType.Boolean,
					CanBeOverridden = false,
					FieldNotAvailableForCustomization = true,
				} );
			// This entry closes the Version7 run and returns to the string-typed, non-overridable
			// pattern.
			result.Add( "Version7ValuesNotApplicableInByFacilityView",
				new MetaPropertyAttributesItem
				{
					Name = "Version7ValuesNotApplicableInByFacilityView",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Grids,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					AttributeExpressionType = AttributeExpressionType.String,
					CanBeOverridden = false,
					FieldNotAvailableForCustomization = true
				} );
			// This is the first of four Available-in-themes entries. Unlike their Version7
			// counterparts, they are Boolean expressions edited with the Expression edit type and
			// evaluated in PropertyTemplateContext scope. Group and default vary across the four:
			// this one is Grids with "false", ReportThemes is System with "false",
			// FieldComputerThemes is FieldComputer with "true", and GraphThemes is System with
			// "false".
			result.Add( "AvailableInDataEntryUiThemes",
				new MetaPropertyAttributesItem
				{
					Name = "AvailableInDataEntryUiThemes",
					ValueIsExpression = true,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Grids,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Expression,
					PropertyCustomizationExpressionIsEvaluated = false,
					DefaultAttributeValue = "false",
					AttributeExpressionType = AttributeExpressionType.Boolean,
					CanBeOverridden = false,
					FieldNotAvailableForCustomization = true,
					EvaluationScope = EvaluationScopeType.PropertyTemplateContext
				} );
			// AvailableInReportThemes matches the data-entry entry above, except that it sits in
			// the System group instead of Grids.
			result.Add( "AvailableInReportThemes",
				new MetaPropertyAttributesItem
				{
					Name = "AvailableInReportThemes",
					ValueIsExpression = true,
					PropertyCustomizationGroup = PropertyCustomizationGroup.System,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Expression,
					PropertyCustomizationExpressionIsEvaluated = false,
					AttributeExpressionType = AttributeExpressionType.Boolean,
					DefaultAttributeValue = "false",
					CanBeOverridden = false,
					FieldNotAvailableForCustomization = true,
					EvaluationScope = EvaluationScopeType.PropertyTemplateContext
				} );
			// AvailableInFieldComputerThemes stands apart from the other three theme expressions:
			// its default is "true", CanBeOverridden is true, and
			// FieldNotAvailableForCustomization is left unset, so that flag takes the item type's
			// default.
			result.Add( "AvailableInFieldComputerThemes",
				new MetaPropertyAttributesItem
				{
					Name = "AvailableInFieldComputerThemes",
					ValueIsExpression = true,
					PropertyCustomizationGroup = PropertyCustomizationGroup.FieldComputer,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Expression,
					PropertyCustomizationExpressionIsEvaluated = false,
					AttributeExpressionType = AttributeExpressionType.Boolean,
					DefaultAttributeValue = "true",
					CanBeOverridden = true,
					EvaluationScope = EvaluationScopeType.PropertyTemplateContext
				} );
			// AvailableInGraphThemes has no Version7-prefixed counterpart in this table. Otherwise
			// it mirrors AvailableInReportThemes.
			result.Add( "AvailableInGraphThemes",
				new MetaPropertyAttributesItem
				{
					Name = "AvailableInGraphThemes",
					ValueIsExpression = true,
					PropertyCustomizationGroup = PropertyCustomizationGroup.System,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Expression,
					PropertyCustomizationExpressionIsEvaluated = false,
					DefaultAttributeValue = "false",
					AttributeExpressionType = AttributeExpressionType.Boolean,
					CanBeOverridden = false,
					FieldNotAvailableForCustomization = true,
					EvaluationScope = EvaluationScopeType.PropertyTemplateContext
				} );
			// The Version7 exclusion flags here are string-typed and non-overridable, while the
			// unprefixed ExcludeFromReport and ExcludeFromDataEntry further down are Boolean and
			// overridable.
			result.Add( "Version7ExcludeFromReport",
				new MetaPropertyAttributesItem
				{
					Name = "Version7ExcludeFromReport",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Grids,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					AttributeExpressionType = AttributeExpressionType.String,
					CanBeOverridden = false,
					FieldNotAvailableForCustomization = true
				} );
			result.Add( "Version7ExcludeFromDataEntry",
				new MetaPropertyAttributesItem
				{
					Name = "Version7ExcludeFromDataEntry",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Grids,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					AttributeExpressionType = AttributeExpressionType.String,
					CanBeOverridden = false,
					FieldNotAvailableForCustomization = true
				} );
			// SqlDataType is in the System group, is fixed and hidden from customization, and sets
			// no AttributeExpressionType. Its value is therefore free text as far as this table is
			// concerned.
			result.Add( "SqlDataType",
				new MetaPropertyAttributesItem
				{
					Name = "SqlDataType",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.System,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					CanBeOverridden = false,
					FieldNotAvailableForCustomization = true
				} );
			// FieldEditorType is fixed and defaults to the text "Normal". With no
			// AttributeExpressionType set, that default is only a string here; it is not tied to
			// the PropertyCustomizationEditType member of the same spelling.
			result.Add( "FieldEditorType",
				new MetaPropertyAttributesItem
				{
					Name = "FieldEditorType",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Grids,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					CanBeOverridden = false,
					FieldNotAvailableForCustomization = true,
					DefaultAttributeValue = "Normal"
				} );
			// Nullable is Boolean but has no DefaultAttributeValue, unlike most of the
			// System-group Boolean switches that follow, which default to "false".
			result.Add( "Nullable",
				new MetaPropertyAttributesItem
				{
					Name = "Nullable",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.System,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					AttributeExpressionType = AttributeExpressionType.Boolean,
					CanBeOverridden = false,
					FieldNotAvailableForCustomization = true
				} );
			// This is an overridable System-group Boolean with a "false" default and no
			// FieldNotAvailableForCustomization setting. DefaultNegative, ForceUpperCase,
			// RangeCheckingEnabled and Hide share the same shape.
			result.Add( "AffectsSurveyedStatus",
				new MetaPropertyAttributesItem
				{
					Name = "AffectsSurveyedStatus",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.System,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					AttributeExpressionType = AttributeExpressionType.Boolean,
					DefaultAttributeValue = "false",
					CanBeOverridden = true
				} );
			// AlwaysInDataEntry is a Boolean expression in PropertyTemplateContext scope that is
			// overridable and defaults to "false". AlwaysInDataRetrieval next is neither
			// overridable nor given a default.
			result.Add( "AlwaysInDataEntry",
				new MetaPropertyAttributesItem
				{
					Name = "AlwaysInDataEntry",
					ValueIsExpression = true,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Grids,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Expression,
					PropertyCustomizationExpressionIsEvaluated = false,
					AttributeExpressionType = AttributeExpressionType.Boolean,
					DefaultAttributeValue = "false",
					CanBeOverridden = true,
					EvaluationScope = EvaluationScopeType.PropertyTemplateContext
				} );
			// AlwaysInDataRetrieval is fixed and hidden from customization, with no default. A
			// reader of DefaultAttributeValue therefore gets whatever the item type leaves there.
			result.Add( "AlwaysInDataRetrieval",
				new MetaPropertyAttributesItem
				{
					Name = "AlwaysInDataRetrieval",
					ValueIsExpression = true,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Grids,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Expression,
					PropertyCustomizationExpressionIsEvaluated = false,
					AttributeExpressionType = AttributeExpressionType.Boolean,
					CanBeOverridden = false,
					FieldNotAvailableForCustomization = true,
					EvaluationScope = EvaluationScopeType.PropertyTemplateContext
				} );
			// Unlike the two Always-in entries before it, this one is evaluated per GridRow rather
			// than in PropertyTemplateContext.
			result.Add( "AlwaysInFieldComputerRetrieval",
				new MetaPropertyAttributesItem
				{
					Name = "AlwaysInFieldComputerRetrieval",
					ValueIsExpression = true,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Grids,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Expression,
					PropertyCustomizationExpressionIsEvaluated = false,
					AttributeExpressionType = AttributeExpressionType.Boolean,
					CanBeOverridden = false,
					FieldNotAvailableForCustomization = true,
					EvaluationScope = EvaluationScopeType.GridRow
				} );
			// DefaultNegative is a plain System-group Boolean switch, overridable and defaulting
			// to "false".
			result.Add( "DefaultNegative",
				new MetaPropertyAttributesItem
				{
					Name = "DefaultNegative",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.System,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					AttributeExpressionType = AttributeExpressionType.Boolean,
					DefaultAttributeValue = "false",
					CanBeOverridden = true
				} );
			// DefinesEndOfRange is Boolean and overridable but has no default and is hidden from
			// customization. The same holds for IsTimeFrame and IsIntelligentKey below.
			result.Add( "DefinesEndOfRange",
				new MetaPropertyAttributesItem
				{
					Name = "DefinesEndOfRange",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Grids,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					AttributeExpressionType = AttributeExpressionType.Boolean,
					CanBeOverridden = true,
					FieldNotAvailableForCustomization = true
				} );
			// EntryRequiredExpression follows the same expression pattern as AlwaysInDataEntry:
			// Boolean, PropertyTemplateContext scope, overridable, with a "false" default.
			result.Add( "EntryRequiredExpression",
				new MetaPropertyAttributesItem
				{
					Name = "EntryRequiredExpression",
					ValueIsExpression = true,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Grids,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Expression,
					PropertyCustomizationExpressionIsEvaluated = false,
					AttributeExpressionType = AttributeExpressionType.Boolean,
					CanBeOverridden = true,
					DefaultAttributeValue = "false",
					EvaluationScope = EvaluationScopeType.PropertyTemplateContext
				} );
			// ForceUpperCase is another System-group Boolean switch with a "false" default that
			// leaves the customization flag unset.
			result.Add( "ForceUpperCase",
				new MetaPropertyAttributesItem
				{
					Name = "ForceUpperCase",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.System,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					AttributeExpressionType = AttributeExpressionType.Boolean,
					DefaultAttributeValue = "false",
					CanBeOverridden = true
				} );
			// WarnOnFutureDate matches ForceUpperCase except that it also sets
			// FieldNotAvailableForCustomization to true.
			result.Add( "WarnOnFutureDate",
				new MetaPropertyAttributesItem
				{
					Name = "WarnOnFutureDate",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.System,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					AttributeExpressionType = AttributeExpressionType.Boolean,
					DefaultAttributeValue = "false",
					CanBeOverridden = true,
					FieldNotAvailableForCustomization = true
				} );
			result.Add( "IsTimeFrame",
				new MetaPropertyAttributesItem
				{
					Name = "IsTimeFrame",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Grids,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					AttributeExpressionType = AttributeExpressionType.Boolean,
					CanBeOverridden = true,
					FieldNotAvailableForCustomization = true
				} );
			result.Add( "IsIntelligentKey",
				new MetaPropertyAttributesItem
				{
					Name = "IsIntelligentKey",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Grids,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					AttributeExpressionType = AttributeExpressionType.Boolean,
					CanBeOverridden = true,
					FieldNotAvailableForCustomization = true
				} );
			// ReadOnlyExpression is a Boolean expression in PropertyTemplateContext. Unlike
			// EntryRequiredExpression it has no default, and it is hidden from customization.
			result.Add( "ReadOnlyExpression",
				new MetaPropertyAttributesItem
				{
					Name = "ReadOnlyExpression",
					ValueIsExpression = true,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Grids,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Expression,
					PropertyCustomizationExpressionIsEvaluated = false,
					AttributeExpressionType = AttributeExpressionType.Boolean,
					CanBeOverridden = true,
					FieldNotAvailableForCustomization = true,
					EvaluationScope = EvaluationScopeType.PropertyTemplateContext
				} );
			// SkipOnEnterKey is a Grids-group Boolean, overridable, with no default.
			result.Add( "SkipOnEnterKey",
				new MetaPropertyAttributesItem
				{
					Name = "SkipOnEnterKey",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Grids,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					AttributeExpressionType = AttributeExpressionType.Boolean,
					CanBeOverridden = true,
					FieldNotAvailableForCustomization = true
				} );
			// PickListDefinition is the only entry that uses the PickList edit type. It has no
			// AttributeExpressionType and, unlike the Version7PickList entries that follow, no
			// FieldNotAvailableForCustomization flag.
			result.Add( "PickListDefinition",
				new MetaPropertyAttributesItem
				{
					Name = "PickListDefinition",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Grids,
					PropertyCustomizationEditType = PropertyCustomizationEditType.PickList,
					PropertyCustomizationExpressionIsEvaluated = false,
					CanBeOverridden = true
				} );
			// The seven Version7PickList entries from here share one shape: not expressions, no
			// AttributeExpressionType, Grids group, overridable, and hidden from customization.
			// Each differs from the others only in its name.
			result.Add( "Version7PickListDefaultReadStyle",
				new MetaPropertyAttributesItem
				{
					Name = "Version7PickListDefaultReadStyle",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Grids,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					CanBeOverridden = true,
					FieldNotAvailableForCustomization = true
				} );
			result.Add( "Version7PickListDefaultEditStyle",
				new MetaPropertyAttributesItem
				{
					Name = "Version7PickListDefaultEditStyle",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Grids,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					CanBeOverridden = true,
					FieldNotAvailableForCustomization = true
				} );
			result.Add( "Version7PickListAllowMultipleSelections",
				new MetaPropertyAttributesItem
				{
					Name = "Version7PickListAllowMultipleSelections",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Grids,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					CanBeOverridden = true,
					FieldNotAvailableForCustomization = true
				} );
			result.Add( "Version7PickListAllowSelectionOfOtherOption",
				new MetaPropertyAttributesItem
				{
					Name = "Version7PickListAllowSelectionOfOtherOption",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Grids,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					CanBeOverridden = true,
					FieldNotAvailableForCustomization = true
				} );
			result.Add( "Version7PickListListOrderMode",
				new MetaPropertyAttributesItem
				{
					Name = "Version7PickListListOrderMode",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Grids,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					CanBeOverridden = true,
					FieldNotAvailableForCustomization = true
				} );
			result.Add( "Version7PickListBuilder",
				new MetaPropertyAttributesItem
				{
					Name = "Version7PickListBuilder",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Grids,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					CanBeOverridden = true,
					FieldNotAvailableForCustomization = true
				} );
			result.Add( "Version7PickListIsContextSensitive",
				new MetaPropertyAttributesItem
				{
					Name = "Version7PickListIsContextSensitive",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Grids,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					CanBeOverridden = true,
					FieldNotAvailableForCustomization = true
				} );
			// The RangeCheckingBase entries are plain Decimal values, not expressions, yet they
			// still set EvaluationScope to Global. The Min and Max entries share every setting, so
			// they differ only in name.
			result.Add( "RangeCheckingBaseMinValue",
				new MetaPropertyAttributesItem
				{
					Name = "RangeCheckingBaseMinValue",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.System,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					AttributeExpressionType = AttributeExpressionType.Decimal,
					CanBeOverridden = true,
					EvaluationScope = EvaluationScopeType.Global
				} );
			result.Add( "RangeCheckingBaseMaxValue",
				new MetaPropertyAttributesItem
				{
					Name = "RangeCheckingBaseMaxValue",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.System,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					AttributeExpressionType = AttributeExpressionType.Decimal,
					CanBeOverridden = true,
					EvaluationScope = EvaluationScopeType.Global
				} );
			// RangeCheckingEnabled is a Boolean switch defaulting to "false".
			// RangeCheckingMinimumField and RangeCheckingMaximumField further down are untyped
			// Grids entries with no default.
			result.Add( "RangeCheckingEnabled",
				new MetaPropertyAttributesItem
				{
					Name = "RangeCheckingEnabled",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.System,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					AttributeExpressionType = AttributeExpressionType.Boolean,
					DefaultAttributeValue = "false",
					CanBeOverridden = true
				} );
			// RecalculatesSiblingRecords is a Grids-group Boolean, overridable and hidden from
			// customization, with no default.
			result.Add( "RecalculatesSiblingRecords",
				new MetaPropertyAttributesItem
				{
					Name = "RecalculatesSiblingRecords",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Grids,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					AttributeExpressionType = AttributeExpressionType.Boolean,
					CanBeOverridden = true,
					FieldNotAvailableForCustomization = true
				} );
			// RequiredIfSeries matches RecalculatesSiblingRecords except that it adds a "false"
			// default.
			result.Add( "RequiredIfSeries",
				new MetaPropertyAttributesItem
				{
					Name = "RequiredIfSeries",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Grids,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					AttributeExpressionType = AttributeExpressionType.Boolean,
					DefaultAttributeValue = "false",
					CanBeOverridden = true,
					FieldNotAvailableForCustomization = true
				} );
			// FieldComputerDataType starts a run of FieldComputer-group entries with no
			// AttributeExpressionType that are overridable and hidden from customization.
			// FieldComputerDisplayLines and FieldComputerSurveyGroupMergeMethod share the same
			// shape.
			result.Add( "FieldComputerDataType",
				new MetaPropertyAttributesItem
				{
					Name = "FieldComputerDataType",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.FieldComputer,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					CanBeOverridden = true,
					FieldNotAvailableForCustomization = true
				} );
			result.Add( "FieldComputerDisplayLines",
				new MetaPropertyAttributesItem
				{
					Name = "FieldComputerDisplayLines",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.FieldComputer,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					CanBeOverridden = true,
					FieldNotAvailableForCustomization = true
				} );
			result.Add( "FieldComputerSurveyGroupMergeMethod",
				new MetaPropertyAttributesItem
				{
					Name = "FieldComputerSurveyGroupMergeMethod",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.FieldComputer,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					CanBeOverridden = true,
					FieldNotAvailableForCustomization = true
				} );
			// RequireVoltageReadingSetting is in the Grids group and is not overridable, unlike
			// the FieldComputer entries around it.
			result.Add( "RequireVoltageReadingSetting",
				new MetaPropertyAttributesItem
				{
					Name = "RequireVoltageReadingSetting",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Grids,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					CanBeOverridden = false,
					FieldNotAvailableForCustomization = true
				} );
			// This is the first entry in the Graph group. It is a Boolean, overridable, defaults
			// to "false", and leaves FieldNotAvailableForCustomization unset.
			result.Add( "GraphPlotMostRecentValue",
				new MetaPropertyAttributesItem
				{
					Name = "GraphPlotMostRecentValue",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Graph,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					AttributeExpressionType = AttributeExpressionType.Boolean,
					DefaultAttributeValue = "false",
					CanBeOverridden = true
				} );
			// ReportAllowResize is the Reports-group counterpart of that same overridable Boolean
			// pattern with a "false" default.
			result.Add( "ReportAllowResize",
				new MetaPropertyAttributesItem
				{
					Name = "ReportAllowResize",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Reports,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					AttributeExpressionType = AttributeExpressionType.Boolean,
					DefaultAttributeValue = "false",
					CanBeOverridden = true
				} );
			// DefaultReportFieldWidthTemplate is in the Reports group but is untyped and hidden
			// from customization.
			result.Add( "DefaultReportFieldWidthTemplate",
				new MetaPropertyAttributesItem
				{
					Name = "DefaultReportFieldWidthTemplate",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Reports,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					CanBeOverridden = true,
					FieldNotAvailableForCustomization = true
				} );
			// DisplayDecimalsInSummaryReport is typed Integer and pairs with
			// LimitDecimalsInSummaryReport, which is Boolean. Neither has a default.
			result.Add( "DisplayDecimalsInSummaryReport",
				new MetaPropertyAttributesItem
				{
					Name = "DisplayDecimalsInSummaryReport",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Reports,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					AttributeExpressionType = AttributeExpressionType.Integer,
					CanBeOverridden = true,
					FieldNotAvailableForCustomization = true
				} );
			result.Add( "LimitDecimalsInSummaryReport",
				new MetaPropertyAttributesItem
				{
					Name = "LimitDecimalsInSummaryReport",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Reports,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					AttributeExpressionType = AttributeExpressionType.Boolean,
					CanBeOverridden = true,
					FieldNotAvailableForCustomization = true
				} );
			// SuppressRepeatedValues is a Grids-group Boolean, overridable and hidden from
			// customization, with no default.
			result.Add( "SuppressRepeatedValues",
				new MetaPropertyAttributesItem
				{
					Name = "SuppressRepeatedValues",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Grids,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					AttributeExpressionType = AttributeExpressionType.Boolean,
					CanBeOverridden = true,
					FieldNotAvailableForCustomization = true
				} );
			// ColumnDefinition and Version7Calculation share an untyped, overridable Grids shape
			// that is hidden from customization.
			result.Add( "ColumnDefinition",
				new MetaPropertyAttributesItem
				{
					Name = "ColumnDefinition",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Grids,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					CanBeOverridden = true,
					FieldNotAvailableForCustomization = true
				} );
			result.Add( "Version7Calculation",
				new MetaPropertyAttributesItem
				{
					Name = "Version7Calculation",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Grids,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					CanBeOverridden = true,
					FieldNotAvailableForCustomization = true
				} );
			// DefaultValueExpression is the only entry with the DefaultValue edit type and the
			// only one that sets PropertyCustomizationStripExpressionQuotesWhenDisplaying. It sets
			// no AttributeExpressionType, so this table does not fix the result type of the
			// expression, and it is evaluated in Global scope.
			result.Add( "DefaultValueExpression",
				new MetaPropertyAttributesItem
				{
					Name = "DefaultValueExpression",
					ValueIsExpression = true,
					PropertyCustomizationGroup = PropertyCustomizationGroup.System,
					PropertyCustomizationEditType = PropertyCustomizationEditType.DefaultValue,
					PropertyCustomizationExpressionIsEvaluated = false,
					CanBeOverridden = true,
					PropertyCustomizationStripExpressionQuotesWhenDisplaying = true,
					EvaluationScope = EvaluationScopeType.Global
				} );
			// GraphLineStyle uses the dedicated GraphLineStyle expression type and defaults to the
			// text "Line". As with every default here, that value is stored as a string.
			result.Add( "GraphLineStyle",
				new MetaPropertyAttributesItem
				{
					Name = "GraphLineStyle",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Graph,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					AttributeExpressionType = AttributeExpressionType.GraphLineStyle,
					DefaultAttributeValue = "Line",
					PropertyCustomizationExpressionIsEvaluated = false,
					CanBeOverridden = true
				} );
			// BridgeMappingRequired is the only entry in the Bridge group. It is a Boolean
			// expression in Global scope with a "false" default.
			result.Add( "BridgeMappingRequired",
				new MetaPropertyAttributesItem
				{
					Name = "BridgeMappingRequired",
					ValueIsExpression = true,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Bridge,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Expression,
					PropertyCustomizationExpressionIsEvaluated = false,
					CanBeOverridden = true,
					DefaultAttributeValue = "false",
					AttributeExpressionType = AttributeExpressionType.Boolean,
					EvaluationScope = EvaluationScopeType.Global
				} );
			// UnitOfMeasure is a string expression in Global scope and has no default.
			result.Add( "UnitOfMeasure",
				new MetaPropertyAttributesItem
				{
					Name = "UnitOfMeasure",
					ValueIsExpression = true,
					PropertyCustomizationGroup = PropertyCustomizationGroup.System,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Expression,
					PropertyCustomizationExpressionIsEvaluated = false,
					CanBeOverridden = true,
					AttributeExpressionType = AttributeExpressionType.String,
					EvaluationScope = EvaluationScopeType.Global
				} );
			// AfterChanged and BeforeChanged have identical settings: untyped, overridable, and
			// hidden from customization.
			result.Add( "AfterChanged",
				new MetaPropertyAttributesItem
				{
					Name = "AfterChanged",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Grids,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					CanBeOverridden = true,
					FieldNotAvailableForCustomization = true
				} );
			result.Add( "BeforeChanged",
				new MetaPropertyAttributesItem
				{
					Name = "BeforeChanged",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Grids,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					CanBeOverridden = true,
					FieldNotAvailableForCustomization = true
				} );
			// Version7ConditionallyEnabled is untyped and overridable. The Boolean expression
			// EnabledCondition, next, is separate from it.
			result.Add( "Version7ConditionallyEnabled",
				new MetaPropertyAttributesItem
				{
					Name = "Version7ConditionallyEnabled",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Grids,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					CanBeOverridden = true,
					FieldNotAvailableForCustomization = true
				} );
			// EnabledCondition has the same settings as UserEnabledExpression at the top of the
			// table: System group, Expression edit type, Boolean, GridRow scope, and "true" as its
			// default.
			result.Add( "EnabledCondition",
				new MetaPropertyAttributesItem
				{
					Name = "EnabledCondition",
					ValueIsExpression = true,
					PropertyCustomizationGroup = PropertyCustomizationGroup.System,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Expression,
					PropertyCustomizationExpressionIsEvaluated = false,
					AttributeExpressionType = AttributeExpressionType.Boolean,
					CanBeOverridden = true,
					EvaluationScope = EvaluationScopeType.GridRow,
					DefaultAttributeValue = "true",
				} );
			// Version7InheritedValue is untyped and overridable, in the Grids group, and hidden
			// from customization.
			result.Add( "Version7InheritedValue",
				new MetaPropertyAttributesItem
				{
					Name = "Version7InheritedValue",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Grids,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					CanBeOverridden = true,
					FieldNotAvailableForCustomization = true
				} );
			// These three Graph-group entries, GraphDistanceEventFields, GraphDistanceEvents and
			// GraphEventCode, share an untyped, overridable shape that is hidden from
			// customization. GraphTimeEventFields and GraphTimeEvents further down repeat it.
			result.Add( "GraphDistanceEventFields",
				new MetaPropertyAttributesItem
				{
					Name = "GraphDistanceEventFields",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Graph,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					CanBeOverridden = true,
					FieldNotAvailableForCustomization = true
				} );
			result.Add( "GraphDistanceEvents",
				new MetaPropertyAttributesItem
				{
					Name = "GraphDistanceEvents",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Graph,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					CanBeOverridden = true,
					FieldNotAvailableForCustomization = true
				} );
			result.Add( "GraphEventCode",
				new MetaPropertyAttributesItem
				{
					Name = "GraphEventCode",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Graph,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					CanBeOverridden = true,
					FieldNotAvailableForCustomization = true
				} );
			// ToolTip is untyped and overridable. It leaves FieldNotAvailableForCustomization
			// unset, so it keeps the item type's default for that flag.
			result.Add( "ToolTip",
				new MetaPropertyAttributesItem
				{
					Name = "ToolTip",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Grids,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					CanBeOverridden = true
				} );
			// ActivateField is string-typed and overridable, in the Grids group, and hidden from
			// customization.
			result.Add( "ActivateField",
				new MetaPropertyAttributesItem
				{
					Name = "ActivateField",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Grids,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					AttributeExpressionType = AttributeExpressionType.String,
					CanBeOverridden = true,
					FieldNotAvailableForCustomization = true
				} );
			// ChangeConfirmationExpression is an expression evaluated per GridRow, yet it is
			// edited with the Normal edit type and carries no AttributeExpressionType. Its default
			// is the text "false". ChangeConfirmationWarningExpression next has the same settings
			// without the default.
			result.Add( "ChangeConfirmationExpression",
				new MetaPropertyAttributesItem
				{
					Name = "ChangeConfirmationExpression",
					ValueIsExpression = true,
					PropertyCustomizationGroup = PropertyCustomizationGroup.System,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					CanBeOverridden = true,
					DefaultAttributeValue = "false",
					EvaluationScope = EvaluationScopeType.GridRow,
					FieldNotAvailableForCustomization = true,
				} );
			result.Add( "ChangeConfirmationWarningExpression",
				new MetaPropertyAttributesItem
				{
					Name = "ChangeConfirmationWarningExpression",
					ValueIsExpression = true,
					PropertyCustomizationGroup = PropertyCustomizationGroup.System,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					CanBeOverridden = true,
					EvaluationScope = EvaluationScopeType.GridRow,
					FieldNotAvailableForCustomization = true,
				} );
			// DenyChanges is an untyped Grids entry, overridable and hidden from customization.
			result.Add( "DenyChanges",
				new MetaPropertyAttributesItem
				{
					Name = "DenyChanges",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Grids,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					CanBeOverridden = true,
					FieldNotAvailableForCustomization = true
				} );
			// The range-checking minimum and maximum field entries share every setting and differ
			// only in name.
			result.Add( "RangeCheckingMinimumField",
				new MetaPropertyAttributesItem
				{
					Name = "RangeCheckingMinimumField",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Grids,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					CanBeOverridden = true,
					FieldNotAvailableForCustomization = true
				} );
			result.Add( "RangeCheckingMaximumField",
				new MetaPropertyAttributesItem
				{
					Name = "RangeCheckingMaximumField",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Grids,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					CanBeOverridden = true,
					FieldNotAvailableForCustomization = true
				} );
			// The four Shunt entries from here share one untyped, overridable shape that is hidden
			// from customization.
			result.Add( "ShuntFactor",
				new MetaPropertyAttributesItem
				{
					Name = "ShuntFactor",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Grids,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					CanBeOverridden = true,
					FieldNotAvailableForCustomization = true
				} );
			result.Add( "ShuntRead",
				new MetaPropertyAttributesItem
				{
					Name = "ShuntRead",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Grids,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					CanBeOverridden = true,
					FieldNotAvailableForCustomization = true
				} );
			result.Add( "ShuntRating",
				new MetaPropertyAttributesItem
				{
					Name = "ShuntRating",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Grids,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					CanBeOverridden = true,
					FieldNotAvailableForCustomization = true
				} );
			result.Add( "ShuntResistance",
				new MetaPropertyAttributesItem
				{
					Name = "ShuntResistance",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Grids,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					CanBeOverridden = true,
					FieldNotAvailableForCustomization = true
				} );
			// BullhornInspectionType is the only entry in the Bullhorn group, and it explicitly
			// sets FieldNotAvailableForCustomization to false.
			result.Add( "BullhornInspectionType",
				new MetaPropertyAttributesItem
				{
					Name = "BullhornInspectionType",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Bullhorn,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					CanBeOverridden = true,
					FieldNotAvailableForCustomization = false
				} );
			// FieldComputerACDC uses its own FieldComputerACDC expression type and sets neither a
			// default nor a customization flag.
			result.Add( "FieldComputerACDC",
				new MetaPropertyAttributesItem
				{
					Name = "FieldComputerACDC",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.FieldComputer,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					AttributeExpressionType = AttributeExpressionType.FieldComputerACDC,
					PropertyCustomizationExpressionIsEvaluated = false,
					CanBeOverridden = true
				} );
			// FieldComputerPostProcessing follows the untyped FieldComputer shape used by
			// FieldComputerDataType.
			result.Add( "FieldComputerPostProcessing",
				new MetaPropertyAttributesItem
				{
					Name = "FieldComputerPostProcessing",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.FieldComputer,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					CanBeOverridden = true,
					FieldNotAvailableForCustomization = true
				} );
			result.Add( "GraphTimeEventFields",
				new MetaPropertyAttributesItem
				{
					Name = "GraphTimeEventFields",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Graph,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					CanBeOverridden = true,
					FieldNotAvailableForCustomization = true
				} );
			result.Add( "GraphTimeEvents",
				new MetaPropertyAttributesItem
				{
					Name = "GraphTimeEvents",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Graph,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					CanBeOverridden = true,
					FieldNotAvailableForCustomization = true
				} );
			// ExcludeFromReport is Boolean and overridable, unlike the string-typed, fixed
			// Version7ExcludeFromReport. It sits in the Reports group, while ExcludeFromDataEntry
			// next is in Grids.
			result.Add( "ExcludeFromReport",
				new MetaPropertyAttributesItem
				{
					Name = "ExcludeFromReport",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Reports,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					AttributeExpressionType = AttributeExpressionType.Boolean,
					CanBeOverridden = true,
					FieldNotAvailableForCustomization = true
				} );
			result.Add( "ExcludeFromDataEntry",
				new MetaPropertyAttributesItem
				{
					Name = "ExcludeFromDataEntry",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Grids,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					AttributeExpressionType = AttributeExpressionType.Boolean,
					CanBeOverridden = true,
					FieldNotAvailableForCustomization = true
				} );
			// PickListFilter and ExcludeFromBridge share the untyped Grids shape and are hidden
			// from customization.
			result.Add( "PickListFilter",
				new MetaPropertyAttributesItem
				{
					Name = "PickListFilter",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Grids,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					CanBeOverridden = true,
					FieldNotAvailableForCustomization = true
				} );
			result.Add( "ExcludeFromBridge",
				new MetaPropertyAttributesItem
				{
					Name = "ExcludeFromBridge",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Grids,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					CanBeOverridden = true,
					FieldNotAvailableForCustomization = true
				} );
			// FieldComputerShortCaption is string-typed, overridable, and leaves the customization
			// flag unset. GraphShortCaption next is its Graph-group twin.
			result.Add( "FieldComputerShortCaption",
				new MetaPropertyAttributesItem
				{
					Name = "FieldComputerShortCaption",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.FieldComputer,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					AttributeExpressionType = AttributeExpressionType.String,
					CanBeOverridden = true
				} );
			result.Add( "GraphShortCaption",
				new MetaPropertyAttributesItem
				{
					Name = "GraphShortCaption",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Graph,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					AttributeExpressionType = AttributeExpressionType.String,
					CanBeOverridden = true
				} );
			// AlertSpecification, MiniGridFilterCursor and MiniGridFilterField share one untyped,
			// overridable Grids shape that is hidden from customization.
			result.Add( "AlertSpecification",
				new MetaPropertyAttributesItem
				{
					Name = "AlertSpecification",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Grids,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					CanBeOverridden = true,
					FieldNotAvailableForCustomization = true
				} );
			result.Add( "MiniGridFilterCursor",
				new MetaPropertyAttributesItem
				{
					Name = "MiniGridFilterCursor",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Grids,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					CanBeOverridden = true,
					FieldNotAvailableForCustomization = true
				} );
			result.Add( "MiniGridFilterField",
				new MetaPropertyAttributesItem
				{
					Name = "MiniGridFilterField",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Grids,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					CanBeOverridden = true,
					FieldNotAvailableForCustomization = true
				} );
			// The three FieldComputer entries from here repeat the untyped FieldComputer shape
			// used by FieldComputerDataType.
			result.Add( "FieldComputerSubTableSortField",
				new MetaPropertyAttributesItem
				{
					Name = "FieldComputerSubTableSortField",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.FieldComputer,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					CanBeOverridden = true,
					FieldNotAvailableForCustomization = true
				} );
			result.Add( "FieldComputerSurveyGroupCaptionSuffixField",
				new MetaPropertyAttributesItem
				{
					Name = "FieldComputerSurveyGroupCaptionSuffixField",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.FieldComputer,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					CanBeOverridden = true,
					FieldNotAvailableForCustomization = true
				} );
			result.Add( "FieldComputerOnOffLabel",
				new MetaPropertyAttributesItem
				{
					Name = "FieldComputerOnOffLabel",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.FieldComputer,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					CanBeOverridden = true,
					FieldNotAvailableForCustomization = true
				} );
			// OutputExpression is the first of three expressions with FailOnCircularDependencies
			// set, and these three are the only entries here that set it. All three are
			// GridRow-scoped with no AttributeExpressionType. OutputExpression alone leaves
			// FieldNotAvailableForCustomization unset; the Inherited and PriorityInherited
			// variants set it to true.
			result.Add( "OutputExpression",
				new MetaPropertyAttributesItem
				{
					Name = "OutputExpression",
					ValueIsExpression = true,
					PropertyCustomizationGroup = PropertyCustomizationGroup.System,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Expression,
					PropertyCustomizationExpressionIsEvaluated = false,
					CanBeOverridden = true,
					FailOnCircularDependencies = true,
					EvaluationScope = EvaluationScopeType.GridRow
				} );
			// InheritedOutputExpression has the same settings as PriorityInheritedOutputExpression
			// next; the two differ only in name.
			result.Add( "InheritedOutputExpression",
				new MetaPropertyAttributesItem
				{
					Name = "InheritedOutputExpression",
					ValueIsExpression = true,
					PropertyCustomizationGroup = PropertyCustomizationGroup.System,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Expression,
					PropertyCustomizationExpressionIsEvaluated = false,
					CanBeOverridden = true,
					FieldNotAvailableForCustomization = true,
					FailOnCircularDependencies = true,
					EvaluationScope = EvaluationScopeType.GridRow
				} );
			result.Add( "PriorityInheritedOutputExpression",
				new MetaPropertyAttributesItem
				{
					Name = "PriorityInheritedOutputExpression",
					ValueIsExpression = true,
					PropertyCustomizationGroup = PropertyCustomizationGroup.System,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Expression,
					PropertyCustomizationExpressionIsEvaluated = false,
					CanBeOverridden = true,
					FieldNotAvailableForCustomization = true,
					FailOnCircularDependencies = true,
					EvaluationScope = EvaluationScopeType.GridRow
				} );
			// DisplayValueExpression is a GridRow expression like the three above, but it does not
			// set FailOnCircularDependencies.
			result.Add( "DisplayValueExpression",
				new MetaPropertyAttributesItem
				{
					Name = "DisplayValueExpression",
					ValueIsExpression = true,
					PropertyCustomizationGroup = PropertyCustomizationGroup.System,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Expression,
					PropertyCustomizationExpressionIsEvaluated = false,
					CanBeOverridden = true,
					FieldNotAvailableForCustomization = true,
					EvaluationScope = EvaluationScopeType.GridRow
				} );
			// FieldOriginType is fixed and defaults to the text "System". That default is a
			// string, not the PropertyCustomizationGroup.System member used elsewhere.
			result.Add( "FieldOriginType",
				new MetaPropertyAttributesItem
				{
					Name = "FieldOriginType",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Grids,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					DefaultAttributeValue = "System",
					CanBeOverridden = false,
					FieldNotAvailableForCustomization = true
				} );
			// DerivedField is an untyped, overridable Grids entry that is hidden from
			// customization. It is separate from the DerivedField edit type used by
			// UserDefinedDerivationDefinition.
			result.Add( "DerivedField",
				new MetaPropertyAttributesItem
				{
					Name = "DerivedField",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Grids,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					CanBeOverridden = true,
					FieldNotAvailableForCustomization = true
				} );
			// The three Milepost column entries from here share one untyped Grids shape.
			result.Add( "MilepostPointColumn",
				new MetaPropertyAttributesItem
				{
					Name = "MilepostPointColumn",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Grids,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					CanBeOverridden = true,
					FieldNotAvailableForCustomization = true
				} );
			result.Add( "MilepostAlphaColumn",
				new MetaPropertyAttributesItem
				{
					Name = "MilepostAlphaColumn",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Grids,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					CanBeOverridden = true,
					FieldNotAvailableForCustomization = true
				} );
			result.Add( "MilepostPipelineIdColumn",
				new MetaPropertyAttributesItem
				{
					Name = "MilepostPipelineIdColumn",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Grids,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					CanBeOverridden = true,
					FieldNotAvailableForCustomization = true
				} );
			// DateTimeHasTimeExpression is a Boolean expression in Global scope that, unlike the
			// Expression-edited entries, uses the Normal edit type.
			result.Add( "DateTimeHasTimeExpression",
				new MetaPropertyAttributesItem
				{
					Name = "DateTimeHasTimeExpression",
					ValueIsExpression = true,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Grids,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					AttributeExpressionType = AttributeExpressionType.Boolean,
					CanBeOverridden = true,
					FieldNotAvailableForCustomization = true,
					EvaluationScope = EvaluationScopeType.Global
				} );
			// AutomaticallyAddAsFilter is an overridable System-group Boolean with a "false"
			// default, and it leaves the customization flag unset.
			result.Add( "AutomaticallyAddAsFilter",
				new MetaPropertyAttributesItem
				{
					Name = "AutomaticallyAddAsFilter",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.System,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					AttributeExpressionType = AttributeExpressionType.Boolean,
					DefaultAttributeValue = "false",
					PropertyCustomizationExpressionIsEvaluated = false,
					CanBeOverridden = true,
				} );
			// NonConstrainedForeignKey is an untyped, overridable System entry that is hidden from
			// customization. ForeignTargetOverride and Version7MigrationHelperName below share the
			// same settings.
			result.Add( "NonConstrainedForeignKey",
				new MetaPropertyAttributesItem
				{
					Name = "NonConstrainedForeignKey",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.System,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					CanBeOverridden = true,
					FieldNotAvailableForCustomization = true
				} );
			// FilterOperator is typed FilterOperatorType and defaults to the text
			// "IsExpectedButNotRecorded". Like every enum-like default here, that value is a
			// string.
			result.Add( "FilterOperator",
				new MetaPropertyAttributesItem
				{
					Name = "FilterOperator",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.System,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					AttributeExpressionType = AttributeExpressionType.FilterOperatorType,
					DefaultAttributeValue = "IsExpectedButNotRecorded",
					PropertyCustomizationExpressionIsEvaluated = false,
					CanBeOverridden = true,
				} );
			result.Add( "ForeignTargetOverride",
				new MetaPropertyAttributesItem
				{
					Name = "ForeignTargetOverride",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.System,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					CanBeOverridden = true,
					FieldNotAvailableForCustomization = true,
				} );
			result.Add( "Version7MigrationHelperName",
				new MetaPropertyAttributesItem
				{
					Name = "Version7MigrationHelperName",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.System,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					CanBeOverridden = true,
					FieldNotAvailableForCustomization = true,
				} );
			// Hide is an overridable System-group Boolean defaulting to "false", with the
			// customization flag unset.
			result.Add( "Hide",
				new MetaPropertyAttributesItem
				{
					Name = "Hide",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.System,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					CanBeOverridden = true,
					AttributeExpressionType = AttributeExpressionType.Boolean,
					DefaultAttributeValue = "false"
				} );
			// FieldComputerDVMSetting uses its own expression type and defaults to the text
			// "UseSystemSetting".
			result.Add( "FieldComputerDVMSetting",
				new MetaPropertyAttributesItem
				{
					Name = "FieldComputerDVMSetting",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.FieldComputer,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					AttributeExpressionType = AttributeExpressionType.FieldComputerDVMSetting,
					PropertyCustomizationExpressionIsEvaluated = false,
					CanBeOverridden = true,
					DefaultAttributeValue = "UseSystemSetting"
				} );
			// MilepostFormat uses the MilepostFormat expression type and carries a short text
			// default. That default is stored as a string.
			result.Add( "MilepostFormat",
				new MetaPropertyAttributesItem
				{
					Name = "MilepostFormat",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.Grids,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					AttributeExpressionType = AttributeExpressionType.MilepostFormat,
					PropertyCustomizationExpressionIsEvaluated = false,
					DefaultAttributeValue = "SM",
					CanBeOverridden = true
				} );
			// FieldComputerMinimumVoltmeterRange is typed FieldComputerMinimumVoltmeterRangeType
			// and defaults to the text "TwoVolts".
			result.Add( "FieldComputerMinimumVoltmeterRange",
				new MetaPropertyAttributesItem
				{
					Name = "FieldComputerMinimumVoltmeterRange",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.FieldComputer,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					AttributeExpressionType = AttributeExpressionType.FieldComputerMinimumVoltmeterRangeType,
					DefaultAttributeValue = "TwoVolts",
					PropertyCustomizationExpressionIsEvaluated = false,
					CanBeOverridden = true
				} );
			// ResolvedValueExpression is the sparsest entry. Only ValueIsExpression,
			// FieldNotAvailableForCustomization and GridRow scope are set, so group, edit type,
			// CanBeOverridden and the evaluated flag all take the item type's defaults.
			result.Add( "ResolvedValueExpression",
				new MetaPropertyAttributesItem
				{
					Name = "ResolvedValueExpression",
					ValueIsExpression = true,
					FieldNotAvailableForCustomization = true,
					EvaluationScope = EvaluationScopeType.GridRow,
				} );
			// From here through AsLeftAdjustedColumn no entry sets PropertyCustomizationGroup.
			// IsXmlDerivedType, ExcludeFromFilters and IsNonIntelligentKeyMilepostForBridgeImport
			// share fixed Boolean settings with a "false" default.
			result.Add( "IsXmlDerivedType",
				new MetaPropertyAttributesItem
				{
					Name = "IsXmlDerivedType",
					ValueIsExpression = false,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					CanBeOverridden = false,
					FieldNotAvailableForCustomization = true,
					AttributeExpressionType = AttributeExpressionType.Boolean,
					DefaultAttributeValue = "false"
				} );
			result.Add( "ExcludeFromFilters",
				new MetaPropertyAttributesItem
				{
					Name = "ExcludeFromFilters",
					ValueIsExpression = false,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					CanBeOverridden = false,
					FieldNotAvailableForCustomization = true,
					AttributeExpressionType = AttributeExpressionType.Boolean,
					DefaultAttributeValue = "false"
				} );
			result.Add( "IsNonIntelligentKeyMilepostForBridgeImport",
				new MetaPropertyAttributesItem
				{
					Name = "IsNonIntelligentKeyMilepostForBridgeImport",
					ValueIsExpression = false,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					CanBeOverridden = false,
					FieldNotAvailableForCustomization = true,
					AttributeExpressionType = AttributeExpressionType.Boolean,
					DefaultAttributeValue = "false"
				} );
			// For AsFoundAdjustedColumn, only Name, ValueIsExpression, CanBeOverridden false and
			// FieldNotAvailableForCustomization true are set. AsLeftAdjustedColumn next and
			// DetailInspectionOnOffPair below match it.
			result.Add( "AsFoundAdjustedColumn",
				new MetaPropertyAttributesItem
				{
					Name = "AsFoundAdjustedColumn",
					ValueIsExpression = false,
					CanBeOverridden = false,
					FieldNotAvailableForCustomization = true
				} );
			result.Add( "AsLeftAdjustedColumn",
				new MetaPropertyAttributesItem
				{
					Name = "AsLeftAdjustedColumn",
					ValueIsExpression = false,
					CanBeOverridden = false,
					FieldNotAvailableForCustomization = true
				} );
			// IsDetailInspectionOnColumn differs from its Off partner: it is in the System group
			// with the Normal edit type, is overridable, and is explicitly customizable. The Off
			// entry uses the DetailField edit type and is fixed.
			result.Add( "IsDetailInspectionOnColumn",
				new MetaPropertyAttributesItem
				{
					Name = "IsDetailInspectionOnColumn",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.System,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					CanBeOverridden = true,
					FieldNotAvailableForCustomization = false,
					AttributeExpressionType = AttributeExpressionType.Boolean,
					DefaultAttributeValue = "false"
				} );
			// IsDetailInspectionOffColumn is the only entry using the DetailField edit type, and
			// it sets no group.
			result.Add( "IsDetailInspectionOffColumn",
				new MetaPropertyAttributesItem
				{
					Name = "IsDetailInspectionOffColumn",
					ValueIsExpression = false,
					PropertyCustomizationEditType = PropertyCustomizationEditType.DetailField,
					PropertyCustomizationExpressionIsEvaluated = false,
					CanBeOverridden = false,
					FieldNotAvailableForCustomization = true,
					AttributeExpressionType = AttributeExpressionType.Boolean,
					DefaultAttributeValue = "false"
				} );
			result.Add( "DetailInspectionOnOffPair",
				new MetaPropertyAttributesItem
				{
					Name = "DetailInspectionOnOffPair",
					ValueIsExpression = false,
					CanBeOverridden = false,
					FieldNotAvailableForCustomization = true
				} );
			// UserDefinedDerivationDefinition is the only entry using the DerivedField edit type.
			// It is untyped and overridable in the System group.
			result.Add( "UserDefinedDerivationDefinition",
				new MetaPropertyAttributesItem
				{
					Name = "UserDefinedDerivationDefinition",
					ValueIsExpression = false,
					CanBeOverridden = true,
					PropertyCustomizationGroup = PropertyCustomizationGroup.System,
					PropertyCustomizationEditType = PropertyCustomizationEditType.DerivedField,
					PropertyCustomizationExpressionIsEvaluated = false
				} );
			// IsTelluricProperty is Boolean with a "false" default but sets no edit type, group or
			// CanBeOverridden value, so those take the item type's defaults.
			result.Add( "IsTelluricProperty",
				new MetaPropertyAttributesItem
				{
					Name = "IsTelluricProperty",
					ValueIsExpression = false,
					FieldNotAvailableForCustomization = true,
					AttributeExpressionType = AttributeExpressionType.Boolean,
					DefaultAttributeValue = "false"
				} );
			// EnableChangeLog is an overridable Boolean defaulting to "true" and is explicitly
			// customizable.
			result.Add( "EnableChangeLog",
				new MetaPropertyAttributesItem
				{
					Name = "EnableChangeLog",
					ValueIsExpression = false,
					PropertyCustomizationGroup = PropertyCustomizationGroup.System,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					CanBeOverridden = true,
					AttributeExpressionType = AttributeExpressionType.Boolean,
					FieldNotAvailableForCustomization = false,
					DefaultAttributeValue = "true"
				} );
			// ShowTimeInMilliseconds lists its properties in a different order from the other
			// entries, but it sets the same kinds of values as the System Boolean switches above.
			result.Add( "ShowTimeInMilliseconds",
				new MetaPropertyAttributesItem
				{
					Name = "ShowTimeInMilliseconds",
					PropertyCustomizationGroup = PropertyCustomizationGroup.System,
					PropertyCustomizationEditType = PropertyCustomizationEditType.Normal,
					PropertyCustomizationExpressionIsEvaluated = false,
					CanBeOverridden = true,
					ValueIsExpression = false,
					AttributeExpressionType = AttributeExpressionType.Boolean,
					DefaultAttributeValue = "false"
				} );
			// The returned dictionary becomes items.Value. It is not wrapped as read-only, so its
			// contents stay fixed only because no method in this class writes to it after this
			// point.
			return result;
		}
	}

}
