/*
 * Adds typed Convert and ConvertBack between T and K on top of WPF's IValueConverter.
 */
namespace Meldemex.Ui.Core.Converters
{
    using System.Windows.Data;

    public interface IValueConverter<T, K> : IValueConverter
    {
        K Convert(T instance);
        T ConvertBack(K instance);
    }
}
