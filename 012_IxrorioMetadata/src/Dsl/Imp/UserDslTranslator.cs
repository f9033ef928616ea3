/*
 * Translates formulas between the stored DSL form, where properties appear as ${Parent.Property},
 * and the user form, where they appear as [caption]. ToUserExpression rewrites each token to its
 * caption. ToDsl rewrites each bracketed caption back to a token and collects the captions it
 * cannot resolve instead of failing. Both directions go through the caption property key resolver.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Meldemex.Core.Extensions;
using Ixrorio.Contracts.Metadata;
using Ixrorio.Core.Dsl.ExpressionTranslation;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.PropertySources.Resolvers;

namespace Ixrorio.Metadata.Dsl.Imp
{
    public class UserDslTranslator : IUserDslTranslator
    {
        private readonly ICaptionPropertyKeyResolver _resolver;
        /// <summary>
        /// A caption may not contain '[' or ','. The lazy match stops at the first ']', so "[Depth]
        /// + [Width]" yields Depth and Width, while "[a,b]" matches nothing.
        /// </summary>
        private const string UiLanguagePattern = @"\[(?<caption>[^[,]*?)\]";
        /// <summary>
        /// Captures everything up to the first '}' after "${", including newlines because of the
        /// Singleline option.
        /// </summary>
        private const string DslTokenPattern = @"\$\{(?<dslToken>.*?)\}";

        public UserDslTranslator(ICaptionPropertyKeyResolver resolver)
        {
            _resolver = resolver;
        }

        public string ToUserExpression(string dslExpression)
        {
            var result = dslExpression;

            var matchCollection = DslRegex.Matches(dslExpression);

            foreach (Match match in matchCollection)
            {
                var matchValue = match.Captures[0].ToString();
                var dslToken = match.Groups["dslToken"].ToString().Trim();

                var replacement = GetCaptionForDslToken(dslToken);

                // Replace rewrites every occurrence of the token at once, so a repeated token is
                // fully handled on its first match.
                result = result.Replace(matchValue, replacement);
            }

            return result;
        }


        public DslTranslationResult ToDsl(string uiExpression, PropertyKeyLimitingCriteria propertyKeyLimitingCriteria = null)
        {
            var translatedDslExpression = uiExpression;

            var matchCollection = UiRegex.Matches(uiExpression);

            var invalidCaptionsFound = new List<string>();
            foreach (Match match in matchCollection)
            {
                var matchValue = match.Captures[0].ToString();
                var caption = match.Groups["caption"].ToString();

                // On success, every occurrence of the bracketed text is rewritten; on failure, the
                // text is left in place and recorded with its brackets.
                Action<string> foundTranslation = translatedCaption =>
                    translatedDslExpression = translatedDslExpression.Replace(matchValue, translatedCaption);

                Action translationFailure = () => invalidCaptionsFound.Add("[{0}]".FormatWith(caption));

                TranslateCaption(caption, propertyKeyLimitingCriteria, foundTranslation, translationFailure);
            }

            return new DslTranslationResult
            {
                OriginalExpression = uiExpression,
                TranslatedExpression = translatedDslExpression,
                InvalidCaptions = invalidCaptionsFound.ToArray()
            };
        }

        private void TranslateCaption(string caption, PropertyKeyLimitingCriteria propertyKeyLimitingCriteria, Action<string> onSuccess, Action onTranslationFailure)
        {
            // Any exception from the resolver counts as a failed translation.
            try
            {
                var propertyKey = _resolver.GetPropertyKeyForRawCaption(caption, propertyKeyLimitingCriteria);
                // Escaped braces build ${...} from the resolved key's parent key text and property
                // name.
                var translatedCaption = $"${{{propertyKey.ParentKey}.{propertyKey.PropertyName}}}";
                onSuccess(translatedCaption);
            }
            catch
            {
                onTranslationFailure();
            }
        }

        private string GetCaptionForDslToken(string dslToken)
        {
            // The token must contain a dot. The first segment is the parent, the second is the
            // property, and any further segments are ignored, so Pipe.Length gives parent Pipe and
            // property Length.
            var tokenComponents = dslToken.Split('.');
            var parent = tokenComponents[0];
            var property = tokenComponents[1];

            var metaPropertyKey = new Core.Primitives.MetaPropertyKey(new MetaParentKey(parent), property);
            return $"[{_resolver.GetRawCaptionForPropertyKey(metaPropertyKey)}]";
        }

        /// <summary>
        /// ExplicitCapture keeps only the named groups.
        /// </summary>
        private static readonly Regex UiRegex = new Regex(UiLanguagePattern,
            RegexOptions.ExplicitCapture | RegexOptions.Compiled | RegexOptions.Singleline);

        private static readonly Regex DslRegex = new Regex(DslTokenPattern,
            RegexOptions.ExplicitCapture | RegexOptions.Singleline);
    }
}
