/*
 * Registers components of this assembly with the container by scanning the calling assembly. The
 * scan adds all implementations of the configuration interface and the four expression strategy
 * interfaces listed, then applies the scanner's default convention. Configure only delegates to
 * ConfigureImmutables.
 */
using Meldemex.Core.Container;
using Meldemex.Core.Container.Scanning;
using Ixrorio.Core.MatrixGeneration.MatrixProperties.Configuration;
using Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions.Strategies.Background;
using Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions.Strategies.Foreground;
using Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions.Strategies.PickList;
using Ixrorio.Core.MatrixGeneration.MatrixProperties.LateResolving;

namespace Ixrorio.Core.MatrixGeneration
{
    public class CoreMatrixGenerationRegistry : IImmutableContainerModule
    {
        public void Configure(IConfigContainer c)
        {
            ConfigureImmutables(c);
        }

        public void ConfigureImmutables(IConfigContainer c)
        {
            // The scan registers only types found in the calling assembly, so implementations in
            // other assemblies are not picked up here.
            new Scanner().Scan(c, s =>
            {
                s.TheCallingAssembly();
                s.AddAllTypesOf<IInstalledTraitConfiguration>();
                s.AddAllTypesOf<IBackgroundFormattingExpressionStrategy>();
                s.AddAllTypesOf<IForegroundFormattingExpressionStrategy>();
                s.AddAllTypesOf<IPickListBuilderStrategy>();
                s.AddAllTypesOf<ILateResolvingFunctionalExpressionStrategy>();
                s.WithDefaultConvention();
            });
        }
    }
}
