/*
 * Gives evaluated expressions field and object variable values, the current time, localized
 * strings and new Guids, so evaluation reads these only through this context.
 */
namespace Ixrorio.Core.Dsl
{
	#region Using Directives

	using System;

	#endregion

	public interface IExpressionContext
	{
		object GetFieldValue(string owner, string property, string trait);

		DateTime GetCurrentDateTime();

		object GetObjectVariableValue(string objectName, string variableName);

		object GetLocalizedString(string key, params object[] values);

		Guid GetNewGuid();
	}
}
