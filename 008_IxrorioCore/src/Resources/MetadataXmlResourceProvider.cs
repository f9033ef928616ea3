/*
 * Loads an XML file embedded as a manifest resource in the assembly that declares T and
 * deserializes it into a T. The resource name is built from T's namespace, the optional prefix and
 * T's name. It is matched against the assembly's resource names ignoring case and surrounding
 * whitespace, so the embedded file's casing need not match the type's.
 */
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

namespace Ixrorio.Core.Resources
{
    public class MetadataXmlResourceProvider : IMetadataXmlResourceProvider
    {
        public T GetResource<T>(string prefix = null)
        {
            var resourceType = typeof(T);

            var itemName = resourceType.Name;

            // The prefix goes straight before the type name with no separator. For example, type
            // Ixrorio.Core.Foo.Bar with prefix "X" gives "Ixrorio.Core.Foo.XBar.xml", and a null
            // prefix adds nothing, giving "Ixrorio.Core.Foo.Bar.xml".
            var xmlFilePath = resourceType.Namespace + "." + prefix + itemName + ".xml";

            // If several resource names differ only in case, FirstOrDefault picks the first one
            // the assembly lists.
            string resourcePath = resourceType.Assembly.GetManifestResourceNames().FirstOrDefault(s => s.ToLower().Trim() == xmlFilePath.ToLower().Trim());

            if (resourcePath == null) throw new IxrorioException("Could not locate " + xmlFilePath);

            using (var stream = resourceType.Assembly.GetManifestResourceStream(resourcePath))
            {
                if (stream == null) throw new IxrorioException("Could not locate " + resourcePath);

                // With XmlResolver set to null, the reader does not fetch external entities or
                // DTDs referenced by the resource.
                using (var reader = new XmlTextReader(stream) { XmlResolver = null })
                {
                    var serializer = new XmlSerializer(resourceType);
                    return (T)serializer.Deserialize(reader);
                }
            }
        }
    }
}
