/*
 * Closed set of hierarchy node kinds built on the Enumeration base type: Pipeline 1, RightOfWay 2,
 * Folder 3 and Root 4.
 */
using System;
using Meldemex.Core.Enumeration;

namespace Ixrorio.Contracts.Domain.HierarchySelection.Primitives
{
	[Serializable]
	public class HierarchyNodeType : Enumeration<HierarchyNodeType>
	{
		/// <summary>
		/// Private, so the static fields below are the only places that create values.
		/// </summary>
		private HierarchyNodeType( int value, string displayName )
			: base( value, displayName )
		{
		}

		/// <summary>
		/// Display names can differ from field names, as RightOfWay shows as "Right Of Way".
		/// </summary>
		public static HierarchyNodeType Pipeline = new HierarchyNodeType( 1, "Pipeline" );
		public static HierarchyNodeType RightOfWay = new HierarchyNodeType( 2, "Right Of Way" );
		public static HierarchyNodeType Folder = new HierarchyNodeType( 3, "Folder" );
		public static HierarchyNodeType Root = new HierarchyNodeType( 4, "Root" );
	}
}
