/*
 * Answer to the technician carry forward query: whether carry forward is enabled and which
 * TechnicianCarryForwardMethod applies. The constructor takes both values together, and neither
 * can change afterwards, so a result always carries both.
 */
using Ixrorio.Contracts.Domain.SystemOptions.Primatives;

namespace Ixrorio.Contracts.Query.SystemOptions.Results
{
    public class TechnicianCarryForwardOptionsResults
    {
        public TechnicianCarryForwardOptionsResults(TechnicianCarryForwardMethod technicianCarryForwardMethod, bool technicianCarryForwardEnabled)
        {
            TechnicianCarryForwardMethod = technicianCarryForwardMethod;
            TechnicianCarryForwardEnabled = technicianCarryForwardEnabled;
        }

        public TechnicianCarryForwardMethod TechnicianCarryForwardMethod { get; private set; }
        public bool TechnicianCarryForwardEnabled { get; private set; }
    }
}
