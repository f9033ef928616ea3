namespace Meldemex.Core.Commands
{
	/// <summary>
	/// Base of every command handler, whatever its command type.
	/// </summary>
	public interface ICommandHandler
	{
	}
}
