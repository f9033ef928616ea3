/*
 * Builds a DynaInput for a column and lists DynaInputs from required property keys, with read-only
 * keys optional.
 */
using System.Collections.Generic;
using Ixrorio.Core.Primitives;

namespace Ixrorio.DataViewer.Ui.Controls.Input
{
    public interface IDynaInputCreatorFactory
    {
        DynaInput Create(MetaPropertyKey column, bool isreadonly = false);
        IEnumerable<DynaInput> GetMissingRequiredFields(MetaPropertyKey[] requiredProperties, 
            MetaPropertyKey[] readOnlyProperties = null);
    }
}
