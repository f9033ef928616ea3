/*
 * Builds IContainer instances, optionally with a registration callback, in blocking or
 * Task-returning form.
 */
using System;
using System.Threading.Tasks;

namespace Meldemex.Core.Container
{
    public interface IConnectionContainerFactory
    {
        IContainer Create();
        IContainer Create(Action<IConfigExpression> config);

        Task<IContainer> CreateAsync();
        Task<IContainer> CreateAsync(Action<IConfigExpression> config);
    }
}
