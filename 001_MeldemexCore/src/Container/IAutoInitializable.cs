/*
 * Contract for objects that expose a parameterless Initialize step.
 */
namespace Meldemex.Core.Container
{
	public interface IAutoInitializable
	{
		void Initialize();
	}
}
