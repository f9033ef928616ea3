namespace Meldemex.Core.Commands
{
	/// <summary>
	/// Base of every validation, whatever its command type.
	/// </summary>
	public interface IValidation
	{
	}
}
