/*
 * Registry for long-running commands: registering an object returns an identifier, which is later
 * used to retrieve or remove that object.
 */
namespace Meldemex.Core.Commands
{
	public interface ILongRunningCommandReference
	{
		LongRunningCommandStatusIdentifier Register(object reference);
		object Retrieve(LongRunningCommandStatusIdentifier identifier);
		void Remove(LongRunningCommandStatusIdentifier identifier);
	}
}
