/*
 * Holds one process-wide ICurrentApplication that static callers use to merge resource
 * dictionaries. Initialize must run first, or AddMergedDictionary dereferences a null field.
 */
namespace Meldemex.Ui.Core.App
{
    using System.Windows;

    public class AiApplication
    {
        public static void Initialize( ICurrentApplication currentApplication = null)
        {
            // Passing null picks the WPF-backed default, and a later call replaces the earlier
            // one.
            _current = currentApplication ?? new CurrentApplication();
        }

        public static void AddMergedDictionary(ResourceDictionary item)
        {
            _current.AddMergedDictionary(item);
        }

        private static ICurrentApplication _current;
    }
}
