/*
 * Declares two global, public string options that hold the endpoint addresses for an external
 * service's extract and mapping calls. Each class only overrides getters of
 * GlobalSystemOption<string> and returns constants, so storage, lookup and editing are left to the
 * option framework. Both classes share the same category, group and third attribute argument, so
 * the Guid in Id is what tells them apart.
 */
using System;
using Ixrorio.Contracts.Domain.SystemOptions.Primatives;
using Ixrorio.Metadata.SystemOptions.Framework;

namespace Ixrorio.Metadata.SystemOptions.Options.Bullhorn
{

    /// <summary>
    /// The global, administrative level API URL for Bullhorn<footer>**ISSUE8240** - URLs now use www</footer>
    /// </summary>
    [SystemOptionDefaultScope(SystemOptionScope.Public)]
    [SystemOptionCategory(SystemOptionCategory.ApplicationGateway, SystemOptionGroup.Bullhorn, 0)]
    public class ExtractEndpointUrl : GlobalSystemOption<string>
    {
        public override string DefaultValue { get { return "http://www.bullhornsys.com/BATAPI/BATAPI.svc/extract"; } }

        public override Guid Id { get { return new Guid("7CA3380C-9F98-4764-98EC-5A64A302C744"); } }

        public override string Version7Constant { get { return null; } }

        public override int MaxLength { get { return 255; } }

        public override string Caption { get { return "Extract_Endpoint_Url"; } }
    }

    /// <summary>
    /// The global, administrative level mapping API URL for Bullhorn<footer>**ISSUE8240** - URLs now use www</footer>
    /// </summary>
    [SystemOptionDefaultScope(SystemOptionScope.Public)]
    [SystemOptionCategory(SystemOptionCategory.ApplicationGateway, SystemOptionGroup.Bullhorn, 0)]
    public class MappingEndpointUrl : GlobalSystemOption<string>
    {
        /// <summary>
        /// This default carries a query parameter, so any stored replacement must fit the whole
        /// address, query string included, within the 255-character MaxLength.
        /// </summary>
        public override string DefaultValue { get { return "http://www.bullhornsys.com/BATAPI/BATAPI.svc/mapping?version=2"; } }

        public override Guid Id { get { return new Guid("E4928EB3-9A81-4862-9206-84E53FF8F65A" ); } }

        public override string Version7Constant { get { return null; } }

        public override int MaxLength { get { return 255; } }

        public override string Caption { get { return "Mapping_Endpoint_Url"; } }
    }
}
