/*
 * Describes how one input is edited: value type, optional length, DevExpress mask and mask type,
 * and nullable bounds.
 */
using System;
using DevExpress.Xpf.Editors;
using Ixrorio.DataViewer.Ui.Controls.Grid.Dyna;

namespace Ixrorio.DataViewer.Ui.Core.Controls
{
    public interface IInputDescriptor
    {
        Type Type { get; }
        decimal? Length { get; }
        string Mask { get; }
        MaskType MaskType { get;  }
        bool MaskUseAsDisplayFormat { get; }

        decimal? Max { get; }
        decimal? Min { get; }
    }
}
