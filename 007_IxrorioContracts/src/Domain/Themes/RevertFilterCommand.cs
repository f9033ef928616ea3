/*
 * Command naming the facility-specific output instance whose filter is to be reverted.
 */
using System;

namespace Ixrorio.Contracts.Domain.Themes
{
    public class RevertFilterCommand
    {
        public Guid FacilitySpecificOutputInstanceId { get; set; }
    }
}
