/*
 * Contract that loads a template for a type, with an optional template name.
 */
using System;
using Antlr3.ST;

namespace Ixrorio.Core.StringTemplate {
    public interface IStringTemplateResourceLoader {
        /// <summary>
        /// The return type is fully qualified because, inside this namespace, the bare name
        /// StringTemplate resolves to the namespace rather than the Antlr class.
        /// </summary>
        Antlr3.ST.StringTemplate LoadTemplate(Type templateType, string templateName = null);
    }
}
