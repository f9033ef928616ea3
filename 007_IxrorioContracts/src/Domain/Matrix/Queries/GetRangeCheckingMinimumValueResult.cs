/*
 * Immutable result holding a nullable decimal that is set only through the constructor.
 */
namespace Ixrorio.Contracts.Domain.Matrix.Queries
{
	public class GetRangeCheckingMinimumValueResult
	{
		public GetRangeCheckingMinimumValueResult(decimal? value)
		{
			Value = value;
		}

		public decimal? Value { get; private set; }
	}
}
