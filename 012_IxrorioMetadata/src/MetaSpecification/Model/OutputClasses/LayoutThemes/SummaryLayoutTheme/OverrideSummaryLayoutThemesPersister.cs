/*
 * Saves one summary layout item as a theme override record. Save builds an entity from the item
 * and sets its owner from the access level. It then serializes the entity's content into the
 * stored field and merges the entity through the override repository. Failures do not throw: any
 * exception is wrapped in a failed CommandResult. The steps match the additions persister, except
 * that the entity is always flagged as an override.
 */
using System;
using Meldemex.Core.Commands;
using Meldemex.Core.Serialization;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.Summary;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Layouts;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.LayoutThemes.SummaryLayoutTheme
{
	public class OverrideSummaryLayoutThemesPersister : IOverrideSummaryLayoutThemesPersister
	{
		private readonly ISummaryThemeOverrideRepository _summaryThemeOverrideRepository;
		private readonly IObjectSerializer _serializer;

		public OverrideSummaryLayoutThemesPersister(
			ISummaryThemeOverrideRepository summaryThemeOverrideRepository,
			IObjectSerializer serializer)
		{
			_summaryThemeOverrideRepository = summaryThemeOverrideRepository;
			_serializer = serializer;
		}

		public CommandResult Save(SummaryLayoutItem item, Guid userId)
		{
			try
			{
				var themeEntity = GetSummaryThemeEntity(item);
				// A Public theme has no owner (null). Every other access level is owned by the
				// saving userId, which replaces the UserProfileId copied from the item.
				themeEntity.UserProfileId = themeEntity.ThemeAccessLevel == ThemeAccessLevel.Public ? (Guid?) null : userId;
				// The fields are serialized into the entity's stored content before Merge, so the
				// record and its content agree.
				var serializedContent = themeEntity.GetSerializedContent(_serializer);
				themeEntity.SetSerializedContent(serializedContent);

				_summaryThemeOverrideRepository.Merge(themeEntity);
				return CommandResult.Ok;
			}
			catch (Exception ex)
			{
				return new CommandResult(ex, false);
			}
		}

		/// <summary>
		/// Field-by-field copy with Id kept, so Merge receives the same key the item already has.
		/// </summary>
		private static SummaryThemeOverride GetSummaryThemeEntity(SummaryLayoutItem item)
		{
			var themeEntity = new SummaryThemeOverride
			{
				BasedOnMode = item.BasedOnMode,
				ColumnField = item.ColumnField,
				FacilitySpecificOutputId = item.FacilitySpecificOutputId,
				IsInstalled = item.IsInstalled,
				IsOverride = true,
				Name = item.Name,
				PaperSettings = item.PaperSettings,
				PrintOptions = item.PrintOptions,
				RowFields = item.RowFields,
				Summations = item.Summations,
				ThemeAccessLevel = item.ThemeAccessLevel,
				ThemeType = item.ThemeType,
				UserProfileId = item.UserProfileId,
				Id = item.Id,
			};

			return themeEntity;
		}
	}
}
