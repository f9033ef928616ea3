/*
 * Saves one summary layout item as a theme addition record. Save copies the item into a new entity
 * and sets its owner from the access level. It then serializes the entity's content into the
 * entity's own stored field and merges the entity through the repository. Any exception is caught
 * and returned as a failed CommandResult instead of being thrown, which lets
 * SummaryLayoutThemesPersister stop at the first failed item.
 */
using System;
using Meldemex.Core.Commands;
using Meldemex.Core.Serialization;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.Summary;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Layouts;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.LayoutThemes.SummaryLayoutTheme
{
	public class AdditionsSummaryLayoutThemesPersister : IAdditionsSummaryLayoutThemesPersister
	{
		private readonly ISummaryThemeAdditionRepository _summaryThemeAdditionRepository;
		private readonly IObjectSerializer _serializer;

		public AdditionsSummaryLayoutThemesPersister(
			ISummaryThemeAdditionRepository summaryThemeAdditionRepository,
			IObjectSerializer serializer)
		{
			_summaryThemeAdditionRepository = summaryThemeAdditionRepository;
			_serializer = serializer;
		}

		public CommandResult Save(SummaryLayoutItem item, Guid userId)
		{
			try
			{
				var themeEntity = GetSummaryThemeEntity(item);
				// This overwrites the UserProfileId copied from the item. For example, a Public
				// theme gets null, and any other access level gets the caller's userId whatever
				// the item held.
				themeEntity.UserProfileId = themeEntity.ThemeAccessLevel == ThemeAccessLevel.Public ? (Guid?)null : userId;
				// Content must be serialized after the owner is set and before Merge, so that the
				// stored form matches the entity's fields.
				var serializedContent = themeEntity.GetSerializedContent(_serializer);
				themeEntity.SetSerializedContent(serializedContent);

				_summaryThemeAdditionRepository.Merge(themeEntity);
				return CommandResult.Ok;
			}
			catch (Exception ex)
			{
				// The second argument marks the result as failed, and the exception travels inside
				// the result.
				return new CommandResult(ex, false);
			}
		}

		/// <summary>
		/// Copies the item field by field, including Id, so that Merge can match an existing
		/// record. IsOverride is copied unchanged, unlike in the override persister.
		/// </summary>
		private static SummaryThemeAddition GetSummaryThemeEntity(SummaryLayoutItem item)
		{
			var themeEntity = new SummaryThemeAddition
			{
				BasedOnMode = item.BasedOnMode,
				ColumnField = item.ColumnField,
				FacilitySpecificOutputId = item.FacilitySpecificOutputId,
				IsInstalled = item.IsInstalled,
				IsOverride = item.IsOverride,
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
