/*
 * Records that a user has a pipeline selected; equality ignores Id and compares only PipelineId
 * and UserId.
 */
using System;

namespace Ixrorio.Contracts.Domain.RightOfWaySelection.Results
{
	public class SelectedPipelineResult : IEquatable<SelectedPipelineResult>
	{
		public virtual Guid Id { get; set; }
		public virtual Guid PipelineId { get; set; }
		public virtual Guid UserId { get; set; }

		public bool Equals( SelectedPipelineResult other )
		{
			if( ReferenceEquals( null, other ) )
				return false;
			if( ReferenceEquals( this, other ) )
				return true;
			// Two rows with different storage Ids but the same pipeline and user are equal.
			return other.PipelineId.Equals( PipelineId ) && other.UserId.Equals( UserId );
		}

		public override bool Equals( object obj )
		{
			if( ReferenceEquals( null, obj ) )
				return false;
			if( ReferenceEquals( this, obj ) )
				return true;
			// Exact type match is required, so derived types are never equal to this one.
			if( obj.GetType() != typeof    (SelectedPipelineResult ) )
				return false;
			return Equals( (SelectedPipelineResult)obj );
		}

		public override int GetHashCode()
		{
			// Multiplying by 397 before the XOR keeps swapped PipelineId and UserId values from
			// giving the same hash.
			return (PipelineId.GetHashCode() * 397) ^ UserId.GetHashCode();
		}

		public static bool operator ==( SelectedPipelineResult left, SelectedPipelineResult right )
		{
			return Equals( left, right);
		}

		public static bool operator !=( SelectedPipelineResult left, SelectedPipelineResult right )
		{
			return !Equals( left, right );
		}
	}
}
