// ReSharper disable CheckNamespace
using System;
using System.Collections;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Meldemex.Core.Container;
using Meldemex.Core.Localization;
using Meldemex.Ui.Core.Commands;
using Meldemex.Ui.Core.MVVM;
using Caliburn.Micro;
using System.Collections.Generic;
using Meldemex.Core.Extensions;
using Meldemex.Ui.Core.Controls.Buttons;
using DevExpress.Mvvm;
using Ixrorio.Contracts.DataViewer;
using Ixrorio.Contracts.Domain.FieldComputer;
using Ixrorio.Contracts.Metadata;
using Ixrorio.Core.Matrix;
using Ixrorio.Core.Primitives;
using Ixrorio.DataViewer.Domain;
using Ixrorio.DataViewer.FileIO;
using Ixrorio.DataViewer.Metadata;
using Ixrorio.DataViewer.Screens.Coordinators;
using Ixrorio.DataViewer.Ui.Controls.Input;
using Ixrorio.DataViewer.Ui.Controls.Input.Builder;
using Ixrorio.DataViewer.Ui.Controls.Input.Builder.Strategies;
using Ixrorio.DataViewer.Ui.Core.Controls;
using Ixrorio.DataViewer.Ui.Core.Mvvm;
using DelegateCommand = DevExpress.Mvvm.DelegateCommand;

namespace Ixrorio.DataViewer.Screens.Viewer
{
    /// <summary>
    /// Edit dialog screen that turns the fields returned by GetMissingRequiredFields into input
    /// controls marked as required. It sizes its window to fit them and saves through the row's
    /// edit-completed notification.
    /// </summary>
    public class EditViewModel : AutoScreen
    {
        private readonly EditContext _context;
        private readonly IColumnDescriptorProviderModel _columnDescriptorProviderModel;
        private readonly IFactory<IDynaInputCreatorFactory> _dynaInputCreatorFactory;
        private readonly IFactory<IInputControl> _inputControlFactory;

        public ILocalizedStrings LocalizedStrings { get; private set; }

        public IWindowManager WindowManager { get; private set; }

        #region Ctor

        public EditViewModel( EditContext context
                            , IColumnDescriptorProviderModel columnDescriptorProviderModel
                            , IFactory<IDynaInputCreatorFactory> dynaInputCreatorFactory
                            , IWindowManager windowManager
                            , ILocalizedStrings localizedStrings
                            , IFactory<IInputControl> inputControlFactory)
        {
            _context = context;
            _columnDescriptorProviderModel = columnDescriptorProviderModel;
            _dynaInputCreatorFactory = dynaInputCreatorFactory;
            _inputControlFactory = inputControlFactory;
            WindowManager = windowManager;
            LocalizedStrings = localizedStrings;

            // Only the key arrays are taken from the context here, because GetRequiredFields needs
            // them during OnInitialize; the row is taken later, in OnInitialize.
            PropertyKeys = context.MetaPropertyKeys;
            ReadOnlyProperties = context.ReadOnlyProperties;
        }
        #endregion

        public IxrorioBindableOneTimeList<InputControl> RequiredFields { get; set; }

        public virtual MatrixDynamicRow BindingRow { get; private set; }

        public MetaPropertyKey[] PropertyKeys { get; private set; }

        public MetaPropertyKey[] ReadOnlyProperties { get; private set; }

        public virtual double MaxWindowHeight { get; private set; }

        /// <summary>
        /// Each read of this property creates a new DelegateCommand that can always execute.
        /// Validation happens inside PerformSave, not through CanExecute.
        /// </summary>
        public ICommand InputApplyCommand => new DelegateCommand(ApplyCommand, () => true);

        #region Overrides of Screen

