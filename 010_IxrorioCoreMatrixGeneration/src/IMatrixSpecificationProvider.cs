/*
 * Produces matrix specifications for the program's different outputs: a specification family for
 * an instance, and single specifications for routes, reports, the field computer, a module and
 * output, and an email report. Every lookup takes a matrix grid cache.
 */
using System;
using Ixrorio.Contracts.DataOutput.Queries;
using Ixrorio.Contracts.Domain.Matrix;
using Ixrorio.Contracts.Metadata.MetaModules;
using Ixrorio.Contracts.Specification;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Core.Matrix;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Core.MatrixGeneration
{
    public interface IMatrixSpecificationProvider
    {
        /// <summary>
        /// Returns a whole family, not a single specification.
        /// </summary>
        MatrixSpecificationFamily GetSpecificationFor(Guid fsoInstanceId, OutputClassType outputClass, IMatrixGridCache matrixGridCache);
        MatrixSpecification GetSpecificationForRoutes(ModuleCode moduleCode, IMatrixGridCache matrixGridCache);
        /// <summary>
        /// Report specification. With no mode given, OutputOptionsMode.Normal applies.
        /// </summary>
        MatrixReportSpecification GetSpecificationForReports(ActiveFso activeFso, IMatrixGridCache matrixGridCache, OutputOptionsMode outputOptionsMode = OutputOptionsMode.Normal);
        MatrixSpecification GetSpecificationForFieldComputer(ModuleCode moduleCode, IMatrixGridCache matrixGridCache);
        /// <summary>
        /// The only lookup that takes both an ActiveFso and a module code.
        /// </summary>
        MatrixSpecification GetSpecificationFor(ActiveFso activeFso, ModuleCode moduleCode, OutputClassType outputClass, OutputMedium medium, IMatrixGridCache matrixGridCache);
        /// <summary>
        /// Needs both the instance id and the email report id.
        /// </summary>
        MatrixReportSpecification GetSpecificationForEmailReport(Guid fsoInstanceId, IMatrixGridCache matrixGridCache, Guid emailReportId);
        MatrixSpecification Copy(MatrixSpecification specification);
    }
}
