/*
 * Registers the DSL services with the container. A default-convention scan of the calling assembly
 * runs first, then explicit Set calls bind the two parser interfaces and the dependent-property
 * expression compiler.
 */
using Meldemex.Core.Container;
using Meldemex.Core.Container.Scanning;
using Ixrorio.Core.Dsl.Compiler;

namespace Ixrorio.Core.Dsl
{
    public class CoreDslRegistry : IImmutableContainerModule
    {
        /// <summary>
        /// Configure does nothing beyond calling ConfigureImmutables.
        /// </summary>
        public void Configure(IConfigContainer container)
        {
            ConfigureImmutables(container);
        }

        public void ConfigureImmutables(IConfigContainer container)
        {
            new Scanner().Scan(container, s =>
            {
                s.TheCallingAssembly();
                s.WithDefaultConvention();
            });

            container.Set<ICommonDslParser, DslParser>(true);
            container.Set<IFieldComputerDslParser, FieldComputerDslParser>(true);

            container.Set<IDependentPropertyExpressionCompiler, DependentPropertyExpressionCompiler>(true);
        }
    }
}
