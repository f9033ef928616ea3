using System;
using System.IO;
using Antlr3.ST;

namespace Ixrorio.Core.StringTemplate
{
    /// <summary>
    /// Read a StringTemplate from a resource with same name as the class that uses it, suffixed with '.stg'.
    /// </summary>
    public class StringTemplateResourceLoader : IStringTemplateResourceLoader
    {
        public Antlr3.ST.StringTemplate LoadTemplate(Type templateType, string templateName)
        {
            var type = templateType;
            var resName = type.Name + ".stg";
            // The resource is looked up relative to the type's namespace, so the .stg file must
            // sit beside the class and share its name.
            using (var stream = type.Assembly.GetManifestResourceStream(type, resName))
            {
                if (stream == null)
                    throw new IxrorioException("Could not locate '{0}'.", resName);

                var sr = new StreamReader(stream);
                // The whole resource is read into memory before the group is parsed.
                var guts = new StringReader(sr.ReadToEnd());
                var sg = new StringTemplateGroup(guts);

                // A null templateName falls back to "defaultTemplate".
                return sg.GetInstanceOf(templateName ?? "defaultTemplate");
            }
        }
    }
}
