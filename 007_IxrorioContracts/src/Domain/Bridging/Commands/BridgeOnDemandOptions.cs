/*
 * Reads and writes on-demand bridge options in a string-keyed dictionary whose keys are what
 * Member.Of returns for a selector over FieldComputerReceiveOptions, so writers and readers agree
 * by naming the same property. Each value sits in a BridgeOnDemandOption wrapper. The readers come
 * as a throwing form for required options and a nullable form for optional ones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Meldemex.Core.Enumeration;
using Ixrorio.Contracts.Domain.Bridging.Primitives;
using Meldemex.Core.Reflection;
using Ixrorio.Contracts.Domain.FieldComputer;
using Ixrorio.Core;

namespace Ixrorio.Contracts.Domain.Bridging.Commands
{
    public static class BridgeOnDemandOptions
    {
        public static void Set<T>(IDictionary<string, BridgeOnDemandOption> options, Expression<Func<FieldComputerReceiveOptions, T>> property, T value)
        {
            // The indexer adds or overwrites, so setting the same property twice keeps only the
            // last value.
            options[Member.Of(property)] = new BridgeOnDemandOption { Value = value };
        }

        public static Object GetOption(IDictionary<string, BridgeOnDemandOption> options, Expression<Func<FieldComputerReceiveOptions, Object>> property)
        {
            var member = Member.Of(property);

            // A missing key throws IxrorioException rather than returning null; use GetNullableOption
            // when the option is optional.
            if (!options.ContainsKey(member))
                throw new IxrorioException("No option member for '{0}'", member);

            return options[member].Value;
        }

        /// <summary>
        /// A present key whose Value is null also yields null, so the caller cannot tell it from an
        /// absent key.
        /// </summary>
        public static Object GetNullableOption(IDictionary<string, BridgeOnDemandOption> options,
            Expression<Func<FieldComputerReceiveOptions, Object>> property)
        {
            var member = Member.Of(property);

            if (options.ContainsKey(member))
                return options[member].Value;

            return null;
        }

        /// <summary>
        /// A selector typed string[] binds to this overload rather than the Object one. The stored
        /// value must cast to object[], which a string[] does through array covariance.
        /// </summary>
        public static IEnumerable<string> GetOption(IDictionary<string, BridgeOnDemandOption> options,
            Expression<Func<FieldComputerReceiveOptions, string[]>> property)
        {
            var member = Member.Of(property);
            if (!options.ContainsKey(member))
                throw new IxrorioException("No option member for '{0}'", member);

            // Each element becomes its string, so { "A", 3 } yields "A" and "3"; a null element
            // throws on ToString.
            return ((object[])options[member].Value).Select(o => o.ToString()).ToArray();
        }

        public static IEnumerable<string> GetNullableOption(IDictionary<string, BridgeOnDemandOption> options,
            Expression<Func<FieldComputerReceiveOptions, string[]>> property)
        {
            var member = Member.Of(property);
            if (options.ContainsKey(member))
                return ((object[])options[member].Value).Select(o => o.ToString()).ToArray();

            return null;
        }
    }
}
