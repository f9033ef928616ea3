/*
 * Sets up the start and end milepost properties of Series in the constructor. Each one outputs the
 * fixed text "late resolving" and takes input through an empty handler. Each also declares the
 * pipeline id and its matching point and point-alpha properties as dependencies.
 */
using Ixrorio.Core.Primitives;
using static Ixrorio.Metadata.Lanretec;
using Ixrorio.Core.Dsl;
using Meldemex.Core.Container;
using Meldemex.Core.Container.Scanning;
using Meldemex.Core.Extensions;
using Ixrorio.Core;
using Ixrorio.Core.Domain;

namespace Ixrorio.Metadata.MetaProperties.CodeInstalled
{
    using Series = Wkmk.Series;

    public class SeriesCodeInstalledPropertyConfiguration : MetaPropertyConfigBase, ICodeInstalledPropertyConfiguration
    {
		public SeriesCodeInstalledPropertyConfiguration()
		{
		
			For(Series.StartMilepost)
				.OutputExpression(
					_ => "late resolving",
					d => d
					.DependsOn(Series.PipelineId)
					.DependsOn(Series.StartPoint)
					.DependsOn(Series.StartPointAlpha))
				.InputExpression(
					(_,optionalContext,optionalCallback) => { },
					d => d
					.DependsOn(Series.PipelineId)
					.DependsOn(Series.StartPoint)
					.DependsOn(Series.StartPointAlpha));

		
			// Mirrors the start milepost with the end point and end point alpha; the output and
			// input sides list the same three dependencies.
			For(Series.EndMilepost)
				.OutputExpression(
					_ => "late resolving",
					d => d
					.DependsOn(Series.PipelineId)
					.DependsOn(Series.EndPoint)
					.DependsOn(Series.EndPointAlpha))
				.InputExpression(
					(_,optionalContext,optionalCallback) => { },
					d => d
					.DependsOn(Series.PipelineId)
					.DependsOn(Series.EndPoint)
					.DependsOn(Series.EndPointAlpha));

		}
	}
}
