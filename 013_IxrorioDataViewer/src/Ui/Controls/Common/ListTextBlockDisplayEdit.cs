/*
 * Shows a sequence of strings as one comma-separated line inside a DevExpress text editor:
 * assigning ItemsSource fires the registered change callback, which calls Resolve to join the
 * items and push the result into both EditValue and Text.
 */
using System.Linq;
using Meldemex.Core.Extensions;
using DevExpress.Xpf.Editors;
using System.Collections.Generic;
using System.Windows;

namespace Ixrorio.DataViewer.Ui.Controls.Common {
    public class ListTextBlockDisplayEdit : TextEdit {

        public IEnumerable<string> ItemsSource {
            get { return GetValue(ItemsSourceProperty) as IEnumerable<string>; }
            set { SetValue(ItemsSourceProperty, value); }
        }
        
        public static readonly DependencyProperty ItemsSourceProperty;

        static ListTextBlockDisplayEdit() {
            ItemsSourceProperty = DependencyProperty.Register(
                "ItemsSource", 
                typeof (IEnumerable<string>), 
                typeof (ListTextBlockDisplayEdit),
                new UIPropertyMetadata(null, (d, e) => {
                    var viewer = d as ListTextBlockDisplayEdit;
                    viewer.Resolve();
                }));

            DefaultStyleKeyProperty.OverrideMetadata(
                typeof (ListTextBlockDisplayEdit), 
                new FrameworkPropertyMetadata(typeof (ListTextBlockDisplayEdit)));
        }

        /// <summary>
        /// Joins with a comma and a space, so the items "red" and "blue" become "red, blue"; call
        /// it again after changing the items in place, since the callback runs only when the
        /// property value itself is replaced.
        /// </summary>
        public void Resolve() {
            // When the source is null, returns without touching the editor, so the previous text
            // stays.
            if (ItemsSource.IsNull()) {
                return;
            }
            
            var str = string.Join(", ", ItemsSource.ToArray());
            EditValue = str;
            Text = str;
        }
    }
}
