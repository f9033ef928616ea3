/*
 * Declares a check of one DateTime against a MetaPropertyKey that returns a ValidDateResult.
 */
using System;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.Rules.RepairDate
{
    public interface IFacilityInspectionDateValildator
    {
        ValidDateResult Validate(MetaPropertyKey propertyKey, DateTime dateTime);
    }
}
