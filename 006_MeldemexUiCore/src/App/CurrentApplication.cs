/*
 * Puts resource-dictionary merging behind an interface, with a default that adds each dictionary
 * to the running WPF application's resources so it resolves application-wide.
 */
namespace Meldemex.Ui.Core.App
{
    using System.Windows;

    public interface ICurrentApplication
    {
        void AddMergedDictionary(ResourceDictionary item);
    }

    public class CurrentApplication : ICurrentApplication
    {
        public void AddMergedDictionary(ResourceDictionary item)
        {
            Application.Current.Resources.MergedDictionaries.Add(item);
        }
    }
}
