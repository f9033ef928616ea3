/*
 * Value type holding an update state that is set only by its constructor, plus whether a newer
 * version exists and that version.
 */
using System;

namespace Ixrorio.DataViewer.Update
{
    public struct UpdateDetails
    {
        public UpdateState State { get; private set; }

        public UpdateDetails(UpdateState state) : this()
        {
            State = state;
        }

        public bool IsNewUpdateAvailable { get; set; }

        public String AvailableVersion { get; set; }
    }
}
