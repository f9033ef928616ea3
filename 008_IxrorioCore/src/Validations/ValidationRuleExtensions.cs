/*
 * Fluent helpers that add a condition, message or when-condition to a rule and return it for
 * chaining. The checks take and return the concrete rule, but Message and When return
 * IValidationRule<IEntity>, so a chain must call the checks first.
 */
using Meldemex.Core.Extensions;
using Ixrorio.Core.Domain;
using System;

namespace Ixrorio.Core.Validations
{
	public static class ValidationRuleExtensions
	{
		public static ValidationRule<IEntity, string> CheckNotNullOrEmpty(this ValidationRule<IEntity, string> validationRule)
		{
			// Null and empty strings both fail.
			validationRule.AddValidationCondition((o, x) => x.IsNotNull() && x.IsNotEmpty());
			return validationRule;
		}

		public static ValidationRule<IEntity, DateTime?> CheckNotNull(this ValidationRule<IEntity, DateTime?> validationRule)
		{
			validationRule.AddValidationCondition((o, x) => x.IsNotNull());
			return validationRule;
		}

		public static IValidationRule<IEntity> Message(this IValidationRule<IEntity> validationRule, string message, params object[] args)
		{
			validationRule.SetMessage(message, args);
			return validationRule;
		}

		public static IValidationRule<IEntity> When(this IValidationRule<IEntity> validationRule, Func<bool> when)
		{
			validationRule.AddWhenCondition(when);
			return validationRule;
		}
	}
}
