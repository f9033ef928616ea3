namespace Ixrorio.Metadata.Reports {
    using System.Linq;
    using Meldemex.Core.Container;

    using Ixrorio.Contracts.Specification.Reports;

    /// <summary>
    /// The report runner interaction factory.
    /// </summary>
    public class ReportRunnerInteractionFactory : IReportRunnerInteractionFactory {
        /// <summary>
        /// The _container.
        /// </summary>
        private readonly IContainer _container;

        /// <summary>
        /// Initializes a new instance of the <see cref="ReportRunnerInteractionFactory"/> class.
        /// </summary>
        /// <param name="container">
        /// The container.
        /// </param>
        public ReportRunnerInteractionFactory(IContainer container) {
            this._container = container;
        }

        /// <summary>
        /// The get report runner interaction.
        /// </summary>
        /// <param name="mode">
        /// The mode.
        /// </param>
        /// <returns>
        /// The <see cref="IReportRunnerInteraction"/>.
        /// </returns>
        public IReportRunnerInteraction GetReportRunnerInteraction(ReportRunnerMode mode) {
            // Exactly one registered interaction must report the requested mode; Single throws if
            // none or more than one does.
            return this._container.GetAll<IReportRunnerInteraction>().Single(x => x.GetReportRunnerMode() == mode);
        }
    }
}
