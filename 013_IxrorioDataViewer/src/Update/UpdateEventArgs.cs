/*
 * Progress payload for update status events; the header and percentage are fixed at construction,
 * while the message stays settable.
 */
namespace Ixrorio.DataViewer.Update
{
    public class UpdateEventArgs
    {
        private int _percentageComplete;

        public UpdateEventArgs(string header, string message, int percentageComplete)
        {
            Header = header;
            Message = message;
            PercentageComplete = percentageComplete;
        }

        public int PercentageComplete
        {
            get { return _percentageComplete; }
            // Values above 100 are capped, so 150 becomes 100; lower values, negatives included,
            // pass through unchanged.
            private set { _percentageComplete = value > 100 ? 100 : value; }
        }

        public string Header { get; private set; }

        public string Message { get; set; }
    }
}
