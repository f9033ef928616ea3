/*
 * Selects a strategy by predicate, checks whether one exists, or lists all of them.
 */
using System;
using System.Collections.Generic;

namespace Meldemex.Core.Helpers
{
    public interface IStrategyChooser<T>
    {
        bool HasChoice(Func<T, bool> canHandle);
        T Choose(Func<T, bool> canHandle);
        IEnumerable<T> GetAllStrategies();
    }
}
