/*
 * Resolves header captions from a property key in three forms: full, field-computer short, and
 * raw.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.DataViewer.Ui.Controls.Grid.Dyna.Common
{
    public interface IHeaderCaptionResolver
    {
        string GetCaptionFor(MetaPropertyKey key);
        string GetFieldComputerShortCaptionFor(MetaPropertyKey key);
        string GetRawCaptionFor(MetaPropertyKey key);
    }
}
