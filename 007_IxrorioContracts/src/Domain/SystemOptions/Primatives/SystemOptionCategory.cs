/*
 * Seventeen option categories with explicit values 0 through 16; trailing comments repeat the
 * value only up to Synchronization.
 */
namespace Ixrorio.Contracts.Domain.SystemOptions.Primatives
{
    public enum SystemOptionCategory
    {
        Bridge = 0, //0
        Integration = 1, //1
        Criteria = 2, //2
        Editing = 3, //3
        EmailNotification = 4, //4
        FieldComputer = 5, //5
        General = 6, //6
        Hierarchy = 7, //7
        Reports = 8, //8
        Security = 9, //9
        Synchronization = 10, //10
        /// <summary>
        /// Explicit values continue from 11 to 16 here.
        /// </summary>
        ApplicationGateway = 11,
        Authentication = 12,
        Ixrorio = 13,
        Measurement = 14,
        SkyMultiServer = 15,
        UserInterface = 16
    }
}