        protected override void OnInitialize()
        {
            base.OnInitialize();

            DisplayName = LocalizedStrings["edit"];
            RequiredFields = new IxrorioBindableOneTimeList<InputControl>();

            using (SuppressNotifyPropertyChanged())
            {
                // Each DynaInput from GetRequiredFields becomes a factory-built control with
                // ShowRequired set. The factory returns IInputControl, and OfType drops any result
                // that is not an InputControl.
                RequiredFields.AddRange(GetRequiredFields().Select(di =>
                {
                    var inputControl = _inputControlFactory.Create(c => c.Set(di));
                    inputControl.ShowRequired = true;
                    return inputControl;
                }).OfType<InputControl>().ToArray());
            }

            // The row is assigned after the required fields are built; CancelCommand later sets it
            // back to null.
            BindingRow = _context.BindingRow;
        }

        public void FocusOnFirst(DevExpress.Xpf.LayoutControl.LayoutControl layoutControl)
        {
            // ReSharper disable once UnusedVariable
            var target = layoutControl.DataContext.As<IFocusRequestViewModel>();
        }
        #endregion

        /// <summary>
        /// A creator set up with the column descriptor provider returns the DynaInputs for the
        /// screen's property keys, with the read-only keys passed alongside.
        /// </summary>
        private IEnumerable<DynaInput> GetRequiredFields()
        {
            var creator = _dynaInputCreatorFactory.Create(x => x.Set(_columnDescriptorProviderModel));
            return creator.GetMissingRequiredFields(PropertyKeys, ReadOnlyProperties);
        }

        public void OnEditViewLoaded(Window window)
        {
            ResizeToDesiredSize(window);
        }

        /// <summary>
        /// Uses DesiredSize, which WPF fills in only after layout has measured the controls; that
        /// is why this runs from OnEditViewLoaded. Width is the widest control plus 60, and
        /// MaxWidth is pinned to it. Height is 70 plus each control's height plus 20, capped by
        /// GetMaxWindowHeight. Example: controls of 300x40 and 250x30 give width 360 and height
        /// 70+40+30+20 = 160.
        /// </summary>
        public void ResizeToDesiredSize(Window window)
        {
            double width = 0;
            double height = 70;
            foreach (var inputControl in RequiredFields)
            {
                width = Math.Max(inputControl.DesiredSize.Width, width);
                height += inputControl.DesiredSize.Height;
            }

            window.Width = window.MaxWidth = width + 60;
            window.Height = Math.Min(height + 20, GetMaxWindowHeight());
        }

        /// <summary>
        /// Drops the reference to the edited row before the screen closes.
        /// </summary>
        public void CancelCommand()
        {
            BindingRow = null;
            TryClose();
        }


        /// <summary>
        /// Lock object that serializes ApplyCommand, so overlapping applies on this instance never
        /// run PerformSave at the same time.
        /// </summary>
        private readonly object _syncRoot = new object();
        public void ApplyCommand()
        {
            lock(_syncRoot)
                PerformSave();
        }

        /// <summary>
        /// Returns without doing anything while the row's validator reports it invalid. Otherwise
        /// it sends the row a RowEditCompleted message, whose OnSuccess callback closes the dialog
        /// with a true result.
        /// </summary>
        private void PerformSave()
        {
            if (!IsValid(BindingRow))
                return;

            BindingRow.Row.TriggerMatrixRowNotify(new MatrixRowNotifyMessage.RowEditCompleted
            {
                OnSuccess = () => TryClose(true)
            });
        }

        /// <summary>
        /// Passes HasRowState a predicate that calls IsValid on the row's
        /// DataViewerMatrixRowValidator.
        /// </summary>
        private static bool IsValid(MatrixDynamicRow dynamicRow)
        => dynamicRow.Row.HasRowState<DataViewerMatrixRowValidator>(x => x.IsValid());

        /// <summary>
        /// Leaves 200 device-independent units below the full virtual screen height. For example, a
        /// virtual screen 1080 high caps the window at 880.
        /// </summary>
        private double GetMaxWindowHeight()
        {
            double screenheight = SystemParameters.VirtualScreenHeight;
            return screenheight - 200;
        }
    }
}
