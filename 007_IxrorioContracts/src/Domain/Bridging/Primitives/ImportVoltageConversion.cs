/*
 * Names six fixed multipliers for an imported voltage reading and pairs each one with the
 * multiplier that undoes it. An instance's Value selects a lambda in ConvertFuncs, which Convert
 * invokes, and InverseOperation finds its partner in Inverses. Static fields initialize in textual
 * order, so ConvertFuncs must stay above the instances, because their constructor checks it.
 * Inverses must stay below the instances, because it uses them as keys.
 */
using System;
using System.Collections.Generic;
using Meldemex.Core.Enumeration;
using Ixrorio.Core;

namespace Ixrorio.Contracts.Domain.Bridging.Primitives
{
	/// <summary>
	/// Looks Like math, but represents an instruction to do another operation to input value before
	/// inserting value into the target IXRORIO system.
	/// </summary>
	[Serializable]
	public class ImportVoltageConversion : Enumeration<ImportVoltageConversion>
	{
		/// <summary>
		/// Keyed by Value. Entries 2 and 3 build exactly -0.001 and 0.001 from the decimal
		/// constructor's low bits 1, scale 3 and sign flag.
		/// </summary>
		[NonSerialized]
		private static readonly Dictionary<int, Func<decimal, decimal>> ConvertFuncs =
			new Dictionary<int, Func<decimal, decimal>>
		{
				{0, v => v*decimal.One},
				{1, v => v*decimal.MinusOne},
				{2, v => v*(new decimal(1, 0, 0, true, 3))},
				{3, v => v*(new decimal(1, 0, 0, false, 3))},
				{4, v => v*new decimal(-1000)},
				{5, v => v*new decimal(1000)}
		};

		public ImportVoltageConversion(int value, string displayName) : base(value, displayName)
		{
			// Rejects any value that has no lambda, so Convert's lookup cannot miss for a
			// constructed instance. For example, value 6 throws IxrorioException.
			if (!ConvertFuncs.ContainsKey(value))
			{
				throw new IxrorioException("Unknown ImportVoltageConversion value of '{0}'.", value);
			}
		}

		public decimal Convert(decimal input)
		{
			// Example: ConvertMillivoltToVolt (3) turns 850 into 0.850, and
			// InvertPolarityAndConvertMillivoltToVolt (2) turns 850 into -0.850.
			return ConvertFuncs[Value].Invoke(input);
		}

		public ImportVoltageConversion InverseOperation
		{
			// Applying an entry and then its inverse restores the input: 850 through value 2 gives
			// -0.850, and value 4 turns that back into 850.000.
			get { return Inverses[this]; }
		}

		public static readonly ImportVoltageConversion NoConversion =
			new ImportVoltageConversion(0, "No Conversion");

		public static readonly ImportVoltageConversion InvertPolarity =
			new ImportVoltageConversion(1, "(# * -1) - Invert polarity");

		public static readonly ImportVoltageConversion InvertPolarityAndConvertMillivoltToVolt =
			new ImportVoltageConversion(2, "(# * -0.001) - Invert polarity and convert mV to V");

		public static readonly ImportVoltageConversion ConvertMillivoltToVolt =
			new ImportVoltageConversion(3, "(# * 0.001) - Convert mV to V");

		public static readonly ImportVoltageConversion InvertPolarityAndConvertVoltToMillivolt =
			new ImportVoltageConversion(4, "(# * -1000) - Invert polarity and convert V to mV");

		public static readonly ImportVoltageConversion ConvertVoltToMillivolt =
			new ImportVoltageConversion(5, "(# * 1000) - Convert V to mV");

		/// <summary>
		/// Each key maps to the instance whose factor is the reciprocal of its own, so the pairs
		/// are symmetric. Both polarity-only entries are their own inverse.
		/// </summary>
		[NonSerialized]
		private static readonly Dictionary<ImportVoltageConversion, ImportVoltageConversion>
			Inverses = new Dictionary<ImportVoltageConversion, ImportVoltageConversion>
		{
				{NoConversion, NoConversion},
				{InvertPolarity, InvertPolarity},
				{InvertPolarityAndConvertMillivoltToVolt, InvertPolarityAndConvertVoltToMillivolt},
				{ConvertMillivoltToVolt, ConvertVoltToMillivolt},
				{InvertPolarityAndConvertVoltToMillivolt, InvertPolarityAndConvertMillivoltToVolt},
				{ConvertVoltToMillivolt, ConvertMillivoltToVolt}
		};
	}
}
