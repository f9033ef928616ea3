using System.Linq;

namespace Ixrorio.Contracts.Domain.Security.Primitives
{
    /// <summary>
    /// Access to Delete run 0 to 3. Field is 9999 (0x270f), set far outside that range so it is
    /// never mistaken for an action level.
    /// </summary>
    public enum MenuAccessLevel
    {
        /// <summary>
        /// user can see a page and view it's controls(interactions)
        /// </summary>
        Access = 0,

        /// <summary>
        /// user can see a page and interact with controls and add/insert records from lists.
        /// </summary>
        Add = 1,

        /// <summary>
        /// user can see a page and interact with controls and edit/update records from lists.
        /// </summary>
        Edit = 2,

        /// <summary>
        /// user can see a page and interact with controls and delete records from lists.
        /// </summary>
        Delete = 3,

        /// <summary>
        /// used to mark a feature as being a "field level" flag.
        /// </summary>
        Field = 0x270f
    }
}
