/*
 * Modes for running telluric compensation by date. Values start at 1, so the zero default names
 * neither mode.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace Ixrorio.Contracts.Query.Telluric.Primitives
{
    public enum CompensationRunByDateMode
    {
        [Display(Name = @"Facility")]
        [Description("Facility")]
        Facility = 0x1,
        [Display(Name = @"Continuous")]
        [Description("Continuous")]
        Continuous = 0x2,
    }
}
