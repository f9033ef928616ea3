/*
 * Defines the common shape of a per-facility continuous survey naming strategy: an AppliesTo test,
 * the table and column names, and column lists. It holds the metadata model that subclasses query.
 */
using System.Collections.Generic;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.MetaProperties.Installed;

namespace Ixrorio.Metadata.ContinuousSurvey.FacilitySpecificNameStrategies {
	public abstract class ContinuousSurveyFacilitySpecificNameStrategyBase : IContinuousSurveyFacilitySpecificNameStrategy {
		/// <summary>
		/// Set once in the constructor and never replaced. It is stored exactly as passed, with no
		/// null check.
		/// </summary>
		protected readonly IMetaPropertyProviderModel MetaPropertyProviderModel;

		public abstract bool AppliesTo(FacilityCode facilityCode);
		
		public abstract IEnumerable<string> InspectionColumns { get; }
		public abstract IEnumerable<string> SurveyFolderColumns { get; }
		
		public abstract string TableName { get; }
		public abstract string SurveyFolderId { get; }
		public abstract string PlotPoint { get; }
		public abstract string Point { get; }
		public abstract string Alpha { get; }
		public abstract string OriginalPoint { get; }
		public abstract string OriginalAlpha { get; }
		public abstract string SurveyFolderTableName { get; }
		public abstract string Surveyor { get; }
		public abstract string SurveyVendor { get; }
		public abstract string PipelineId { get; }
		public abstract string SurveyName { get; }
		public abstract string SurveyDate { get; }

		protected ContinuousSurveyFacilitySpecificNameStrategyBase(IMetaPropertyProviderModel metaPropertyProviderModel) {
			MetaPropertyProviderModel = metaPropertyProviderModel;
		}

		/// <summary>
		/// Subclasses that do not override this report no reading columns. A fresh empty array is
		/// returned on every read.
		/// </summary>
		public virtual IEnumerable<string> ReadingColumns => new string[0];
	}
}
