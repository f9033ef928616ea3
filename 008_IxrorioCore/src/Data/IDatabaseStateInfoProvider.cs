/*
 * A single method returns a DbStateInfo describing the database state.
 */
namespace Ixrorio.Core.Data {
	public interface IDatabaseStateInfoProvider {
		DbStateInfo GetDbInfoState();
	}
}
