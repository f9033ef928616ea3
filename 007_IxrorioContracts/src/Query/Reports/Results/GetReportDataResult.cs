/*
 * Immutable result pairing an array of matrix rows with a matrix property configuration; both are
 * set only by the constructor and stored as passed, without null checks.
 */
using Ixrorio.Core.Matrix;

namespace Ixrorio.Contracts.Query.Reports.Results
{
   public class GetReportDataResult
   {
      public GetReportDataResult(IMatrixRow[] matrixRows, IMatrixPropertyConfiguration matrixConfiguration)
      {
         MatrixRows = matrixRows;
         MatrixConfiguration = matrixConfiguration;
      }

      public IMatrixRow[] MatrixRows { get; private set; }
      public IMatrixPropertyConfiguration MatrixConfiguration { get; private set; }
   }
}
