/*
 * Holds the validation rules for T and runs them on a proposed property value. RuleFor creates a
 * rule, stores it and returns it for configuring; Validate picks the stored rules for one property
 * and gathers an error for each failing rule.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Meldemex.Core.Commands;
using Meldemex.Core.Localization;
using Ixrorio.Core.Primitives;
using Meldemex.Core.Reflection;

namespace Ixrorio.Core.Validations
{
	public class ValidationRuleSet<T> where T : class
	{
		private readonly ILocalizedStrings _localizedStrings;
		private readonly List<IValidationRule<T>> _rules = new List<IValidationRule<T>>();

		public ValidationRuleSet(ILocalizedStrings localizedStrings)
		{
			_localizedStrings = localizedStrings;
		}

		public ValidationRule<T, TK> RuleFor<TK>(Expression<Func<T, TK>> property)
		{
			var propertyName = Member.Of(property).Info.Name;
			var rule = new ValidationRule<T, TK>(propertyName, _localizedStrings);
			_rules.Add(rule);
			return rule;
		}

		public ValidationRule<T, object> RuleFor(string propertyName)
		{
			var rule = new ValidationRule<T, object>(propertyName, _localizedStrings);
			_rules.Add(rule);
			return rule;
		}

		public IValidationRule<T> Rule()
		{
			// This rule is not added to the set, so Validate does not run it.
			return new ValidationRule<T, object>(null, _localizedStrings);
		}

		public ValidationResult Validate(MatrixOwnerKey ownerKey, MatrixProperty propertyKey, T obj, object newValue)
		{
			var propertyName = propertyKey == null ? null : propertyKey.Property;
			// A rule applies only when its property name equals the key's property, with null
			// matching null, and all its when-conditions return true; a rule with none passes.
			var errors = _rules
				.Where(x => x.PropertyName == propertyName && x.WhenConditions.All(c => c()))
				.Aggregate(new List<IValidationError>(), (collect, rule) =>
				{
					if (!rule.Execute(obj, newValue))
					{
						// The built message is stored on the rule itself, replacing any message
						// set earlier, then copied into the error.
						rule.SetMessage(rule.BuildMessage(obj, newValue));
						collect.Add(new ValidationError(ownerKey, propertyKey, rule.Message));
					}
					return collect;
				});
			return errors.Count == 0 ? ValidationResult.Ok : new ValidationResult(errors.ToArray());
		}
	}
}
