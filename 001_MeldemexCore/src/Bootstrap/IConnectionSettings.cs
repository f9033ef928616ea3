/*
 * Exposes one read-only connection string value.
 */
namespace Meldemex.Core.Bootstrap
{
	public interface IConnectionSettings
	{
		string ConnectionString { get; }
	}
}
