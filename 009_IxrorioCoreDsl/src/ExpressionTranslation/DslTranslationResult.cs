/*
 * Carries an expression before and after translation, plus the captions that could not be
 * translated.
 */
using System.Linq;

namespace Ixrorio.Core.Dsl.ExpressionTranslation
{
    public class DslTranslationResult
    {
        public string OriginalExpression { get; set; }
        public string TranslatedExpression { get; set; }

        /// <summary>
        /// True when any invalid caption is listed, so InvalidCaptions must be assigned before this
        /// is read.
        /// </summary>
        public bool HasTranslationError => InvalidCaptions.Any();
        public string[] InvalidCaptions { get; set; }
    }
}
