/*
 * Looks up system options by the class name of the option type and returns their current values as
 * text, as object, or typed. Each lookup first checks that the injected option list holds a type
 * with that exact name, throwing IxrorioException if not, then fetches the live option from a
 * newly created provider. A null value is replaced by a default instance when the option or
 * requested type is a value type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Security.Cryptography;
using System.IO;
using Meldemex.Core.Container;
using Ixrorio.Core;
using Ixrorio.Core.Domain;
using Ixrorio.Core.SystemOptions;

using Ixrorio.Contracts.Domain.SystemOptions.Primatives;

namespace Ixrorio.Metadata.SystemOptions
{
	public class SystemOptionsPropertyProvider : ISystemOptionsPropertyProvider
	{
		private readonly IFactory<ISystemOptionsProvider> _systemOptionsProviderFactory;
		private readonly IEnumerable<ISystemOption> _systemOptions;
		
		public SystemOptionsPropertyProvider(IFactory<ISystemOptionsProvider> systemOptionsProviderFactory, IEnumerable<ISystemOption> systemOptions)
		{
			_systemOptionsProviderFactory = systemOptionsProviderFactory;
			_systemOptions = systemOptions;
		}
		
		public string GetOption(string propertyName)
		{
			var option = GetSystemOption(propertyName);
			return option.Value != null ? 
						option.Value.ToString() :
						null;
		}

		public object GetOptionValue(string propertyName)
		{
			var option = GetSystemOption(propertyName);
			return option.Value != null || !option.OptionType.IsValueType ?
				option.Value :
				Activator.CreateInstance(option.OptionType);
		}

		public T GetOption<T>(string propertyName)
		{
			var option = GetSystemOption(propertyName);
			// For example, a null value read as GetOption<int> gives 0, and read as
			// GetOption<string> gives null.
			return option.Value != null ?
				(T)option.Value :
				typeof(T).IsValueType ? 
					(T)Activator.CreateInstance(typeof(T)) :
					default(T);
		}
		
		public Type GetOptionType(string propertyName)
		{
			return GetSystemOption(propertyName).OptionType;
		}
		
		public IEnumerable<ISystemOption> GetAllOptions()
		{
			return _systemOptions;
		}

		private ISystemOption GetSystemOption(string propertyName)
		{
			var option = _systemOptions.FirstOrDefault(x => x.GetType().Name == propertyName);
			if (option == null)
				throw new IxrorioException(String.Format("Invalid Argument. System Option of Type '{0}' not found.", propertyName));

			// The matched instance only proves the name exists; the option returned comes from the
			// provider.
			return _systemOptionsProviderFactory.Create().GetOption(propertyName);
		}
	}
}
