/*
 * A WPF window that shows the text of an unhandled exception and lets the user close it or copy a
 * report to the clipboard. The constructor stores the assembly information provider and the
 * localized strings before InitializeComponent builds the named controls. OnApplyTemplate then
 * reads those strings to fill the captions and wires both buttons. Message and Exception read and
 * write the text controls directly, and the copy handler combines build information, a localized
 * subject line and the Exception text.
 */
using Meldemex.Core.Extensions;
using Meldemex.Core.Localization;
using Meldemex.Core.Reflection;
using Meldemex.Ui.Core.Controls.Buttons;

using System.Text;
using System.Windows;

namespace Meldemex.Ui.Core.ExceptionReporting
{
    /// <summary>
    /// Interaction logic for ExceptionView.xaml
    /// </summary>
    public partial class ExceptionView : Window
    {
        private readonly IAssemblyInformationProvider _assemblyInformationProvider;

        public ILocalizedStrings LocalizedStrings { get; set; }

        public ExceptionView(IAssemblyInformationProvider assemblyInformationProvider, ILocalizedStrings localizedStrings)
        {
            _assemblyInformationProvider = assemblyInformationProvider;
            LocalizedStrings = localizedStrings;

            InitializeComponent();
        }

        /// <summary>
        /// Captions and click handlers are set here, after the template exists, so LocalizedStrings
        /// must already hold a value. The handlers are added with +=, so each further call of this
        /// method adds one more handler to each button.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            Title = LocalizedStrings["unexpected_behavior"];
            Message = LocalizedStrings["unhandled_exception_message"];
            SeeExceptionLabel.Text = LocalizedStrings["see_exception"];

            var ok = LocalizedStrings["Ok"];
            OkButton.Content = ok;
            OkButton.ToolTip = ok;
            OkButton.Click += (a, b) => Close();

            var copy = LocalizedStrings["copy_to_clipboard"];
            CopyToCliboardButton.Content = copy;
            CopyToCliboardButton.ToolTip = copy;
            CopyToCliboardButton.Click += (a, b) => CopyToClipBoardCommand();
        }

        /// <summary>
        /// Message and Exception have no backing field and read or write the named text controls,
        /// so they only work after InitializeComponent has run.
        /// </summary>
        public string Message
        {
            get { return MessageBlock.Text; }
            set { MessageBlock.Text = value; }
        }

        public string Exception
        {
            get { return ExceptionTextBox.Text; }
            set { ExceptionTextBox.Text = value; }
        }
        public virtual void CopyToClipBoardCommand()
        {           
            var assInfo = _assemblyInformationProvider.GetAssemblyInformation();
            // The version, build number and date fill the localized format string. The copied text
            // is this padded line, a blank line, the localized subject, a blank line, then the
            // exception text.
            var buildInfo = LocalizedStrings.GetWithArgsAsLiterals("unhandled_exception_version_format_string", assInfo.VersionNumber, assInfo.BuildNumber, assInfo.Date);

            var builder = new StringBuilder();
            builder.AppendLine(MakeLine("Build Information", buildInfo));
            builder.AppendLine();
            builder.AppendLine(LocalizedStrings["unhandled_exception_subject"]);
            builder.AppendLine();
            builder.AppendLine(Exception);

            Clipboard.Clear();
            Clipboard.SetData(DataFormats.UnicodeText, builder.ToString());
        }

        /// <summary>
        /// The key is padded to 20 characters so labels line up. "Build Information" has 17
        /// characters, so three spaces are added, giving "Build Information   : " followed by the
        /// value.
        /// </summary>
        private string MakeLine(string key, object val)
        {
            return "{0}: {1}".FormatWith(key.PadRight(20), val);
        }
    }
}
