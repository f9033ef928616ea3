/*
 * Telluric compensation actions for an item; Normal is 0, so it is the default. Display and
 * Description attributes give each member a readable name and text that can be read through
 * reflection.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace Ixrorio.Contracts.Query.Telluric.Primitives
{
    public enum CompensationAction
    {
        [Display(Name = @"Normal")]
        [Description(@"Normal Compensation run")]
        Normal = 0x0,
        [Display(Name = @"Force Zero Correction")]
        [Description(@"Force the Telluric Correction to Zero")]
        ForceZero = 0x1,
        [Display(Name = @"Exclude")]
        [Description(@"Exclude from Telluric Compensation")]
        Exclude = 0x2,
    }
}
