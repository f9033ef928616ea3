/*
 * Deletes entities by Guid; params accepts one Guid, several, or an array.
 */
using System;

namespace Ixrorio.Core.Domain {
	public interface IDeleteRepository  {
		void Delete( params Guid[] guids );
	}
}
