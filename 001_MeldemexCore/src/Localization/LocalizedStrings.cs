/*
 * Looks up display strings from a ResourceManager fetched from the provider on first use, in the
 * current thread's UI culture. When no resource exists, it falls back to a readable form of the
 * key. The formatting overloads other than GetWithArgsAsLiterals pass each argument through the
 * same lookup, so an argument is itself treated as a key. Dynamic member access also resolves
 * through the indexer, so any member name yields a string.
 */
using System;
using System.ComponentModel;
using System.Dynamic;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using System.Threading;
using Meldemex.Core.Extensions;

namespace Meldemex.Core.Localization
{
    public class LocalizedStrings : DynamicObject, ILocalizedStrings, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged = delegate { };
        private readonly ILocalizedStringsResourceManagerProvider _resourceManagerProvider;
        private ResourceManager _resourceManager;
        private readonly HashSet<string> _missingKeys = new HashSet<string>();

        public LocalizedStrings(ILocalizedStringsResourceManagerProvider resourceManagerProvider)
        {
            _resourceManagerProvider = resourceManagerProvider;
        }

        /// <summary>
        /// The manager is cached only once the provider returns a non-null one; a null result is
        /// requested again on the next call.
        /// </summary>
        protected virtual ResourceManager GetResourceManager()
        {
            if (_resourceManager != null)
            {
                return _resourceManager;
            }

            _resourceManager = _resourceManagerProvider.GetResourceManager();
            return _resourceManager;
        }
        
        /// <summary>
        /// Each argument is looked up as a key before substitution, so passing a key gives its
        /// translated text, and a null argument becomes an empty string.
        /// </summary>
        public string this[string key, object arg1] { get { return string.Format(this[key], FormatArg(arg1)); } }
        public string this[string key, object arg1, object arg2] { get { return string.Format(this[key], FormatArg(arg1), FormatArg(arg2)); } }
        public string this[string key, object arg1, object arg2, object arg3] { get { return string.Format(this[key], FormatArg(arg1), FormatArg(arg2), FormatArg(arg3)); } }

        public virtual string this[string key]
        {
            get
            {
                var culture = Thread.CurrentThread.CurrentUICulture;
                var resMan = GetResourceManager();
                // GetString falls back through parent cultures to the neutral resources and
                // returns null only if none of them holds the key.
                var res = resMan.GetString(key, culture);

                if (res != null)
                {
                    return res;
                }

                // by default return code converted to a readable text -> ex.: cod_tron2 -> Cod Tron 2
                return key.LowerCaseUnderscore().Replace("caption_", "").Replace("_", " ").ToTitleCase();
            }
        }

        public string GetWithArgsAsKeys(string key, params object[] keyArgs)
        {
            // Same lookup-then-substitute rule as the fixed-arity indexers, but for any number of
            // arguments.
            return string.Format(this[key], keyArgs.Select(FormatArg).Cast<object>().ToArray());
        }

        public string GetWithArgsAsLiterals(string key, params object[] literalArgs)
        {
            // Arguments are inserted exactly as given, with no key lookup.
            return string.Format(this[key], literalArgs);
        }

        private string FormatArg(object arg)
        {
            if (arg != null)
            {
                return this[arg.ToString()];
            }

            return "";
        }

        public override bool TryGetMember(GetMemberBinder binder, out object result)
        {
            var key = binder.Name;
            // Always reports success, so reading any dynamic member never fails to bind; for
            // example, strings.Save_Button looks up the key Save_Button.
            result = this[key];
            return true;
        }
    }

    /// <summary>
    /// DisplayName is not overridden here, so the base class returns the constructor text
    /// unchanged.
    /// </summary>
    [Obsolete]
    public class LocalizedDisplayNameAttribute : DisplayNameAttribute
    {
        public virtual ILocalizedStrings LocalizedStrings { get; set; }
        public LocalizedDisplayNameAttribute(string displayName) : base(displayName)
        {
        }
    }
}
