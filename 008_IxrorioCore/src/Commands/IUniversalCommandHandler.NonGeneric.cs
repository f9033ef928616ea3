namespace Ixrorio.Core.Commands {
	/// <summary>
	/// Base of every universal command handler, whatever its command and result types.
	/// </summary>
	public interface IUniversalCommandHandler {
	}
}
