/*
 * Builds the option instances for one load by creating each active option type with its default
 * value, then applying stored settings. The repository returns the global settings row and, when a
 * profile id is given, that user's row. Each row's Content is deserialized into SystemOptionEdit
 * entries keyed by option Id. A global entry sets both the value and the privacy flag; without
 * one, the type's default-scope attribute decides privacy. Only options that are private after
 * that step take the user's entry. Stored values are converted from their stored form to the
 * option's type before being set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Meldemex.Core.Extensions;
using Meldemex.Core.Serialization;
using Ixrorio.Contracts.Domain.SystemOptions.Primatives;
using Ixrorio.Core;
using Ixrorio.Core.SystemOptions;


namespace Ixrorio.Metadata.SystemOptions.Framework
{
	public class SystemOptionsLoader : ISystemOptionsLoader
	{
		private readonly IObjectSerializer _objectSerializer;
		private readonly ISystemOptionsSettingRepository _systemOptionsSettingRepository;
		private readonly ISystemOptionsTypeProvider _optionsTypeProvider;

		public SystemOptionsLoader(ISystemOptionsTypeProvider optionsTypeProvider, IObjectSerializer objectSerializer, ISystemOptionsSettingRepository systemOptionsSettingRepository)
		{
			_optionsTypeProvider = optionsTypeProvider;
			_objectSerializer = objectSerializer;
			_systemOptionsSettingRepository = systemOptionsSettingRepository;
		}

		public IEnumerable<ISystemOption> LoadSystemOptions(Guid? userProfileId)
		{
			var loadUserOptions = userProfileId.HasValue;

			var defaultOptions = GetDefaultOptions().ToArray();
			var globalOptions = _systemOptionsSettingRepository.GetByUserProfileId(userProfileId, Constants.SYSTEMOPTIONS_GLOBALSETTINGS_USERPROFILEID);

			// SingleOrDefault throws if the repository returns more than one row for the same
			// profile.
			var globalSetting = globalOptions.SingleOrDefault(x => x.UserProfileId == Constants.SYSTEMOPTIONS_GLOBALSETTINGS_USERPROFILEID);
			// With no profile id the user layer is skipped, so only global values apply.
			var userSetting = loadUserOptions ? globalOptions.SingleOrDefault(x => x.UserProfileId == userProfileId) : null;

			var globalOption = globalSetting != null ? _objectSerializer.Deserialize<SystemOptionEdit[]>(globalSetting.Content).ToArray() : Enumerable.Empty<SystemOptionEdit>().ToArray();
			var localGlobalOption = userSetting != null ? _objectSerializer.Deserialize<SystemOptionEdit[]>(userSetting.Content).ToList().ToArray() : Enumerable.Empty<SystemOptionEdit>().ToArray();

			foreach (var setSystemOption in defaultOptions)
			{
				var type = setSystemOption.GetType();
				var optionId = setSystemOption.Id;

				// Throws if the stored content lists the same option Id twice.
				var globalSystemOption = globalOption.SingleOrDefault(x => x.Id == optionId);
				if (globalSystemOption != null)
				{
					SetOptionValue(setSystemOption, globalSystemOption);
					setSystemOption.SetIsPrivate(globalSystemOption.IsPrivate);
				}
				else
				{
					var isDefaultSystemOption = type.GetAttributeValue<SystemOptionDefaultScopeAttribute, bool>(x => x.DefaultScope == SystemOptionScope.Private);
					setSystemOption.SetIsPrivate(isDefaultSystemOption);
				}
				
				// User values apply only to private options. For example, if the global entry
				// marks an option as not private, any user entry for it is ignored and the global
				// value stands.
				if(setSystemOption.IsPrivate)
				{
					var userSystemOption = localGlobalOption.SingleOrDefault(x => x.Id == optionId);
					if(userSystemOption != null)
					{
						SetOptionValue(setSystemOption, userSystemOption);
						setSystemOption.SetIsPrivate(true);
					}
				}
			}
			return defaultOptions.ToArray();
		}

	    private static void SetOptionValue(ISetSystemOption option, SystemOptionEdit globalOption)
		{
            // Enum options are parsed by name, and an unknown name throws. Other types go through
            // ChangeType, with the current value as the fallback, so a failed conversion makes
            // SetValue a no-op.
            option.SetValue(option.OptionType.IsEnum ? Enum.Parse(option.OptionType, globalOption.Value) : ChangeType(globalOption.Value, option.OptionType, option.Value));
		}

		private IEnumerable<ISetSystemOption> GetDefaultOptions()
		{
			var allOptionTypes = _optionsTypeProvider.GetSystemOptionTypes();
			// Each type needs a public parameterless constructor, and each new instance's Value
			// starts at its DefaultValue.
			var allOptions = allOptionTypes.Select(x => (ISetSystemOption)Activator.CreateInstance(x)).ToArray();
			// Inactive options are created but dropped here, so they are never loaded or returned.
			return allOptions.Where(o => o.IsActive).ToArray();
		}

		private static object ChangeType(object value, Type conversionType, object defaultValueFallback)
		{
			// For a Nullable target, null or an empty string yields null. Otherwise the conversion
			// targets the underlying type; for example, "5" for int? converts to Int32 5.
			if (conversionType.IsGenericType && conversionType.GetGenericTypeDefinition() == typeof(Nullable<>))
			{
				if (value == null || value.ToString() == string.Empty)
					return null;
				conversionType = new NullableConverter(conversionType).UnderlyingType;
			}

			object result = null;
			try
			{
				// Uses the framework culture, so decimal separators and similar formats do not
				// follow the current thread culture.
				result = Convert.ChangeType(value, conversionType, Constants.FRAMEWORK_CULTURE);
			}
			catch
			{
				// For example, "abc" for a bool option fails here and returns the option's current
				// value.
				result = defaultValueFallback;
			}
			return result;
		}
	}
}
