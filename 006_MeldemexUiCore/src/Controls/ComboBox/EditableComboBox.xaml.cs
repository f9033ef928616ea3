/*
 * Wraps a combo box, a text box and two toggle buttons so a user can either pick an item or edit
 * its text, and exposes mode, tooltips, items, selected item and max length as dependency
 * properties. The constructor wires the inner controls' events. Selection changes are forwarded as
 * this control's SelectionChanged. Typed text is written into the combo box's displayed TextBlock
 * through a visual-tree walk and then forwarded as TextChanged. Switching to edit mode copies the
 * selected item's text into the text box and suppresses the single TextChanged that copy causes,
 * so only user typing is reported.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Media;
using Meldemex.Core.Extensions;

namespace Meldemex.Ui.Core.Controls.ComboBox
{
    /// <summary>
    /// Interaction logic for EditableComboBox.xaml
    /// </summary>
    public partial class EditableComboBox : UserControl
    {
        /// <summary>
        /// Defaults to SelectMode. Bindings, styles and XAML set the value through SetValue
        /// directly, which skips the text-copying logic in the EditableComboBoxMode setter below.
        /// </summary>
        public static readonly DependencyProperty EditableComboBoxModeProperty =
            DependencyProperty.Register("EditableComboBoxMode", typeof (EditableComboBoxMode), typeof (EditableComboBox),
                                        new UIPropertyMetadata(EditableComboBoxMode.SelectMode));


        public static readonly DependencyProperty SelectToolTipProperty =
            DependencyProperty.Register("SelectToolTip", typeof (string), typeof (EditableComboBox),
                                        new UIPropertyMetadata());

        public static readonly DependencyProperty EditToolTipProperty =
            DependencyProperty.Register("EditToolTip", typeof(string), typeof(EditableComboBox),
                                        new UIPropertyMetadata());

        public static readonly DependencyProperty ItemsSourceProperty =
            DependencyProperty.Register("ItemsSource", typeof(ObservableCollection<EditableComboBoxListViewModel>), 
            typeof(EditableComboBox),new UIPropertyMetadata());

        public static readonly DependencyProperty SelectedItemProperty =
            DependencyProperty.Register("SelectedItem", typeof(EditableComboBoxListViewModel),
            typeof(EditableComboBox), new UIPropertyMetadata());

        /// <summary>
        /// Registered without metadata, so the default is the int default of 0.
        /// </summary>
        public static readonly DependencyProperty MaxLengthProperty =
            DependencyProperty.Register("MaxLength", typeof(int), 
            typeof(EditableComboBox));

        public EditableComboBox()
        {
            // Must run first, because it creates the named inner controls that the following lines
            // subscribe to.
            InitializeComponent();
            useComboBox.Click += UseComboBoxClick;
            useTextBox.Click += UseTextBoxClick;
            comboBox.SelectionChanged += ComboBoxSelectionChanged;
            textBox.TextChanged +=TextBoxTextChanged;
        }

        /// <summary>
        /// Returns the text box contents, which in edit mode can differ from the selected item's
        /// text.
        /// </summary>
        public override string ToString()
        {
            return textBox.Text;
        }

        private void TextBoxTextChanged(object sender, TextChangedEventArgs e)
        {
            // The flag is consumed here, so it swallows exactly one TextChanged and is then
            // cleared.
            if (SupressTextChangedEvent)
            {
                SupressTextChangedEvent = false;
                return;
            }
            // With no subscriber, the combo box display is not updated either, because the early
            // return also skips UpdateComboBox.
            if (TextChanged == null)
            {
                return;
            }
            // Overwrites the text shown inside the combo box's visual tree without touching
            // SelectedItem. The view is then refreshed before subscribers are notified.
            UpdateComboBox(comboBox, textBox.Text);
            comboBox.Items.Refresh();
            TextChanged(this, e);
        }

        private static void UpdateComboBox(DependencyObject comboBox, object obj)
        {
            // Does nothing when the combo box has no visual children yet, for example before its
            // template is applied.
            if (VisualTreeHelper.GetChildrenCount(comboBox) > 0)
                WalkThroughElement(comboBox, obj);
        }

        /// <summary>
        /// Performs a depth-first search. At a ContentPresenter it sets the Text of that
        /// presenter's first child, taken as a TextBlock, to data.ToString(). Every other element
        /// is descended into, child by child.
        /// </summary>
        private static void WalkThroughElement(DependencyObject element, object data)
        {
           
            // Recursively walk through elements
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(element); i++)
            {
                // Check for our object and change it
                if (element.GetType() == typeof (ContentPresenter))
                {
                    // Change your data
                    VisualTreeHelper.GetChild(element.As<ContentPresenter>(), 0).As<TextBlock>().Text = data.ToString();
                }
                else
                {
                    // Check chilren
                    WalkThroughElement(VisualTreeHelper.GetChild(element, i).As<FrameworkElement>(), data);
                }
            }
        }

        private void ComboBoxSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (SelectionChanged == null)
            {
                return;
            }
            SelectionChanged(this, e);
        }

        private void UseTextBoxClick(object sender, RoutedEventArgs e)
        {
            // Edit mode is entered only when there is a selection, because the mode setter calls
            // comboBox.SelectedItem.ToString().
            if (comboBox.SelectedItem == null)
            {
                return;
            }
            EditableComboBoxMode = EditableComboBoxMode.EditMode;
        }

        private void UseComboBoxClick(object sender, RoutedEventArgs e)
        {
            EditableComboBoxMode = EditableComboBoxMode.SelectMode;
        }

        public EditableComboBoxMode EditableComboBoxMode
        {
            get { return (EditableComboBoxMode) GetValue(EditableComboBoxModeProperty); }
            set
            {
                // If the selected item is "Red" and the text box shows "Re", the text is reset to
                // "Red". The flag is set first so that TextBoxTextChanged treats this change as
                // internal and returns.
                if (value == EditableComboBoxMode.EditMode && textBox.Text != comboBox.SelectedItem.ToString())
                {
                    SupressTextChangedEvent = true;
                    textBox.Text = comboBox.SelectedItem.ToString();
                }
                // The value is stored even when the text already matched and no copy was needed.
                SetValue(EditableComboBoxModeProperty, value);
            }
        }

        /// <summary>
        /// Used supress the TextChanged event being firer when the empty comboboxlistviewmodel is selected.
        /// Reason for this is if you set the textbox back to empty after making a selection, then the SelectedItem is deselected
        /// You want it to fire when its actually typed by the user, just not by the management of the content on the visual.
        /// </summary>
        private bool SupressTextChangedEvent { get; set; }

        public string SelectToolTip
        {
            get { return GetValue(SelectToolTipProperty).As<string>(); }
            set { SetValue(SelectToolTipProperty, value); }
        }

        public string EditToolTip
        {
            get { return GetValue(EditToolTipProperty).As<string>(); }
            set { SetValue(EditToolTipProperty, value); }
        }

        public ObservableCollection<EditableComboBoxListViewModel> ItemsSource
        {
            get { return GetValue(ItemsSourceProperty).As<ObservableCollection<EditableComboBoxListViewModel>>(); }
            set { SetValue(ItemsSourceProperty,value); }
        }

        public EditableComboBoxListViewModel SelectedItem
        {
            get { return GetValue(SelectedItemProperty).As<EditableComboBoxListViewModel>(); }
            set { SetValue(SelectedItemProperty, value); }
        }

        public int MaxLength
        {
            get{ return (int)GetValue(MaxLengthProperty);}
            set{SetValue(MaxLengthProperty, value);}
        }

        //Declared the event method signatures
        public event EventHandler SelectionChanged;
        /// <summary>
        /// Both events are raised with this control as sender and the inner control's event args.
        /// </summary>
        public event EventHandler TextChanged;
        
    }
}
