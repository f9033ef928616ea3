/*
 * Exposes the metadata of one property, identified by a MetaPropertyKey, by forwarding every read
 * and write to an IMetaPropertyProvider under fixed attribute-name strings. Plain attributes come
 * back through GetAttributeValue and are cast to their declared type, with booleans turned to
 * false when the value is null. Attributes that hold expressions get a family of members: the raw
 * value, a Has check, an Invoke that runs the compiled delegate against a scope, a getter for that
 * delegate, a recursive dependency list and, for some, a setter. The class keeps no copies of
 * values, so each read asks the provider again. GetAssociatedFields is the one member with logic
 * of its own: it builds the keys of sibling fields from naming rules and the
 * DetailInspectionOnOffPair attribute.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Meldemex.Core.Container;
using Meldemex.Core.Extensions;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.MetaProperties;
using Ixrorio.Metadata.MetaProperties.Installed;
using Expression = System.Func<Meldemex.Core.Container.IExpressionScope, object>;

namespace Ixrorio.Metadata
{
    /// <summary>
    /// Holds only the key and the provider reference. Each member passes its attribute name as a
    /// string literal that matches the member's own name, so renaming a member without its literal
    /// leaves it reading the old attribute.
    /// </summary>
    public class PropertyModel : IPropertyModel
    {
        /// <summary>
        /// The source of every value here. Anything set through this model goes into the provider,
        /// not into fields of this object, so it is visible to whoever else holds the same
        /// provider.
        /// </summary>
        private readonly IMetaPropertyProvider _metaPropertyProvider;

        /// <summary>
        /// No argument checks. A null provider is accepted here and surfaces as a
        /// NullReferenceException from the first member that dereferences it.
        /// </summary>
        public PropertyModel(IMetaPropertyProvider metaPropertyProvider, MetaPropertyKey metaPropertyKey)
        {
            MetaPropertyKey = metaPropertyKey;
            _metaPropertyProvider = metaPropertyProvider;
        }

        /// <summary>
        /// Set once in the constructor and never reassigned in this class; it is the key passed to
        /// every provider call below.
        /// </summary>
        public MetaPropertyKey MetaPropertyKey { get; private set; }
        /// <summary>
        /// Computed on every read and not stored, so two reads can differ if the provider's answer
        /// changes in between.
        /// </summary>
        public bool IsValid { get { return _metaPropertyProvider.IsPropertyValid(MetaPropertyKey); } }

        /// <summary>
        /// Calls the provider overload that takes no attribute name, covering the property as a
        /// whole; GetFieldLevelDependenciesRecursive below narrows this to three named output
        /// expressions.
        /// </summary>
        public IEnumerable<MetaPropertyKey> GetDependenciesRecursive()
        {
            return _metaPropertyProvider.GetDependenciesRecursive(MetaPropertyKey);
        }

        /// <summary>
        /// Unions the recursive dependencies of OutputExpression, InheritedOutputExpression and
        /// PriorityInheritedOutputExpression into one collection.
        /// </summary>
        public IEnumerable<MetaPropertyKey> GetFieldLevelDependenciesRecursive()
        {
            // A HashSet collapses keys reached through more than one expression, by
            // MetaPropertyKey's equality, and gives no ordering guarantee. For example, if
            // OutputExpression depends on A and B and InheritedOutputExpression on B and C, the
            // result holds A, B and C once each.
            var dependencies = new HashSet<MetaPropertyKey>();
            dependencies.UnionWith(_metaPropertyProvider.GetDependenciesRecursive(MetaPropertyKey, "OutputExpression"));
            dependencies.UnionWith(_metaPropertyProvider.GetDependenciesRecursive(MetaPropertyKey, "InheritedOutputExpression"));
            dependencies.UnionWith(_metaPropertyProvider.GetDependenciesRecursive(MetaPropertyKey, "PriorityInheritedOutputExpression"));
            
            // A new set is built on every call, so results from separate calls do not share state.
            return dependencies;
        }

        /// <summary>
        /// Gathers keys of fields tied to this one: three named by relation attributes and, when
        /// DetailInspectionOnOffPair is set, ten more derived from the pair and the property names.
        /// Nulls are dropped, so the result holds between 0 and 13 keys in the order of the array
        /// at the end; duplicates are not removed, unlike the HashSet in
        /// GetFieldLevelDependenciesRecursive.
        /// </summary>
        public IEnumerable<MetaPropertyKey> GetAssociatedFields()
        {
            // Each of these three comes from GetRelatedProperty and may be null; the final Where
            // drops nulls, so a missing relation simply leaves no entry.
            var activateField = GetRelatedProperty("ActivateField");
            var rangeCheckingMaximumField = GetRelatedProperty("RangeCheckingMaximumField");
            var rangeCheckingMinimumField = GetRelatedProperty("RangeCheckingMinimumField");
            // A non-string attribute value makes this cast throw InvalidCastException. A null
            // value turns off every key below that is built from the pair.
            var detailInspectionOnOffPair = (string)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "DetailInspectionOnOffPair");
            // Here the value is cast to bool? and not coalesced, so that unset and false are told
            // apart. Both still select index 0 below.
            var isDetailInspectionOnColumn = (bool?)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "IsDetailInspectionOnColumn");
            // DetailInspectionOnOffPair is split on '|' into two names. Index 1 is taken when
            // IsDetailInspectionOnColumn is true and index 0 when it is false or unset, so the key
            // picks the other member of the pair. For example, "ReadOn|ReadOff" on the On column
            // yields ReadOff. A pair with no '|' throws IndexOutOfRangeException when index 1 is
            // needed.
            var onOffPropertyKey = detailInspectionOnOffPair == null
                                ? null
                                : new MetaPropertyKey(MetaPropertyKey.ParentKey, detailInspectionOnOffPair.Split('|')[isDetailInspectionOnColumn.HasValue && isDetailInspectionOnColumn.Value ? 1 : 0]);
            // The partner's activate key: its name is read from the partner's own ActivateField
            // attribute, and it is placed under activateField's ParentKey rather than this
            // property's. When a pair is set, activateField is dereferenced here, so it has to be
            // non-null in that case.
            var onOffPropertyActivateKey = onOffPropertyKey == null
                                ? null
                                : new MetaPropertyKey(activateField.ParentKey, (string)_metaPropertyProvider.GetAttributeValue(onOffPropertyKey, "ActivateField"));
            // Keyed on the pair being set but named from this property's own name. For a property
            // named ReadOn these are ReadOnUnCompensated and ReadOn_ReadOnly; the first suffix has
            // no underscore and the second has one, and both sit under this property's ParentKey.
            var field_UnCompensated = detailInspectionOnOffPair == null
                                ? null
                                : new MetaPropertyKey(MetaPropertyKey.ParentKey, "{0}UnCompensated".FormatWith(MetaPropertyKey.PropertyName));
            var field_ReadOnly = detailInspectionOnOffPair == null
                                ? null
                                : new MetaPropertyKey(MetaPropertyKey.ParentKey, "{0}_ReadOnly".FormatWith(MetaPropertyKey.PropertyName));
            // The same two suffixes applied to the partner's name: with the partner ReadOff these
            // are ReadOffUnCompensated and ReadOff_ReadOnly, still under this property's
            // ParentKey.
            var detailOffField_UnCompensated = onOffPropertyKey == null
                                ? null
                                : new MetaPropertyKey(MetaPropertyKey.ParentKey, "{0}UnCompensated".FormatWith(onOffPropertyKey.PropertyName));
            var detailOffField_ReadOnly = onOffPropertyKey == null
                                ? null
                                : new MetaPropertyKey(MetaPropertyKey.ParentKey, "{0}_ReadOnly".FormatWith(onOffPropertyKey.PropertyName));
            // Tolerance keys also use the partner's name, giving ReadOff_Min and ReadOff_Max for
            // the partner ReadOff, placed under this property's ParentKey.
            var tolerance_Min = onOffPropertyKey == null
                            ? null
                            : new MetaPropertyKey(MetaPropertyKey.ParentKey, "{0}_Min".FormatWith(onOffPropertyKey.PropertyName));
            var tolerance_Max = onOffPropertyKey == null
                            ? null
                            : new MetaPropertyKey(MetaPropertyKey.ParentKey, "{0}_Max".FormatWith(onOffPropertyKey.PropertyName));
            // The activate variants of the tolerances, such as ReadOff_Min_Activate and
            // ReadOff_Max_Activate, sit under activateField's ParentKey like
            // onOffPropertyActivateKey, so they also read activateField when a pair is set.
            var tolerance_Min_Activate = onOffPropertyKey == null
                                    ? null
                                    : new MetaPropertyKey(activateField.ParentKey, "{0}_Min_Activate".FormatWith(onOffPropertyKey.PropertyName));
            var tolerance_Max_Activate = onOffPropertyKey == null
                                    ? null
                                    : new MetaPropertyKey(activateField.ParentKey, "{0}_Max_Activate".FormatWith(onOffPropertyKey.PropertyName));

            // The order of this array is the order of the result. ToArray runs the Where once
            // here, so a caller enumerating the result several times does not repeat the
            // filtering.
            return new[]
            {
                activateField, rangeCheckingMaximumField, rangeCheckingMinimumField, onOffPropertyKey, onOffPropertyActivateKey,
                field_UnCompensated, field_ReadOnly, detailOffField_UnCompensated, detailOffField_ReadOnly,
                tolerance_Min, tolerance_Max, tolerance_Min_Activate, tolerance_Max_Activate
            }.Where(x => x != null).ToArray();
        }

        /// <summary>
        /// The provider resolves the attribute named by attributeWithPropertyName to a key for this
        /// property. GetAssociatedFields uses it for ActivateField and both range-checking fields
        /// and treats a null result as absent.
        /// </summary>
        public MetaPropertyKey GetRelatedProperty(string attributeWithPropertyName)
        {
            return _metaPropertyProvider.GetRelatedFieldFor(MetaPropertyKey, attributeWithPropertyName);
        }

        /// <summary>
        /// Uses the provider's own HasInputExpression check rather than
        /// HasNonEmptyAttributeExpression, which the attribute families below use.
        /// </summary>
        public bool HasInputExpression
        {
            get { return _metaPropertyProvider.HasInputExpression(MetaPropertyKey); }
        }

        /// <summary>
        /// The input expression has a different shape from the attribute expressions: it takes an
        /// object, a scope and an Action and returns nothing, so it cannot be handled through the
        /// Expression alias.
        /// </summary>
        public Action<object, IExpressionScope, Action> CompiledExpressionForInputExpression
        {
            get { return _metaPropertyProvider.GetInputExpression(MetaPropertyKey);}
        }

		/// <summary>
		/// Stored through the provider rather than in this object; the getter above then reads it
		/// back through the same provider for this key.
		/// </summary>
		public void SetCompiledExpressionForInputExpression(Action<object, IExpressionScope, Action> expr)
		{
			_metaPropertyProvider.SetInputExpression(MetaPropertyKey, expr);
		}

		
		/// <summary>
		/// The raw attribute value. GetAssociatedFields does not use this string; it resolves the
		/// same attribute to a key through GetRelatedProperty.
		/// </summary>
		public string ActivateField
		{
			get { return (string)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "ActivateField"); }
		}

		/// <summary>
		/// Boolean attributes follow this pattern: a null value becomes false through ??, while a
		/// non-null value that is not a boxed bool makes the cast throw InvalidCastException.
		/// </summary>
		public bool AffectsSurveyedStatus
		{
			get { return (bool)(_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "AffectsSurveyedStatus") ?? false); }
		}

		/// <summary>
		/// A plain string attribute with no expression family; a null from the provider comes back
		/// as null.
		/// </summary>
		public string AfterChanged
		{
			get { return (string)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "AfterChanged"); }
		}

		public string AlertSpecification
		{
			get { return (string)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "AlertSpecification"); }
		}

		/// <summary>
		/// Start of an expression family. This getter returns the attribute's raw value cast to
		/// string; the members after it test, run, expose and trace the compiled form of the same
		/// attribute.
		/// </summary>
		public string AlwaysInDataEntry
		{
			get { return (string)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "AlwaysInDataEntry"); }
		}

		/// <summary>
		/// Asks the provider's HasNonEmptyAttributeExpression for this attribute rather than
		/// testing the string above for null or empty.
		/// </summary>
		public bool HasAlwaysInDataEntry
		{
			get { return _metaPropertyProvider.HasNonEmptyAttributeExpression(MetaPropertyKey, "AlwaysInDataEntry"); }
		}

		/// <summary>
		/// Fetches the delegate and runs it on every call. A null result becomes false and a
		/// non-bool result throws InvalidCastException. HasAlwaysInDataEntry is not consulted, so
		/// if the provider hands back no delegate the Invoke call throws NullReferenceException.
		/// </summary>
		public bool InvokeAlwaysInDataEntry(IPropertyTemplateContextExpressionScope scope)
		{
			return (bool)(_metaPropertyProvider.GetAttributeExpression(MetaPropertyKey, "AlwaysInDataEntry").Invoke(scope) ?? false);
		}

		/// <summary>
		/// The same delegate InvokeAlwaysInDataEntry runs, for callers that run it themselves
		/// against any IExpressionScope and handle its raw object result.
		/// </summary>
		public Expression CompiledExpressionForAlwaysInDataEntry
		{
			get { return _metaPropertyProvider.GetAttributeExpression(MetaPropertyKey, "AlwaysInDataEntry"); }
		}

		/// <summary>
		/// Dependencies traced from this one expression only, as opposed to
		/// GetDependenciesRecursive, which takes no attribute name.
		/// </summary>
		public IEnumerable<MetaPropertyKey> GetAlwaysInDataEntryDependenciesRecursive()
		{
			return _metaPropertyProvider.GetDependenciesRecursive(MetaPropertyKey, "AlwaysInDataEntry");
		}

		/// <summary>
		/// Same family layout as AlwaysInDataEntry, including the template-context scope on its
		/// Invoke.
		/// </summary>
		public string AlwaysInDataRetrieval
		{
			get { return (string)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "AlwaysInDataRetrieval"); }
		}

		public bool HasAlwaysInDataRetrieval
		{
			get { return _metaPropertyProvider.HasNonEmptyAttributeExpression(MetaPropertyKey, "AlwaysInDataRetrieval"); }
		}

		/// <summary>
		/// Null from the delegate becomes false; any result other than a boxed bool or null throws
		/// InvalidCastException.
		/// </summary>
		public bool InvokeAlwaysInDataRetrieval(IPropertyTemplateContextExpressionScope scope)
		{
			return (bool)(_metaPropertyProvider.GetAttributeExpression(MetaPropertyKey, "AlwaysInDataRetrieval").Invoke(scope) ?? false);
		}

		public Expression CompiledExpressionForAlwaysInDataRetrieval
		{
			get { return _metaPropertyProvider.GetAttributeExpression(MetaPropertyKey, "AlwaysInDataRetrieval"); }
		}

		public IEnumerable<MetaPropertyKey> GetAlwaysInDataRetrievalDependenciesRecursive()
		{
			return _metaPropertyProvider.GetDependenciesRecursive(MetaPropertyKey, "AlwaysInDataRetrieval");
		}

		public string AsFoundAdjustedColumn
		{
			get { return (string)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "AsFoundAdjustedColumn"); }
		}

		public string AsLeftAdjustedColumn
		{
			get { return (string)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "AsLeftAdjustedColumn"); }
		}

		/// <summary>
		/// Unset reads as false, so an attribute that is missing and one set to false look the same
		/// to callers.
		/// </summary>
		public bool AutomaticallyAddAsFilter
		{
			get { return (bool)(_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "AutomaticallyAddAsFilter") ?? false); }
		}

		/// <summary>
		/// The four AvailableIn...Themes families share one layout: string getter, Has check, bool
		/// Invoke with a template-context scope, delegate getter and dependency list, with no
		/// setter.
		/// </summary>
		public string AvailableInDataEntryUiThemes
		{
			get { return (string)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "AvailableInDataEntryUiThemes"); }
		}

		public bool HasAvailableInDataEntryUiThemes
		{
			get { return _metaPropertyProvider.HasNonEmptyAttributeExpression(MetaPropertyKey, "AvailableInDataEntryUiThemes"); }
		}

		/// <summary>
		/// The scope is passed to a delegate typed on IExpressionScope, so the narrower parameter
		/// type only limits callers; the delegate receives the same object.
		/// </summary>
		public bool InvokeAvailableInDataEntryUiThemes(IPropertyTemplateContextExpressionScope scope)
		{
			return (bool)(_metaPropertyProvider.GetAttributeExpression(MetaPropertyKey, "AvailableInDataEntryUiThemes").Invoke(scope) ?? false);
		}

		public Expression CompiledExpressionForAvailableInDataEntryUiThemes
		{
			get { return _metaPropertyProvider.GetAttributeExpression(MetaPropertyKey, "AvailableInDataEntryUiThemes"); }
		}

		public IEnumerable<MetaPropertyKey> GetAvailableInDataEntryUiThemesDependenciesRecursive()
		{
			return _metaPropertyProvider.GetDependenciesRecursive(MetaPropertyKey, "AvailableInDataEntryUiThemes");
		}

		public string AvailableInFieldComputerThemes
		{
			get { return (string)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "AvailableInFieldComputerThemes"); }
		}

		public bool HasAvailableInFieldComputerThemes
		{
			get { return _metaPropertyProvider.HasNonEmptyAttributeExpression(MetaPropertyKey, "AvailableInFieldComputerThemes"); }
		}

		/// <summary>
		/// Like the other theme families, a null delegate result reads as false here.
		/// </summary>
		public bool InvokeAvailableInFieldComputerThemes(IPropertyTemplateContextExpressionScope scope)
		{
			return (bool)(_metaPropertyProvider.GetAttributeExpression(MetaPropertyKey, "AvailableInFieldComputerThemes").Invoke(scope) ?? false);
		}

		public Expression CompiledExpressionForAvailableInFieldComputerThemes
		{
			get { return _metaPropertyProvider.GetAttributeExpression(MetaPropertyKey, "AvailableInFieldComputerThemes"); }
		}

		public IEnumerable<MetaPropertyKey> GetAvailableInFieldComputerThemesDependenciesRecursive()
		{
			return _metaPropertyProvider.GetDependenciesRecursive(MetaPropertyKey, "AvailableInFieldComputerThemes");
		}

		public string AvailableInGraphThemes
		{
			get { return (string)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "AvailableInGraphThemes"); }
		}

		public bool HasAvailableInGraphThemes
		{
			get { return _metaPropertyProvider.HasNonEmptyAttributeExpression(MetaPropertyKey, "AvailableInGraphThemes"); }
		}

		/// <summary>
		/// The graph-theme Invoke coerces null to false in the same way as its siblings.
		/// </summary>
		public bool InvokeAvailableInGraphThemes(IPropertyTemplateContextExpressionScope scope)
		{
			return (bool)(_metaPropertyProvider.GetAttributeExpression(MetaPropertyKey, "AvailableInGraphThemes").Invoke(scope) ?? false);
		}

		public Expression CompiledExpressionForAvailableInGraphThemes
		{
			get { return _metaPropertyProvider.GetAttributeExpression(MetaPropertyKey, "AvailableInGraphThemes"); }
		}

		public IEnumerable<MetaPropertyKey> GetAvailableInGraphThemesDependenciesRecursive()
		{
			return _metaPropertyProvider.GetDependenciesRecursive(MetaPropertyKey, "AvailableInGraphThemes");
		}

		public string AvailableInReportThemes
		{
			get { return (string)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "AvailableInReportThemes"); }
		}

		public bool HasAvailableInReportThemes
		{
			get { return _metaPropertyProvider.HasNonEmptyAttributeExpression(MetaPropertyKey, "AvailableInReportThemes"); }
		}

		/// <summary>
		/// The report-theme Invoke coerces null to false in the same way as its siblings.
		/// </summary>
		public bool InvokeAvailableInReportThemes(IPropertyTemplateContextExpressionScope scope)
		{
			return (bool)(_metaPropertyProvider.GetAttributeExpression(MetaPropertyKey, "AvailableInReportThemes").Invoke(scope) ?? false);
		}

		public Expression CompiledExpressionForAvailableInReportThemes
		{
			get { return _metaPropertyProvider.GetAttributeExpression(MetaPropertyKey, "AvailableInReportThemes"); }
		}

		public IEnumerable<MetaPropertyKey> GetAvailableInReportThemesDependenciesRecursive()
		{
			return _metaPropertyProvider.GetDependenciesRecursive(MetaPropertyKey, "AvailableInReportThemes");
		}

		/// <summary>
		/// Plain string attribute; unlike AfterChanged's neighbours with families, it has no Has,
		/// Invoke or dependency members.
		/// </summary>
		public string BeforeChanged
		{
			get { return (string)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "BeforeChanged"); }
		}

		public string BridgeMappingRequired
		{
			get { return (string)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "BridgeMappingRequired"); }
		}

		public bool HasBridgeMappingRequired
		{
			get { return _metaPropertyProvider.HasNonEmptyAttributeExpression(MetaPropertyKey, "BridgeMappingRequired"); }
		}

		/// <summary>
		/// This family's Invoke takes the general IExpressionScope, unlike the template-context
		/// families above, yet still coerces null to false.
		/// </summary>
		public bool InvokeBridgeMappingRequired(IExpressionScope scope)
		{
			return (bool)(_metaPropertyProvider.GetAttributeExpression(MetaPropertyKey, "BridgeMappingRequired").Invoke(scope) ?? false);
		}

		public Expression CompiledExpressionForBridgeMappingRequired
		{
			get { return _metaPropertyProvider.GetAttributeExpression(MetaPropertyKey, "BridgeMappingRequired"); }
		}

		public IEnumerable<MetaPropertyKey> GetBridgeMappingRequiredDependenciesRecursive()
		{
			return _metaPropertyProvider.GetDependenciesRecursive(MetaPropertyKey, "BridgeMappingRequired");
		}

		public string BullhornInspectionType
		{
			get { return (string)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "BullhornInspectionType"); }
		}

		public string CaptionExpression
		{
			get { return (string)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "CaptionExpression"); }
		}

		public bool HasCaptionExpression
		{
			get { return _metaPropertyProvider.HasNonEmptyAttributeExpression(MetaPropertyKey, "CaptionExpression"); }
		}

		/// <summary>
		/// A string-valued expression: the result is cast without coercion, so a null result comes
		/// back as null and a non-string result throws InvalidCastException.
		/// </summary>
		public string InvokeCaptionExpression(IExpressionScope scope)
		{
			return (string)_metaPropertyProvider.GetAttributeExpression(MetaPropertyKey, "CaptionExpression").Invoke(scope);
		}

		public Expression CompiledExpressionForCaptionExpression
		{
			get { return _metaPropertyProvider.GetAttributeExpression(MetaPropertyKey, "CaptionExpression"); }
		}

		public IEnumerable<MetaPropertyKey> GetCaptionExpressionDependenciesRecursive()
		{
			return _metaPropertyProvider.GetDependenciesRecursive(MetaPropertyKey, "CaptionExpression");
		}

		public string ChangeConfirmationExpression
		{
			get { return (string)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "ChangeConfirmationExpression"); }
		}

		public bool HasChangeConfirmationExpression
		{
			get { return _metaPropertyProvider.HasNonEmptyAttributeExpression(MetaPropertyKey, "ChangeConfirmationExpression"); }
		}

		/// <summary>
		/// An object-valued expression: the delegate's result is returned uncast, so null and
		/// values of any type pass straight through to the caller.
		/// </summary>
		public object InvokeChangeConfirmationExpression(IGridRowExpressionScope scope)
		{
			return _metaPropertyProvider.GetAttributeExpression(MetaPropertyKey, "ChangeConfirmationExpression").Invoke(scope);
		}

	    /// <summary>
	    /// First family with a setter. This method only calls SetAttributeExpression; the string
	    /// getter above reads GetAttributeValue, a separate provider call that this method does not
	    /// touch.
	    /// </summary>
	    public void SetChangeConfirmationExpression(Expression expr)
	    {
	        _metaPropertyProvider.SetAttributeExpression(MetaPropertyKey, "ChangeConfirmationExpression", expr);
	    }

		/// <summary>
		/// Reads through the provider each time, so after SetChangeConfirmationExpression it
		/// returns whatever the provider now holds for this attribute.
		/// </summary>
		public Expression CompiledExpressionForChangeConfirmationExpression
		{
			get { return _metaPropertyProvider.GetAttributeExpression(MetaPropertyKey, "ChangeConfirmationExpression"); }
		}

		public IEnumerable<MetaPropertyKey> GetChangeConfirmationExpressionDependenciesRecursive()
		{
			return _metaPropertyProvider.GetDependenciesRecursive(MetaPropertyKey, "ChangeConfirmationExpression");
		}

		/// <summary>
		/// Same layout as ChangeConfirmationExpression: grid-row scope, object result and a setter.
		/// </summary>
		public string ChangeConfirmationWarningExpression
		{
			get { return (string)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "ChangeConfirmationWarningExpression"); }
		}

		public bool HasChangeConfirmationWarningExpression
		{
			get { return _metaPropertyProvider.HasNonEmptyAttributeExpression(MetaPropertyKey, "ChangeConfirmationWarningExpression"); }
		}

		/// <summary>
		/// Returns the raw object; interpreting it is left to the caller.
		/// </summary>
		public object InvokeChangeConfirmationWarningExpression(IGridRowExpressionScope scope)
		{
			return _metaPropertyProvider.GetAttributeExpression(MetaPropertyKey, "ChangeConfirmationWarningExpression").Invoke(scope);
		}

	    public void SetChangeConfirmationWarningExpression(Expression expr)
	    {
	        _metaPropertyProvider.SetAttributeExpression(MetaPropertyKey, "ChangeConfirmationWarningExpression", expr);
	    }

		public Expression CompiledExpressionForChangeConfirmationWarningExpression
		{
			get { return _metaPropertyProvider.GetAttributeExpression(MetaPropertyKey, "ChangeConfirmationWarningExpression"); }
		}

		public IEnumerable<MetaPropertyKey> GetChangeConfirmationWarningExpressionDependenciesRecursive()
		{
			return _metaPropertyProvider.GetDependenciesRecursive(MetaPropertyKey, "ChangeConfirmationWarningExpression");
		}

		public string ColumnDefinition
		{
			get { return (string)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "ColumnDefinition"); }
		}

		public string DateTimeHasTimeExpression
		{
			get { return (string)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "DateTimeHasTimeExpression"); }
		}

		public bool HasDateTimeHasTimeExpression
		{
			get { return _metaPropertyProvider.HasNonEmptyAttributeExpression(MetaPropertyKey, "DateTimeHasTimeExpression"); }
		}

		/// <summary>
		/// A bool expression run with the general IExpressionScope; null becomes false.
		/// </summary>
		public bool InvokeDateTimeHasTimeExpression(IExpressionScope scope)
		{
			return (bool)(_metaPropertyProvider.GetAttributeExpression(MetaPropertyKey, "DateTimeHasTimeExpression").Invoke(scope) ?? false);
		}

		public Expression CompiledExpressionForDateTimeHasTimeExpression
		{
			get { return _metaPropertyProvider.GetAttributeExpression(MetaPropertyKey, "DateTimeHasTimeExpression"); }
		}

		public IEnumerable<MetaPropertyKey> GetDateTimeHasTimeExpressionDependenciesRecursive()
		{
			return _metaPropertyProvider.GetDependenciesRecursive(MetaPropertyKey, "DateTimeHasTimeExpression");
		}

		/// <summary>
		/// Nullable decimal attributes use an unboxing cast: null stays null and a boxed decimal is
		/// returned, while a boxed value of another numeric type, such as an int, throws
		/// InvalidCastException.
		/// </summary>
		public decimal? Decimals
		{
			get { return (decimal?)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "Decimals"); }
		}

		public bool DefaultNegative
		{
			get { return (bool)(_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "DefaultNegative") ?? false); }
		}

		public string DefaultReportFieldWidthTemplate
		{
			get { return (string)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "DefaultReportFieldWidthTemplate"); }
		}

		/// <summary>
		/// The DefaultValueExpression family returns an object from Invoke and takes the general
		/// IExpressionScope, with no setter.
		/// </summary>
		public string DefaultValueExpression
		{
			get { return (string)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "DefaultValueExpression"); }
		}

		public bool HasDefaultValueExpression
		{
			get { return _metaPropertyProvider.HasNonEmptyAttributeExpression(MetaPropertyKey, "DefaultValueExpression"); }
		}

		/// <summary>
		/// The result is returned as the delegate produced it, with no cast or default.
		/// </summary>
		public object InvokeDefaultValueExpression(IExpressionScope scope)
		{
			return _metaPropertyProvider.GetAttributeExpression(MetaPropertyKey, "DefaultValueExpression").Invoke(scope);
		}

		public Expression CompiledExpressionForDefaultValueExpression
		{
			get { return _metaPropertyProvider.GetAttributeExpression(MetaPropertyKey, "DefaultValueExpression"); }
		}

		public IEnumerable<MetaPropertyKey> GetDefaultValueExpressionDependenciesRecursive()
		{
			return _metaPropertyProvider.GetDependenciesRecursive(MetaPropertyKey, "DefaultValueExpression");
		}

		public bool DefinesEndOfRange
		{
			get { return (bool)(_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "DefinesEndOfRange") ?? false); }
		}

		public string DenyChanges
		{
			get { return (string)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "DenyChanges"); }
		}

		public string DerivedField
		{
			get { return (string)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "DerivedField"); }
		}

		/// <summary>
		/// GetAssociatedFields reads this same attribute itself and splits it; here the unsplit
		/// string is returned.
		/// </summary>
		public string DetailInspectionOnOffPair
		{
			get { return (string)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "DetailInspectionOnOffPair"); }
		}

		/// <summary>
		/// Unboxing cast as with Decimals: a boxed type other than decimal throws.
		/// </summary>
		public decimal? DisplayDecimalsInSummaryReport
		{
			get { return (decimal?)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "DisplayDecimalsInSummaryReport"); }
		}

		public string DisplayValueExpression
		{
			get { return (string)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "DisplayValueExpression"); }
		}

		public bool HasDisplayValueExpression
		{
			get { return _metaPropertyProvider.HasNonEmptyAttributeExpression(MetaPropertyKey, "DisplayValueExpression"); }
		}

		/// <summary>
		/// Grid-row scope and uncast object result, the same as the other display and output
		/// families.
		/// </summary>
		public object InvokeDisplayValueExpression(IGridRowExpressionScope scope)
		{
			return _metaPropertyProvider.GetAttributeExpression(MetaPropertyKey, "DisplayValueExpression").Invoke(scope);
		}

	    /// <summary>
	    /// Replaces the compiled delegate in the provider; the string getter is a separate provider
	    /// read.
	    /// </summary>
	    public void SetDisplayValueExpression(Expression expr)
	    {
	        _metaPropertyProvider.SetAttributeExpression(MetaPropertyKey, "DisplayValueExpression", expr);
	    }

		public Expression CompiledExpressionForDisplayValueExpression
		{
			get { return _metaPropertyProvider.GetAttributeExpression(MetaPropertyKey, "DisplayValueExpression"); }
		}

		public IEnumerable<MetaPropertyKey> GetDisplayValueExpressionDependenciesRecursive()
		{
			return _metaPropertyProvider.GetDependenciesRecursive(MetaPropertyKey, "DisplayValueExpression");
		}

		public bool EnableChangeLog
		{
			get { return (bool)(_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "EnableChangeLog") ?? false); }
		}

		public string EnabledCondition
		{
			get { return (string)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "EnabledCondition"); }
		}

		public bool HasEnabledCondition
		{
			get { return _metaPropertyProvider.HasNonEmptyAttributeExpression(MetaPropertyKey, "EnabledCondition"); }
		}

		/// <summary>
		/// A bool condition on the grid-row scope; a null result reads as false, so an expression
		/// that yields nothing counts as not enabled.
		/// </summary>
		public bool InvokeEnabledCondition(IGridRowExpressionScope scope)
		{
			return (bool)(_metaPropertyProvider.GetAttributeExpression(MetaPropertyKey, "EnabledCondition").Invoke(scope) ?? false);
		}

	    /// <summary>
	    /// The Invoke and delegate getter read through the provider, so they see the expression set
	    /// here on their next call.
	    /// </summary>
	    public void SetEnabledCondition(Expression expr)
	    {
	        _metaPropertyProvider.SetAttributeExpression(MetaPropertyKey, "EnabledCondition", expr);
	    }

		public Expression CompiledExpressionForEnabledCondition
		{
			get { return _metaPropertyProvider.GetAttributeExpression(MetaPropertyKey, "EnabledCondition"); }
		}

		public IEnumerable<MetaPropertyKey> GetEnabledConditionDependenciesRecursive()
		{
			return _metaPropertyProvider.GetDependenciesRecursive(MetaPropertyKey, "EnabledCondition");
		}

		public string EntryRequiredExpression
		{
			get { return (string)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "EntryRequiredExpression"); }
		}

		public bool HasEntryRequiredExpression
		{
			get { return _metaPropertyProvider.HasNonEmptyAttributeExpression(MetaPropertyKey, "EntryRequiredExpression"); }
		}

		/// <summary>
		/// A bool on the template-context scope, coerced from null to false like the theme
		/// families.
		/// </summary>
		public bool InvokeEntryRequiredExpression(IPropertyTemplateContextExpressionScope scope)
		{
			return (bool)(_metaPropertyProvider.GetAttributeExpression(MetaPropertyKey, "EntryRequiredExpression").Invoke(scope) ?? false);
		}

		public Expression CompiledExpressionForEntryRequiredExpression
		{
			get { return _metaPropertyProvider.GetAttributeExpression(MetaPropertyKey, "EntryRequiredExpression"); }
		}

		public IEnumerable<MetaPropertyKey> GetEntryRequiredExpressionDependenciesRecursive()
		{
			return _metaPropertyProvider.GetDependenciesRecursive(MetaPropertyKey, "EntryRequiredExpression");
		}

		public string ExcludeFromBridge
		{
			get { return (string)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "ExcludeFromBridge"); }
		}

		public string ExcludeFromDataEntry
		{
			get { return (string)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "ExcludeFromDataEntry"); }
		}

		public bool ExcludeFromFilters
		{
			get { return (bool)(_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "ExcludeFromFilters") ?? false); }
		}

		public string ExcludeFromReport
		{
			get { return (string)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "ExcludeFromReport"); }
		}

		/// <summary>
		/// Enum-typed attributes use a nullable unboxing cast: null stays null, and any other
		/// stored object has to be a boxed value the runtime can unbox to that enum, or the cast
		/// throws InvalidCastException.
		/// </summary>
		public FieldComputerACDC? FieldComputerACDC
		{
			get { return (FieldComputerACDC?)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "FieldComputerACDC"); }
		}

		public string FieldComputerDataType
		{
			get { return (string)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "FieldComputerDataType"); }
		}

		public string FieldComputerDisplayLines
		{
			get { return (string)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "FieldComputerDisplayLines"); }
		}

		public FieldComputerDVMSetting? FieldComputerDVMSetting
		{
			get { return (FieldComputerDVMSetting?)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "FieldComputerDVMSetting"); }
		}

		/// <summary>
		/// The property name and the literal differ from the enum type's name; the literal matches
		/// the property name.
		/// </summary>
		public FieldComputerMinimumVoltmeterRangeType? FieldComputerMinimumVoltmeterRange
		{
			get { return (FieldComputerMinimumVoltmeterRangeType?)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "FieldComputerMinimumVoltmeterRange"); }
		}

		public string FieldComputerOnOffLabel
		{
			get { return (string)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "FieldComputerOnOffLabel"); }
		}

		public string FieldComputerPostProcessing
		{
			get { return (string)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "FieldComputerPostProcessing"); }
		}

		public string FieldComputerShortCaption
		{
			get { return (string)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "FieldComputerShortCaption"); }
		}

		public string FieldComputerSubTableSortField
		{
			get { return (string)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "FieldComputerSubTableSortField"); }
		}

		public string FieldComputerSurveyGroupCaptionSuffixField
		{
			get { return (string)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "FieldComputerSurveyGroupCaptionSuffixField"); }
		}

		public FieldComputerSurveyGroupMergeMethodType? FieldComputerSurveyGroupMergeMethod
		{
			get { return (FieldComputerSurveyGroupMergeMethodType?)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "FieldComputerSurveyGroupMergeMethod"); }
		}

		/// <summary>
		/// Unset reads as null, not as the enum's default value.
		/// </summary>
		public FieldEditorType? FieldEditorType
		{
			get { return (FieldEditorType?)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "FieldEditorType"); }
		}

		public FieldOriginType? FieldOriginType
		{
			get { return (FieldOriginType?)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "FieldOriginType"); }
		}

		public FieldType? FieldType
		{
			get { return (FieldType?)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "FieldType"); }
		}

		public FilterOperatorType? FilterOperator
		{
			get { return (FilterOperatorType?)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "FilterOperator"); }
		}

		public bool ForceUpperCase
		{
			get { return (bool)(_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "ForceUpperCase") ?? false); }
		}

		public string ForeignTargetOverride
		{
			get { return (string)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "ForeignTargetOverride"); }
		}

		public string GraphDistanceEventFields
		{
			get { return (string)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "GraphDistanceEventFields"); }
		}

		public string GraphDistanceEvents
		{
			get { return (string)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "GraphDistanceEvents"); }
		}

		public string GraphEventCode
		{
			get { return (string)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "GraphEventCode"); }
		}

		public GraphLineStyle? GraphLineStyle
		{
			get { return (GraphLineStyle?)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "GraphLineStyle"); }
		}

		public bool GraphPlotMostRecentValue
		{
			get { return (bool)(_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "GraphPlotMostRecentValue") ?? false); }
		}

		public string GraphShortCaption
		{
			get { return (string)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "GraphShortCaption"); }
		}

		public string GraphTimeEventFields
		{
			get { return (string)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "GraphTimeEventFields"); }
		}

		public string GraphTimeEvents
		{
			get { return (string)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "GraphTimeEvents"); }
		}

		/// <summary>
		/// Unset reads as false.
		/// </summary>
		public bool Hide
		{
			get { return (bool)(_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "Hide") ?? false); }
		}

		/// <summary>
		/// One of the three expressions unioned by GetFieldLevelDependenciesRecursive.
		/// </summary>
		public string InheritedOutputExpression
		{
			get { return (string)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "InheritedOutputExpression"); }
		}

		public bool HasInheritedOutputExpression
		{
			get { return _metaPropertyProvider.HasNonEmptyAttributeExpression(MetaPropertyKey, "InheritedOutputExpression"); }
		}

		/// <summary>
		/// Uncast object result on the grid-row scope.
		/// </summary>
		public object InvokeInheritedOutputExpression(IGridRowExpressionScope scope)
		{
			return _metaPropertyProvider.GetAttributeExpression(MetaPropertyKey, "InheritedOutputExpression").Invoke(scope);
		}

	    /// <summary>
	    /// Changing this expression through the provider changes one of the inputs that
	    /// GetFieldLevelDependenciesRecursive traces.
	    /// </summary>
	    public void SetInheritedOutputExpression(Expression expr)
	    {
	        _metaPropertyProvider.SetAttributeExpression(MetaPropertyKey, "InheritedOutputExpression", expr);
	    }

		public Expression CompiledExpressionForInheritedOutputExpression
		{
			get { return _metaPropertyProvider.GetAttributeExpression(MetaPropertyKey, "InheritedOutputExpression"); }
		}

		public IEnumerable<MetaPropertyKey> GetInheritedOutputExpressionDependenciesRecursive()
		{
			return _metaPropertyProvider.GetDependenciesRecursive(MetaPropertyKey, "InheritedOutputExpression");
		}

		public bool IsDetailInspectionOffColumn
		{
			get { return (bool)(_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "IsDetailInspectionOffColumn") ?? false); }
		}

		/// <summary>
		/// Coalesces unset to false. GetAssociatedFields does not use this property; it reads the
		/// attribute itself as bool?.
		/// </summary>
		public bool IsDetailInspectionOnColumn
		{
			get { return (bool)(_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "IsDetailInspectionOnColumn") ?? false); }
		}

		public bool IsIntelligentKey
		{
			get { return (bool)(_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "IsIntelligentKey") ?? false); }
		}

		public bool IsNonIntelligentKeyMilepostForBridgeImport
		{
			get { return (bool)(_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "IsNonIntelligentKeyMilepostForBridgeImport") ?? false); }
		}

		public bool IsTelluricProperty
		{
			get { return (bool)(_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "IsTelluricProperty") ?? false); }
		}

		public bool IsTimeFrame
		{
			get { return (bool)(_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "IsTimeFrame") ?? false); }
		}

		public bool IsXmlDerivedType
		{
			get { return (bool)(_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "IsXmlDerivedType") ?? false); }
		}

		public bool LimitDecimalsInSummaryReport
		{
			get { return (bool)(_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "LimitDecimalsInSummaryReport") ?? false); }
		}

		public string MilepostAlphaColumn
		{
			get { return (string)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "MilepostAlphaColumn"); }
		}

		public MilepostFormat? MilepostFormat
		{
			get { return (MilepostFormat?)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "MilepostFormat"); }
		}

		public string MilepostPipelineIdColumn
		{
			get { return (string)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "MilepostPipelineIdColumn"); }
		}

		public string MilepostPointColumn
		{
			get { return (string)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "MilepostPointColumn"); }
		}

		public string MiniGridFilterCursor
		{
			get { return (string)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "MiniGridFilterCursor"); }
		}

		public string MiniGridFilterField
		{
			get { return (string)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "MiniGridFilterField"); }
		}

		public bool NonConstrainedForeignKey
		{
			get { return (bool)(_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "NonConstrainedForeignKey") ?? false); }
		}

		/// <summary>
		/// A bool read from the attribute named Nullable; an unset value reports false.
		/// </summary>
		public bool Nullable
		{
			get { return (bool)(_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "Nullable") ?? false); }
		}

		/// <summary>
		/// Another of the three expressions unioned by GetFieldLevelDependenciesRecursive.
		/// </summary>
		public string OutputExpression
		{
			get { return (string)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "OutputExpression"); }
		}

		public bool HasOutputExpression
		{
			get { return _metaPropertyProvider.HasNonEmptyAttributeExpression(MetaPropertyKey, "OutputExpression"); }
		}

		public object InvokeOutputExpression(IGridRowExpressionScope scope)
		{
			return _metaPropertyProvider.GetAttributeExpression(MetaPropertyKey, "OutputExpression").Invoke(scope);
		}

	    /// <summary>
	    /// Replaces the compiled OutputExpression in the provider for this key.
	    /// </summary>
	    public void SetOutputExpression(Expression expr)
	    {
	        _metaPropertyProvider.SetAttributeExpression(MetaPropertyKey, "OutputExpression", expr);
	    }

		public Expression CompiledExpressionForOutputExpression
		{
			get { return _metaPropertyProvider.GetAttributeExpression(MetaPropertyKey, "OutputExpression"); }
		}

		public IEnumerable<MetaPropertyKey> GetOutputExpressionDependenciesRecursive()
		{
			return _metaPropertyProvider.GetDependenciesRecursive(MetaPropertyKey, "OutputExpression");
		}

		public string Parent
		{
			get { return (string)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "Parent"); }
		}

		public string PickListFilter
		{
			get { return (string)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "PickListFilter"); }
		}

		/// <summary>
		/// The third expression unioned by GetFieldLevelDependenciesRecursive.
		/// </summary>
		public string PriorityInheritedOutputExpression
		{
			get { return (string)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "PriorityInheritedOutputExpression"); }
		}

		public bool HasPriorityInheritedOutputExpression
		{
			get { return _metaPropertyProvider.HasNonEmptyAttributeExpression(MetaPropertyKey, "PriorityInheritedOutputExpression"); }
		}

		public object InvokePriorityInheritedOutputExpression(IGridRowExpressionScope scope)
		{
			return _metaPropertyProvider.GetAttributeExpression(MetaPropertyKey, "PriorityInheritedOutputExpression").Invoke(scope);
		}

	    public void SetPriorityInheritedOutputExpression(Expression expr)
	    {
	        _metaPropertyProvider.SetAttributeExpression(MetaPropertyKey, "PriorityInheritedOutputExpression", expr);
	    }

		public Expression CompiledExpressionForPriorityInheritedOutputExpression
		{
			get { return _metaPropertyProvider.GetAttributeExpression(MetaPropertyKey, "PriorityInheritedOutputExpression"); }
		}

		public IEnumerable<MetaPropertyKey> GetPriorityInheritedOutputExpressionDependenciesRecursive()
		{
			return _metaPropertyProvider.GetDependenciesRecursive(MetaPropertyKey, "PriorityInheritedOutputExpression");
		}

		/// <summary>
		/// Unboxing cast: null stays null, a non-decimal boxed number throws.
		/// </summary>
		public decimal? RangeCheckingBaseMaxValue
		{
			get { return (decimal?)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "RangeCheckingBaseMaxValue"); }
		}

		public decimal? RangeCheckingBaseMinValue
		{
			get { return (decimal?)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "RangeCheckingBaseMinValue"); }
		}

		public bool RangeCheckingEnabled
		{
			get { return (bool)(_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "RangeCheckingEnabled") ?? false); }
		}

		/// <summary>
		/// The raw string; GetAssociatedFields resolves this attribute to a key through
		/// GetRelatedProperty instead.
		/// </summary>
		public string RangeCheckingMaximumField
		{
			get { return (string)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "RangeCheckingMaximumField"); }
		}

		public string RangeCheckingMinimumField
		{
			get { return (string)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "RangeCheckingMinimumField"); }
		}

		public string ReadOnlyExpression
		{
			get { return (string)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "ReadOnlyExpression"); }
		}

		public bool HasReadOnlyExpression
		{
			get { return _metaPropertyProvider.HasNonEmptyAttributeExpression(MetaPropertyKey, "ReadOnlyExpression"); }
		}

		/// <summary>
		/// A bool on the template-context scope; a null result reads as false, so an expression
		/// that yields nothing does not make the field read-only.
		/// </summary>
		public bool InvokeReadOnlyExpression(IPropertyTemplateContextExpressionScope scope)
		{
			return (bool)(_metaPropertyProvider.GetAttributeExpression(MetaPropertyKey, "ReadOnlyExpression").Invoke(scope) ?? false);
		}

		public Expression CompiledExpressionForReadOnlyExpression
		{
			get { return _metaPropertyProvider.GetAttributeExpression(MetaPropertyKey, "ReadOnlyExpression"); }
		}

		public IEnumerable<MetaPropertyKey> GetReadOnlyExpressionDependenciesRecursive()
		{
			return _metaPropertyProvider.GetDependenciesRecursive(MetaPropertyKey, "ReadOnlyExpression");
		}

		public string RecalculatesSiblingRecords
		{
			get { return (string)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "RecalculatesSiblingRecords"); }
		}

		public string ReportAllowResize
		{
			get { return (string)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "ReportAllowResize"); }
		}

		public string RequiredIfSeries
		{
			get { return (string)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "RequiredIfSeries"); }
		}

		public string ResolvedValueExpression
		{
			get { return (string)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "ResolvedValueExpression"); }
		}

		public bool HasResolvedValueExpression
		{
			get { return _metaPropertyProvider.HasNonEmptyAttributeExpression(MetaPropertyKey, "ResolvedValueExpression"); }
		}

		/// <summary>
		/// Uncast object result on the grid-row scope.
		/// </summary>
		public object InvokeResolvedValueExpression(IGridRowExpressionScope scope)
		{
			return _metaPropertyProvider.GetAttributeExpression(MetaPropertyKey, "ResolvedValueExpression").Invoke(scope);
		}

	    /// <summary>
	    /// Replaces the compiled delegate in the provider for this key and attribute.
	    /// </summary>
	    public void SetResolvedValueExpression(Expression expr)
	    {
	        _metaPropertyProvider.SetAttributeExpression(MetaPropertyKey, "ResolvedValueExpression", expr);
	    }

		public Expression CompiledExpressionForResolvedValueExpression
		{
			get { return _metaPropertyProvider.GetAttributeExpression(MetaPropertyKey, "ResolvedValueExpression"); }
		}

		public IEnumerable<MetaPropertyKey> GetResolvedValueExpressionDependenciesRecursive()
		{
			return _metaPropertyProvider.GetDependenciesRecursive(MetaPropertyKey, "ResolvedValueExpression");
		}

		public bool ShowTimeInMilliseconds
		{
			get { return (bool)(_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "ShowTimeInMilliseconds") ?? false); }
		}

		public string ShuntFactor
		{
			get { return (string)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "ShuntFactor"); }
		}

		public string ShuntRating
		{
			get { return (string)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "ShuntRating"); }
		}

		public string ShuntRead
		{
			get { return (string)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "ShuntRead"); }
		}

		public string ShuntResistance
		{
			get { return (string)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "ShuntResistance"); }
		}

		/// <summary>
		/// Unboxing cast: only null or a boxed decimal is accepted.
		/// </summary>
		public decimal? Size
		{
			get { return (decimal?)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "Size"); }
		}

		public bool SkipOnEnterKey
		{
			get { return (bool)(_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "SkipOnEnterKey") ?? false); }
		}

		public SqlDataType? SqlDataType
		{
			get { return (SqlDataType?)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "SqlDataType"); }
		}

		public bool SuppressRepeatedValues
		{
			get { return (bool)(_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "SuppressRepeatedValues") ?? false); }
		}

		public string ToolTip
		{
			get { return (string)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "ToolTip"); }
		}

		public string UnitOfMeasure
		{
			get { return (string)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "UnitOfMeasure"); }
		}

		public bool HasUnitOfMeasure
		{
			get { return _metaPropertyProvider.HasNonEmptyAttributeExpression(MetaPropertyKey, "UnitOfMeasure"); }
		}

		/// <summary>
		/// A string-valued expression on the general scope: null comes back as null and a
		/// non-string result throws InvalidCastException.
		/// </summary>
		public string InvokeUnitOfMeasure(IExpressionScope scope)
		{
			return (string)_metaPropertyProvider.GetAttributeExpression(MetaPropertyKey, "UnitOfMeasure").Invoke(scope);
		}

		public Expression CompiledExpressionForUnitOfMeasure
		{
			get { return _metaPropertyProvider.GetAttributeExpression(MetaPropertyKey, "UnitOfMeasure"); }
		}

		public IEnumerable<MetaPropertyKey> GetUnitOfMeasureDependenciesRecursive()
		{
			return _metaPropertyProvider.GetDependenciesRecursive(MetaPropertyKey, "UnitOfMeasure");
		}

		public string UserDefinedDerivationDefinition
		{
			get { return (string)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "UserDefinedDerivationDefinition"); }
		}

		public string UserEnabledExpression
		{
			get { return (string)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "UserEnabledExpression"); }
		}

		public bool HasUserEnabledExpression
		{
			get { return _metaPropertyProvider.HasNonEmptyAttributeExpression(MetaPropertyKey, "UserEnabledExpression"); }
		}

		/// <summary>
		/// A bool on the grid-row scope; a null result reads as false.
		/// </summary>
		public bool InvokeUserEnabledExpression(IGridRowExpressionScope scope)
		{
			return (bool)(_metaPropertyProvider.GetAttributeExpression(MetaPropertyKey, "UserEnabledExpression").Invoke(scope) ?? false);
		}

	    /// <summary>
	    /// Stores the delegate in the provider, where the Invoke and delegate getter above read it.
	    /// </summary>
	    public void SetUserEnabledExpression(Expression expr)
	    {
	        _metaPropertyProvider.SetAttributeExpression(MetaPropertyKey, "UserEnabledExpression", expr);
	    }

		public Expression CompiledExpressionForUserEnabledExpression
		{
			get { return _metaPropertyProvider.GetAttributeExpression(MetaPropertyKey, "UserEnabledExpression"); }
		}

		public IEnumerable<MetaPropertyKey> GetUserEnabledExpressionDependenciesRecursive()
		{
			return _metaPropertyProvider.GetDependenciesRecursive(MetaPropertyKey, "UserEnabledExpression");
		}

		public string Version7MigrationHelperName
		{
			get { return (string)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "Version7MigrationHelperName"); }
		}

		public string Version7Name
		{
			get { return (string)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "Version7Name"); }
		}

		public string Version7Type
		{
			get { return (string)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "Version7Type"); }
		}

		public bool WarnOnFutureDate
		{
			get { return (bool)(_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "WarnOnFutureDate") ?? false); }
		}

		/// <summary>
		/// A cast to a reference type: null passes through, and an object of any other type throws
		/// InvalidCastException.
		/// </summary>
		public MetaPropertiesItemPickListDefinition PickListDefinition
		{
			get { return (MetaPropertiesItemPickListDefinition)_metaPropertyProvider.GetAttributeValue(MetaPropertyKey, "PickListDefinition"); }
		}
		/// <summary>
		/// Touches only the key, not the provider.
		/// </summary>
		public override string ToString()
		{
			return MetaPropertyKey.ToString();
		}
	}
}
