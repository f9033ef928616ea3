/*
 * Tree node that holds an owner key and its child nodes. Children are appended in call order and
 * exposed as a sequence, with no check for duplicates or cycles.
 */
using System.Collections.Generic;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.PropertySources
{
	public class OwnerKeyAndDescendantList
	{
		private readonly IList<OwnerKeyAndDescendantList> _descendants = new List<OwnerKeyAndDescendantList>();

		public OwnerKeyAndDescendantList(OwnerKey ownerKey)
		{
			OwnerKey = ownerKey;
		}

		public OwnerKey OwnerKey { get; private set; }

		public IEnumerable<OwnerKeyAndDescendantList> Descendants
		{
			get { return _descendants; }
		}

		public void AddDescendant(OwnerKeyAndDescendantList ownerKey)
		{
			_descendants.Add(ownerKey);
		}
	}
}
