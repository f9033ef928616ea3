/*
 * Resolves T from the container with T first mapped to itself, then runs the caller's optional
 * config, so a null config leaves only that mapping.
 */
namespace Meldemex.Core.Container
{
	public class NewObjectFactory<T> : INewObjectFactory<T>
	{
		private readonly IContainer _container;

		public NewObjectFactory(IContainer container)
		{
			_container = container;
		}

		public T Create(System.Action<IConfigExpression> config = null)
		{
			var baseConfig = config ?? (_ => { });
			return _container.Get<T>(c =>
			{
				c.Set<T, T>();
				baseConfig(c);
			});
		}
	}
}
