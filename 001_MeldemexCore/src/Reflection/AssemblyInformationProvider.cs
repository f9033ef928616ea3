using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using Meldemex.Core.Assemblies;

namespace Meldemex.Core.Reflection
{
    public class AssemblyInformationProvider : IAssemblyInformationProvider
    {
        private readonly Lazy<AssemblyInformation> _assemblyInformation;

        public AssemblyInformationProvider()
        {
            // Lazy defers the reflection work until GetAssemblyInformation is first called, and
            // its default mode runs the initializer at most once across threads.
            _assemblyInformation = new Lazy<AssemblyInformation>(InitializeAssemblyInformation);
        }

        public AssemblyInformation GetAssemblyInformation()
        {
            return _assemblyInformation.Value;
        }

        private AssemblyInformation InitializeAssemblyInformation()
        {
            // GetEntryAssembly can return null, for instance when called from unmanaged code, so
            // this falls back to the assembly that contains this class.
            var assembly = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();

            var product = assembly.GetCustomAttributes(typeof(AssemblyProductAttribute), false);
            var productName = product.Any() ? ((AssemblyProductAttribute) product[0]).Product : string.Empty;

            var date = assembly.GetCustomAttributes(typeof(AssemblyDateAttribute), false);
            var buildDateTime = date.Any() ? ((AssemblyDateAttribute)date[0]).Date : null;

            var number = assembly.GetCustomAttributes(typeof(AssemblyBuildNumberAttribute), false);
            var buildNumber = number.Any() ? ((AssemblyBuildNumberAttribute)number[0]).BuildNumber : string.Empty;

            var fileVersionInfo = FileVersionInfo.GetVersionInfo(assembly.Location);
            var version = fileVersionInfo.ProductVersion;
            var copyright = fileVersionInfo.LegalCopyright;
            var companyName = fileVersionInfo.CompanyName;

            return new AssemblyInformation(buildDateTime, buildNumber, version, copyright, companyName, productName);
        }
    }
}
