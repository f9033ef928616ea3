/*
 * Turns meta property keys into matrix property definitions. Each key gets a standard definition
 * from IMetaPropertyMatrixDefinitionCreator, plus one trait definition for each installed trait
 * config model that applies to it. A trait definition's key reuses the property's parent and
 * property, with the trait type's name added as a third part. Each build call shares one HashSet
 * of processed keys, so every MatrixProperty is defined at most once and the first definition
 * produced wins. Trait definitions wrap the config model's expressions, passing in the property's
 * metadata model and the matrix scope cast to IGridRowExpressionScope.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Container;
using Ixrorio.Core.Matrix;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Configuration
{
	public class TraitDataConfigurator : ITraitDataConfigurator
	{
		private readonly IEnumerable<IInstalledTraitConfiguration>
			_installedTraitConfigModelProviders;

		private readonly IFactory<IMetaPropertyProviderModel> _metaPropertyProviderModelFactory;
		private readonly IMetaPropertyMatrixDefinitionCreator _metaPropertyMatrixDefinitionCreator;

		public TraitDataConfigurator(
			IEnumerable<IInstalledTraitConfiguration> installedTraitConfigModelProviders,
			IFactory<IMetaPropertyProviderModel> metaPropertyProviderModelFactory,
			IMetaPropertyMatrixDefinitionCreator metaPropertyMatrixDefinitionCreator)
		{
			_installedTraitConfigModelProviders = installedTraitConfigModelProviders;
			_metaPropertyProviderModelFactory = metaPropertyProviderModelFactory;
			_metaPropertyMatrixDefinitionCreator = metaPropertyMatrixDefinitionCreator;
		}

		public IEnumerable<MatrixPropertyDefinition> BuildMatrixPropertyDefinitionsWithTraits(
			IEnumerable<MetaPropertyKey> properties,
			IEnumerable<MatrixProperty> dependencyProperties = null)
		{
			var definitions = new List<MatrixPropertyDefinition>();
			var processed = new HashSet<MatrixProperty>();
			// An empty trait-name array means no filter, so every applicable trait of each
			// property is added.
			var names = Enumerable.Empty<string>().ToArray();
			BuildDefinitions(properties, definitions, processed, names);

			// Dependencies run after the main properties and share the same processed set, so a
			// dependency key that was already produced keeps its earlier definition.
			BuildDependencyDefinitions(dependencyProperties, definitions, processed);

			return definitions.ToArray();
		}

		public IEnumerable<MatrixPropertyDefinition> BuildMatrixPropertyDefinitionsWithValueTrait(
			IEnumerable<MetaPropertyKey> properties,
			IEnumerable<string> traitNames)
		{
			var definitions = new List<MatrixPropertyDefinition>();
			var processed = new HashSet<MatrixProperty>();
			// Unlike the method above, no standard definitions are built here, only trait
			// definitions limited to these names; for example, ["Value"] against models for the
			// Value and X traits yields only the Value definition, and an empty list yields both.
			var names = traitNames.ToArray();

			foreach (var property in properties)
			{
				BuildTraitDefinitions(property, definitions, processed, names);
			}

			return definitions.ToArray();
		}

		private void BuildDependencyDefinitions(
			IEnumerable<MatrixProperty> dependencyProperties,
			List<MatrixPropertyDefinition> definitions,
			HashSet<MatrixProperty> processed)
		{
			// A null dependency list, which is the parameter's default, adds nothing.
			if (dependencyProperties == null)
			{
				return;
			}

			foreach (var dependencyProperty in dependencyProperties)
			{
				BuildTraitDefinition(dependencyProperty, definitions, processed);
			}
		}

		private void BuildDefinitions(IEnumerable<MetaPropertyKey> properties,
			List<MatrixPropertyDefinition> definitions,
			HashSet<MatrixProperty> processed,
			string[] traitNames)
		{
			foreach (var metaPropertyKey in properties)
			{
				BuildStandardDefinition(metaPropertyKey, definitions, processed);
				BuildTraitDefinitions(metaPropertyKey, definitions, processed, traitNames);
			}
		}

		private void BuildStandardDefinition(MetaPropertyKey metaPropertyKey,
			ICollection<MatrixPropertyDefinition> definitions, ISet<MatrixProperty> processed)
		{
			var matrixPropertyKey = metaPropertyKey.ToMatrixProperty();
			// HashSet.Add returns false for a key seen before, so a property listed twice gets a
			// single standard definition; its trait keys are deduplicated the same way.
			var isAdded = processed.Add(matrixPropertyKey);

			if (isAdded == false)
			{
				return;
			}

			var standardDefinition =
				_metaPropertyMatrixDefinitionCreator.CreateMatrixDefinition(
					metaPropertyKey);
			definitions.Add(standardDefinition);
		}

		private void BuildTraitDefinitions(MetaPropertyKey metaPropertyKey,
			ICollection<MatrixPropertyDefinition> definitions, ISet<MatrixProperty> processed,
			string[] traitNames)
		{
			var matrixPropertyKey = metaPropertyKey.ToMatrixProperty();
			// The config models and the property model are both fetched afresh for each key,
			// because SelectMany is lazy and Create is called every time.
			var configModels = _installedTraitConfigModelProviders.SelectMany(x =>
				x.GetConfigModels());
			var keyModel =
				_metaPropertyProviderModelFactory.Create()
					.GetProperty(metaPropertyKey);

			var applicableConfigModels =
				configModels.Where(x => x.AppliesTo(metaPropertyKey));

			foreach (var model in applicableConfigModels)
			{
				// Only the type's simple Name is used, so two trait types with the same name
				// produce the same key, and the later one is skipped as processed.
				var traitNameAsString = model.TraitType.Name;

				if (traitNames.Any() &&
				    traitNames.Contains(traitNameAsString) == false)
				{
					continue;
				}

				// For example, a property with parent P and property Q, combined with the Value
				// trait, gives MatrixProperty(P, Q, "Value").
				var newTraitKey = new MatrixProperty(matrixPropertyKey.Parent,
					matrixPropertyKey.Property, traitNameAsString);
				var added = processed.Add(newTraitKey);

				if (added == false)
				{
					continue;
				}

				// A null model expression stays null; a non-null one is wrapped to capture model
				// and keyModel, and casting the scope at call time throws InvalidCastException if
				// it is not an IGridRowExpressionScope.
				var traitDefinition =
					new MatrixPropertyDefinition(newTraitKey, model.TraitValueType,
						model.OutputExpression == null
							? (Func<IMatrixScope, object>)null
							: (x) => model.OutputExpression(keyModel, (IGridRowExpressionScope)x),
						model.InheritedOutputExpression == null
							? (Func<IMatrixScope, object>)null
							: (x) => model.InheritedOutputExpression(keyModel, (IGridRowExpressionScope)x),
						model.InputExpression == null
							? (Action<IMatrixScope, object, Action>)null
							: (x, input, callback) =>
								model.InputExpression(keyModel, input, (IGridRowExpressionScope)x, callback),
						model.PriorityInheritedOutputExpression == null
							? (Func<IMatrixScope, object>)null
							:
							(x) => model.PriorityInheritedOutputExpression(keyModel, (IGridRowExpressionScope)x));

				definitions.Add(traitDefinition);
			}
		}

		/// <summary>
		/// The given key is used unchanged as the definition's key; it is converted to a
		/// MetaPropertyKey only to look up the model and the applicable config models.
		/// </summary>
		private void BuildTraitDefinition(MatrixProperty traitKey,
			ICollection<MatrixPropertyDefinition> definitions, ISet<MatrixProperty> processed)
		{
			var configModels =
				_installedTraitConfigModelProviders.SelectMany(x =>
					x.GetConfigModels());
			var keyModel =
				_metaPropertyProviderModelFactory.Create()
					.GetProperty(traitKey.ToMetaPropertyKey());

			// SingleOrDefault throws InvalidOperationException if more than one applicable config
			// model has a trait type named "Value".
			var applicableConfigModel = configModels.SingleOrDefault(x =>
				x.AppliesTo(traitKey.ToMetaPropertyKey()) &&
				x.TraitType.Name == "Value");

			// A property with no applicable Value trait gets no definition and is not marked as
			// processed.
			if (applicableConfigModel == null)
			{
				return;
			}

			// The key is marked as processed only after a config model is found, so a key skipped
			// above can still be defined later in the same build.
			var added = processed.Add(traitKey);

			if (added == false)
			{
				return;
			}

			var traitDefinition =
				new MatrixPropertyDefinition(traitKey, applicableConfigModel.TraitValueType,
					applicableConfigModel.OutputExpression == null
						? (Func<IMatrixScope, object>)null
						: (x) => applicableConfigModel.OutputExpression(keyModel,
							(IGridRowExpressionScope)x),
					applicableConfigModel.InheritedOutputExpression == null
						? (Func<IMatrixScope, object>)null
						: (x) => applicableConfigModel.InheritedOutputExpression(keyModel,
							(IGridRowExpressionScope)x),
					applicableConfigModel.InputExpression == null
						? (Action<IMatrixScope, object, Action>)null
						: (x, input, callback) =>
							applicableConfigModel.InputExpression(keyModel, input,
								(IGridRowExpressionScope)x, callback),
					applicableConfigModel.PriorityInheritedOutputExpression == null
						? (Func<IMatrixScope, object>)null
						: (x) => applicableConfigModel.PriorityInheritedOutputExpression(
							keyModel, (IGridRowExpressionScope)x));

			definitions.Add(traitDefinition);
		}
	}
}
