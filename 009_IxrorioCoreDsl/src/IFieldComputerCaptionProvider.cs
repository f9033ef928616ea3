/*
 * Declares getting a caption for a DslProperty, with an overload also taking a nullable index and
 * parent keys.
 */
namespace Ixrorio.Core.Dsl
{
	#region Using Directives

	using Ixrorio.Core.Primitives;


	#endregion

	public interface IFieldComputerCaptionProvider
	{
		string GetCaption(DslProperty key);

		string GetCaption(DslProperty key, int? index, MetaParentKey[] indexParentKeys);
	}
}
