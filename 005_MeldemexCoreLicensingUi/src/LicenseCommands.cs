/*
 * Empty marker classes. LicenseViewModel publishes AcknowledgeLicenseNotificationCommand after a
 * notification is acknowledged.
 */
using Meldemex.Ui.Core.Commands;

namespace Meldemex.Core.Licensing.Ui
{
    public class ReleaseLicenseCommand
    {
        
    }

    public class AcknowledgeLicenseNotificationCommand
    {
        
    }
}
