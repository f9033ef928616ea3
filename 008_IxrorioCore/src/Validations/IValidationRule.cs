/*
 * Contract for a validation rule on a named property of a class type. It checks a value against
 * the owning object, builds a message for it, and holds the conditions added through
 * AddWhenCondition.
 */
using System;
using System.Collections.Generic;

namespace Ixrorio.Core.Validations {
    public interface IValidationRule<in T> where T : class {
        string PropertyName { get; }
        string Message { get; }
        IEnumerable<Func<bool>> WhenConditions { get; }

        string BuildMessage(T obj, object value);
        bool Execute(T obj, object value);
        void SetMessage(string message, params object[] args);
        void AddWhenCondition(Func<bool> when);
    }
}
