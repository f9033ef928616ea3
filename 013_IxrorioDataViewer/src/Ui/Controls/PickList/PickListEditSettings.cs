/*
 * Editor settings paired with PickListEdit, so DevExpress's provider can create that editor and
 * its settings together. When assigned to a PickListEdit, they carry an IsDefaultEditor flag over
 * to it.
 */
using System.Windows;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Editors.Helpers;
using DevExpress.Xpf.Editors.Settings;

namespace Ixrorio.DataViewer.Ui.Controls.PickList
{
    public class PickListEditSettings : ComboBoxEditSettings
    {
        #region Public Fields

        public static readonly DependencyProperty IsDefaultEditorProperty;

        #endregion Public Fields

        #region Constructors

        static PickListEditSettings()
        {
            IsDefaultEditorProperty = DependencyProperty.Register(
                nameof(IsDefaultEditor),
                typeof(bool),
                typeof(PickListEditSettings));

            RegisterCustomEdit();
        }

        public PickListEditSettings()
        {
        }

        #endregion Constructors

        #region Public Properties

        public bool IsDefaultEditor
        {
            get => (bool)GetValue(IsDefaultEditorProperty);
            set => SetValue(IsDefaultEditorProperty, value);
        }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Registers factories that each return a new PickListEdit or PickListEditSettings. Both
        /// this type's static constructor and PickListEdit's call it.
        /// </summary>
        public static void RegisterCustomEdit()
        {
            EditorSettingsProvider.Default.RegisterUserEditor(
                typeof(PickListEdit),
                typeof(PickListEditSettings),
                () => new PickListEdit(),
                () => new PickListEditSettings());
        }

        #endregion Public Methods

        #region Protected Methods

        /// <summary>
        /// Runs after the base assignment and does nothing more for editors that are not
        /// PickListEdit. For a PickListEdit it copies IsDefaultEditor through SetValueFromSettings.
        /// It also sets AllowSpinOnMouseWheel to false on these settings.
        /// </summary>
        protected override void AssignToEditCore(IBaseEdit edit)
        {
            base.AssignToEditCore(edit);

            var editor = edit as PickListEdit;
            if (editor == null)
            {
                return;
            }

            this.SetValueFromSettings(
                IsDefaultEditorProperty,
                () => editor.IsDefaultEditor = IsDefaultEditor);

            this.SetValue(TextEditSettings.AllowSpinOnMouseWheelProperty, false);
        }

        #endregion Protected Methods

    }
}
