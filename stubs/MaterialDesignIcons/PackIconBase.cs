// Stand-in for the Material Design icon types (PackIconBase<TKind>, PackIconKind,
// PackIconDataFactory) that 006's PackIcon derives from and calls; they are not served here.
// Only the members the code calls, written from its callers. They stand in the namespace that
// PackIcon.cs names them from (it has no using for them). No drawing: a template may draw Data.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Meldemex.Ui.Core.MaterialDesign
{
    /// <summary>
    /// An icon control chosen by Kind; Data holds the path geometry (24 x 24) of that kind, taken
    /// from the index the factory given to the constructor builds.
    /// </summary>
    public abstract class PackIconBase<TKind> : Control
    {
        public static readonly DependencyProperty KindProperty = DependencyProperty.Register(
            nameof(Kind), typeof(TKind), typeof(PackIconBase<TKind>),
            new PropertyMetadata(default(TKind), (d, e) => ((PackIconBase<TKind>)d).UpdateData()));

        private static readonly DependencyPropertyKey DataPropertyKey = DependencyProperty.RegisterReadOnly(
            nameof(Data), typeof(string), typeof(PackIconBase<TKind>), new PropertyMetadata(string.Empty));

        public static readonly DependencyProperty DataProperty = DataPropertyKey.DependencyProperty;

        private readonly Lazy<IDictionary<TKind, string>> dataIndex;

        protected PackIconBase(Func<IDictionary<TKind, string>> dataIndexFactory)
        {
            if (dataIndexFactory == null)
                throw new ArgumentNullException(nameof(dataIndexFactory));
            dataIndex = new Lazy<IDictionary<TKind, string>>(dataIndexFactory);
            UpdateData();
        }

        public TKind Kind
        {
            get { return (TKind)GetValue(KindProperty); }
            set { SetValue(KindProperty, value); }
        }

        public string Data => (string)GetValue(DataProperty);

        private void UpdateData()
        {
            dataIndex.Value.TryGetValue(Kind, out var data);
            SetValue(DataPropertyKey, data ?? string.Empty);
        }
    }

    /// <summary>The icon kinds the program's templates ask for.</summary>
    public enum PackIconKind
    {
        Alert,
        CloseCircle,
        Information
    }

    public static class PackIconDataFactory
    {
        /// <summary>
        /// Path geometry of each kind in a 24 x 24 box, drawn for this stand-in: a warning
        /// triangle with "!", a circle with an "X", a circle with an "i" (even-odd fill cuts the marks out).
        /// </summary>
        public static IDictionary<PackIconKind, string> Create()
        {
            return new Dictionary<PackIconKind, string>
            {
                [PackIconKind.Alert] = "F0 M12,2 L23,21 L1,21 Z M11,9 L13,9 L13,15 L11,15 Z M11,17 L13,17 L13,19 L11,19 Z",
                [PackIconKind.CloseCircle] = "F0 M12,2 A10,10 0 1 1 11.99,2 Z M8.5,7 L12,10.5 L15.5,7 L17,8.5 L13.5,12 L17,15.5 L15.5,17 L12,13.5 L8.5,17 L7,15.5 L10.5,12 L7,8.5 Z",
                [PackIconKind.Information] = "F0 M12,2 A10,10 0 1 1 11.99,2 Z M11,7 L13,7 L13,9 L11,9 Z M11,11 L13,11 L13,17 L11,17 Z"
            };
        }
    }
}
