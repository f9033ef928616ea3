/*
 * Reads every summary theme override once, on first request, and exposes them as SummaryLayoutItem
 * values. The lazy field runs Initialize, which loads the overrides in a read-uncommitted
 * transaction. It then deserializes each override's stored content and adds it to the entity.
 * Finally it projects each entity into a new SummaryLayoutItem with IsOverride set to true. The
 * resulting array is kept for this instance's lifetime, so later saves are not reflected.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Meldemex.Core.Container;
using Meldemex.Core.Container.Scanning;
using Meldemex.Core.Data;
using Meldemex.Core.Serialization;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.Summary;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Layouts;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.LayoutThemes.SummaryLayoutTheme
{
	[ExcludeFromScan]
	public class OverrideSummaryLayoutThemesProvider : IOverrideSummaryLayoutThemesProvider
	{
		private readonly IFactory<ITransactionBoundary> _transactionFactory;
		private readonly IObjectSerializer _serializer;
		/// <summary>
		/// Thread-safe by default: concurrent first calls to GetLayouts share a single run of
		/// Initialize.
		/// </summary>
		private readonly Lazy<IEnumerable<SummaryLayoutItem>> _layoutThemes;

		public OverrideSummaryLayoutThemesProvider(
			IFactory<ITransactionBoundary> transactionFactory,
			IObjectSerializer serializer)
		{
			_transactionFactory = transactionFactory;
			_serializer = serializer;
			_layoutThemes = new Lazy<IEnumerable<SummaryLayoutItem>>(Initialize);
		}

		public IEnumerable<SummaryLayoutItem> GetLayouts()
		{
			return _layoutThemes.Value;
		}

		private IEnumerable<SummaryLayoutItem> Initialize()
		{
			var summaryThemeOverrides = _transactionFactory.Create()
				.Execute((c, a) => c.Get<ISummaryThemeOverrideRepository>().GetAll(), IsolationLevel.ReadUncommitted);

			foreach (var summaryThemeOverride in summaryThemeOverrides)
			{
				// The stored content is deserialized and added to the entity before the projection
				// below reads RowFields, Summations and the other content-backed fields.
				var summaryThemeContent = _serializer.Deserialize<SummaryThemeSerializedContent>(summaryThemeOverride.SerializedContent);
				summaryThemeOverride.AddContent(summaryThemeContent);
			}

			// ToArray takes a fixed snapshot, so callers enumerating the result many times never
			// query or rebuild the items again.
			return summaryThemeOverrides
				.Select(
					x => new SummaryLayoutItem
					{
						Id = x.Id,
						Name = x.Name,
						ThemeType = x.ThemeType,
						ThemeAccessLevel = x.ThemeAccessLevel,
						UserProfileId = x.UserProfileId,
						FacilitySpecificOutputId = x.FacilitySpecificOutputId,
						IsOverride = true,
						BasedOnMode = x.BasedOnMode,
						RowFields = x.RowFields,
						ColumnField = x.ColumnField,
						Summations = x.Summations,
						PrintOptions = x.PrintOptions,
						PaperSettings = x.PaperSettings,
						IsInstalled = x.IsInstalled
					})
				.ToArray();
		}
	}
}
