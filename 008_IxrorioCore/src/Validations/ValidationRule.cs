/*
 * A validation rule for one property of T: it keeps the conditions a value must pass,
 * when-conditions that gate it, a message builder and a localized message. ValidationRuleSet
 * creates rules and calls Execute, BuildMessage and SetMessage through IValidationRule<T>, whose
 * object values are cast to TValue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Localization;

namespace Ixrorio.Core.Validations
{
	public class ValidationRule<T, TValue> : IValidationRule<T> where T : class
	{
		private readonly List<Func<T, object, bool>> _isValidConditions = new List<Func<T, object, bool>>();
		private readonly List<Func<bool>> _whenConditions = new List<Func<bool>>();
		private Func<T, object, string> _buildMessage;
		private readonly ILocalizedStrings _localizedStrings;
		private readonly string _propertyName;
		private string _message;

		public ValidationRule(string propertyName, ILocalizedStrings localizedStrings)
		{
			_propertyName = propertyName;
			_localizedStrings = localizedStrings;
		}

		string IValidationRule<T>.PropertyName
		{
			get
			{
				return _propertyName;
			}
		}

		string IValidationRule<T>.Message
		{
			get
			{
				return _message;
			}
		}

		/// <summary>
		/// Requires AddBuildMessage first; otherwise _buildMessage is null and the call throws
		/// NullReferenceException.
		/// </summary>
		string IValidationRule<T>.BuildMessage(T obj, object value)
		{
			return _buildMessage((T)obj, (TValue)value);
		}

		IEnumerable<Func<bool>> IValidationRule<T>.WhenConditions
		{
			get
			{
				return _whenConditions;
			}
		}

		bool IValidationRule<T>.Execute(T obj, object value)
		{
			return Execute(obj, (TValue)value);
		}

		public bool Execute(T obj, TValue value)
		{
			// A rule with no conditions returns false. The non-short-circuit & calls every
			// condition even after one fails.
			return _isValidConditions.Any() && _isValidConditions.Aggregate(true, (val, cond) => cond(obj, value) & val);	// AND all combined conditions
		}

		public void AddValidationCondition(Func<T, TValue, bool> isValid)
		{
			_isValidConditions.Add(delegate(T o, object v) { return isValid(o, (TValue)v); });
		}

		public void AddBuildMessage(Func<T, object, string> buildMessage)
		{
			_buildMessage = buildMessage;
		}

		public void AddWhenCondition(Func<bool> when)
		{
			_whenConditions.Add(when);
		}

		void IValidationRule<T>.SetMessage(string message, params object[] args)
		{
			// Each argument is looked up as a localized-string key by its ToString, and null
			// arguments become empty strings before the message is resolved.
			object[] args2 = args == null ? null 
				: args
				.Select(x => x == null ? "" : _localizedStrings[x.ToString()])
				.Cast<object>()
				.ToArray();
			_message = _localizedStrings.GetWithArgsAsLiterals(message, args2);
		}
	}
}
