namespace Ixrorio.Metadata.MetaModules
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Meldemex.Core.Queries;
    using Ixrorio.Contracts.Metadata.MetaModules;
    using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
    using Ixrorio.Contracts.Specification.OutputSpecification.Queries;
    using Ixrorio.Contracts.Specification.OutputSpecification.Results;

    /// <summary>
    /// Provides available ModuleCodes for certain Users.
    /// </summary>
    public class AvailableUserModulesProvider : IAvailableUserModulesProvider
    {
        private readonly IQueryExecutor _queryExecutor;
        private readonly IActivatedModuleLimiter _activatedModuleLimiter;

        /// <summary>
        /// Initializes a new instance of AvailableUserModulesProvider.
        /// </summary>
        /// <param name="activatedModuleLimiter">Limits the returned modules to activated modules.</param>
        /// <param name="queryExecutor">Used to execute the query.</param>
        public AvailableUserModulesProvider(
            IActivatedModuleLimiter activatedModuleLimiter,
            IQueryExecutor queryExecutor)
        {
            _activatedModuleLimiter = activatedModuleLimiter;
            _queryExecutor = queryExecutor;
        }

        /// <summary>
        /// Gets the available modules for user.
        /// </summary>
        /// <param name="userId">The user identifier.</param>
        /// <returns>An enumerable of module codes.</returns>
        public IEnumerable<ModuleCode> GetAvailableModulesForUser(Guid userId)
        {
            var returnValue = new List<ModuleCode>();

            // Null is passed as the query argument, so the query is not narrowed to userId here;
            // the user parameter goes unused in this method.
            var modules = _queryExecutor.Execute<GetModuleListItemsForUserQuery, ModuleListItemsResult>(
                new GetModuleListItemsForUserQuery(null))
                .Modules
                .ToArray()
                .OrderBy(x => x.Order).ToArray();

            // Only modules the limiter reports as activated pass; the acronym and user-defined
            // flag are what it receives to decide.
            returnValue.AddRange(_activatedModuleLimiter.LimitToActivatedModules(
                modules,
                x => x.Acronym,
                x => x.IsUserDefined)
                .Select(m => m.ModuleCode));

            return returnValue;
        }
    }
}
