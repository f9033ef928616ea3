namespace Ixrorio.Core.Validations
{
	/// <summary>
	/// Has no members.
	/// </summary>
	public class ValidationMatrixException
	{
	}
}
