using System.ComponentModel;

namespace Meldemex.Core.Localization
{
    /// <summary>
    /// Represents evaluated resource keys
    /// </summary>
    /// <remarks>
    /// Contract:
    /// 1. Supports indexing with resource keys delimated with '.' with zero, one, two, or three arguments
    /// 2. When no values are found return an empty string (to keep formatting intact)
    /// 3. Caller can append the ! to the front of the key to return an empty string.
    /// 4. When a substitutional parameter is passed for eg. "{custom_substitution}", then this class exprects
    ///     this class (the consume) to replace the custom_substitution with another evaluated key.
    /// </remarks>
    public interface ILocalizedStrings : INotifyPropertyChanged
    {
        /// <summary>
        /// Missing keys give an empty string so the surrounding formatting stays intact; a leading
        /// "!" on the key also gives an empty string.
        /// </summary>
        string this[string key] { get; }
        string this[string key, object arg1] { get; }
        string this[string key, object arg1, object arg2] { get; }
        /// <summary>
        /// Up to three format arguments are supported.
        /// </summary>
        string this[string key, object arg1, object arg2, object arg3] { get; }

        /// <summary>
        /// Inteprets arguments as keys until a value is found
        /// </summary>
        /// <param name="keyArgs">keys</param>
        /// <returns>String value from first key that contains a value</returns>
        string GetWithArgsAsKeys(string key, params object[] keyArgs);

        /// <summary>
        /// Inteprets arguments as literals until a value is found
        /// </summary>
        /// <param name="literalArgs">literal values like number or strings</param>
        /// <returns>First literal value that can be converted to a string</returns>
        string GetWithArgsAsLiterals(string key, params object[] literalArgs);
    }
}
