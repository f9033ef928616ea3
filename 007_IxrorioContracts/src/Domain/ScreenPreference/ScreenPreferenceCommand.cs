/*
 * Ties a serialized preference string to one user and one screen.
 */
using System;

namespace Ixrorio.Contracts.Domain.ScreenPreference
{
	public class ScreenPreferenceCommand
	{
		public Guid UserId { get; set; }

		public Guid ScreenId { get; set; }

		public string SerializedContent { get; set; }
	}
}
