/*
 * Has no members, so an instance carries only its type.
 */
namespace Ixrorio.Contracts.Domain.MetaSchemaVersion
{
	public class RefreshMetaSchemaCommand
	{
	}
}
