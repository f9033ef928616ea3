/*
 * Exposes general option values. CompanyName is read from the global CompanyName option through a
 * freshly created provider on every access, and SelectedROW is taken from the hierarchy helper's
 * Level1 label.
 */
using System;
using System.ComponentModel.Composition;
using System.Diagnostics.CodeAnalysis;
using System.Security.Cryptography;
using System.IO;
using Meldemex.Core;
using Meldemex.Core.Container;
using Ixrorio.Core.Domain;
using Ixrorio.Core.SystemOptions;

using Ixrorio.Contracts.Domain.SystemOptions.Primatives;
using Ixrorio.Metadata.SystemOptions.Framework;
using static Ixrorio.Core.SystemOptions.SystemOptionsProviderExtensions;

namespace Ixrorio.Metadata.SystemOptions
{
    public class GeneralHelperOptions : IGeneralHelperOptions, ISystemOptionsGroup
    {
        private readonly IHierarchyOptionsHelper _hierarchyOptionsHelper;
        private readonly IFactory<ISystemOptionsProvider> _systemOptionsProviderFactory;

        public GeneralHelperOptions(
            IHierarchyOptionsHelper hierarchyOptionsHelper,
            IFactory<ISystemOptionsProvider> systemOptionsProviderFactory)
        {
            _hierarchyOptionsHelper = hierarchyOptionsHelper;
            _systemOptionsProviderFactory = systemOptionsProviderFactory;
        }
        public String CompanyName 
        { 
            get 
            { 
                return _systemOptionsProviderFactory.Create().GetGlobalOption<Options.General.CompanyName>().Value;
            }
        }
        public String SelectedROW
        {
            get
            {
                // Inherits Level1's fallback, so a blank stored label yields "ROW" here too.
                return _hierarchyOptionsHelper.Level1;
            }
        }
    }
}
