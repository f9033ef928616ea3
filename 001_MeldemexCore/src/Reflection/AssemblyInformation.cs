using System;


namespace Meldemex.Core.Reflection
{
    /// <summary>
    /// Plain holder. The setters do not repeat the "(c)" replacement the constructor performs.
    /// </summary>
    public class AssemblyInformation
    {
        public AssemblyInformation(
            DateTime? date,
            string buildNumber,
            string versionNumber,
            string copyright,
            string companyName,
            string product
            )
        {
            Date = date;
            BuildNumber = buildNumber;
            VersionNumber = versionNumber;
            Copyright = copyright.Replace("(c)","©");
            CompanyName = companyName;
            Product = product;

        }

        public DateTime? Date { get; set; }
        public string BuildNumber { get; set; }
        public string VersionNumber { get; set; }
        public string Copyright { get; set; }
        public string CompanyName { get; set; }
        public string Product { get; set; }
    }
}
