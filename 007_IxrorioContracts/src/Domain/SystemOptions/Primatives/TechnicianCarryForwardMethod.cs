namespace Ixrorio.Contracts.Domain.SystemOptions.Primatives
{
    /// <summary>
    /// LastTechnician is 0 and is the default value.
    /// </summary>
    public enum TechnicianCarryForwardMethod
    {
        /// <summary>
        /// Last Technician is carried forward
        /// </summary>
        LastTechnician = 0,

        /// <summary>
        /// Current Logged in User is carried forward based on the technician form in USER SECURITY
        /// </summary>
        Security = 1
    }
}
