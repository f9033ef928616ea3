/*
 * Component with a key, a parent key and a ToString member declared on the interface.
 */
namespace Ixrorio.Metadata.MetaSpecification.Model
{
	public interface ISerializableOutputClassComponent
	{
		string Key { get; }

		string ParentKey { get; }

		string ToString();
	}
}
