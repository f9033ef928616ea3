/*
 * A screen model for reporting an unhandled exception, with bindable properties for the message,
 * warning, assembly version and exception text. The constructor sets the display name, message and
 * version while change notification is suppressed, so construction raises no PropertyChanged.
 * CopyToClipBoardCommand builds the same clipboard report as the exception window, from fresh
 * assembly information and the current Exception value.
 */
using Meldemex.Core.Extensions;
using Meldemex.Core.Localization;
using Meldemex.Core.Reflection;
using Meldemex.Ui.Core.MVVM;

using System.Text;
using System.Windows;

namespace Meldemex.Ui.Core.ExceptionReporting
{
    public class ExceptionViewModel : AutoScreen
    {
        private readonly IAssemblyInformationProvider _assemblyInformationProvider;

        public ILocalizedStrings LocalizedStrings { get; set; }

        public ExceptionViewModel(IAssemblyInformationProvider assemblyInformationProvider, ILocalizedStrings localizedStrings)
        {
            LocalizedStrings = localizedStrings;
            _assemblyInformationProvider = assemblyInformationProvider;

            // Disposing the object returned by SuppressNotifyPropertyChanged at the end of the
            // using block ends the suppression, so later assignments notify as usual.
            using (SuppressNotifyPropertyChanged())
            {
                ReportError = false;
                DisplayName = LocalizedStrings["unhandled_exception"];
                Message = LocalizedStrings["unhandled_exception_message"];
                
                // Only the version number is kept here. The build number and date are read again
                // on each copy.
                AssemblyVersion = _assemblyInformationProvider.GetAssemblyInformation().VersionNumber;
            }
        }

        public bool ShowWarning { get; set; }

        public virtual string Message { get; set; }

        public virtual string MessageWarning { get; set; }

        public virtual string AssemblyVersion { get; private set; }

		public virtual string Exception { get; set; }

        /// <summary>
        /// The setter is private and the shown code assigns only false, so ReportError stays false.
        /// </summary>
        public bool ReportError { get; private set; }

        /// <summary>
        /// Close forwards to the base screen's TryClose.
        /// </summary>
        public void Close()
        {
            TryClose();
        }

        public virtual void CopyToClipBoardCommand()
        {           
            var assInfo = _assemblyInformationProvider.GetAssemblyInformation();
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
        /// Padding the key to 20 characters turns "Build Information" (17 characters) into that
        /// text plus three spaces before the colon.
        /// </summary>
        private string MakeLine(string key, object val)
        {
            return "{0}: {1}".FormatWith(key.PadRight(20), val);
        }
    }
}
