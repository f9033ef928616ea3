namespace Meldemex.Ui.Core.Bootstrap.Resources
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Windows;

    /// <summary>
    /// Merges the compiled resource dictionaries of an assembly ("...Resources.baml", as the
    /// bootstrapper's exclusions name them) into the application's resources.
    /// </summary>
    public class ResourceDictionaryConvention : IResourceConvention
    {
        public bool CanBeAppliedTo(string key)
        {
            return key.EndsWith("resources.baml", StringComparison.OrdinalIgnoreCase);
        }

        public void ApplyConvention(Assembly assembly, DictionaryEntry entry)
        {
            // The key is the XAML's path in the project with .baml for .xaml.
            var key = (string)entry.Key;
            var uri = new Uri("/" + assembly.GetName().Name + ";component/" + key.Substring(0, key.Length - ".baml".Length) + ".xaml", UriKind.Relative);
            Application.Current.Resources.MergedDictionaries.Add((ResourceDictionary)Application.LoadComponent(uri));
        }
    }
}
