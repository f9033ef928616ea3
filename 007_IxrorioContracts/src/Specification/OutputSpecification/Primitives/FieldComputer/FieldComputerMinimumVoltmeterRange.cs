/*
 * Lowest voltmeter range a field computer may use. Each member's Description holds its label, and
 * the members rise from 20mV up to 250V.
 */
using System.ComponentModel;

namespace Ixrorio.Contracts.Specification.OutputSpecification.Primitives.FieldComputer
{
    public enum FieldComputerMinimumVoltmeterRange
    {
        [Description("20mV")]
        TwentyMilliVolts,

        [Description("200mV")]
        TwoHundredMilliVolts,

        [Description("2V")]
        TwoVolts,

        [Description("25V")]
        TwentyFiveVolts,

        [Description("250V")]
        TwoHundredFiftyVolts
    }
}
