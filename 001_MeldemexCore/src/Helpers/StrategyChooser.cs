/*
 * Picks the one strategy whose canHandle predicate matches. Strategies not marked IDefaultStrategy
 * win, and marked ones are used only when none of the others match. The predicate runs against
 * every strategy on each call.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Meldemex.Core.Helpers
{
    public class StrategyChooser<T> : IStrategyChooser<T>
    {
        private readonly IEnumerable<T> _strategies;

        public StrategyChooser(IEnumerable<T> strategies)
        {
            _strategies = strategies;
        }

        public bool HasChoice(Func<T, bool> canHandle)
        {
            // True when either group has at least one match, even when Choose would still throw
            // because more than one matches.
            return GetNonDefaultStrategies(canHandle).Length > 0 || GetDefaultStrategies(canHandle).Length > 0;
        }

        /// <summary>
        /// With A marked default and B, C unmarked: a predicate matching A and B returns B, one
        /// matching only A returns A, and one matching B and C throws AiException.
        /// </summary>
        public T Choose(Func<T, bool> canHandle)
        {
            var nonDefaults = GetNonDefaultStrategies(canHandle);
            if (!nonDefaults.Any())
            {
                var defaultStrategies = GetDefaultStrategies(canHandle);
                if (!defaultStrategies.Any())
                {
                    throw new AiException("Could not locate matching strategy.");
                }
                if (defaultStrategies.Count() > 1)
                {
                    throw new AiException("Found more than one default strategy.");
                }
                return defaultStrategies.Single();
            }
            if (nonDefaults.Count() > 1)
            {
                throw new AiException("Found more than one matching strategy.");
            }
            return nonDefaults.Single();
        }

        private T[] GetDefaultStrategies(Func<T, bool> canHandle)
        {
            return _strategies.Where(x => canHandle(x) && x is IDefaultStrategy).ToArray();
        }

        private T[] GetNonDefaultStrategies(Func<T, bool> canHandle)
        {
            return _strategies.Where(x => canHandle(x) && !(x is IDefaultStrategy)).ToArray();
        }

        public IEnumerable<T> GetAllStrategies()
        {
            return _strategies;
        }
    }
}
