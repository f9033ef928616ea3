/*
 * Declares system option reads by name: as a string, as an object, as its Type, or typed through a
 * generic T. A separate call returns a sequence from GetAllOptions.
 */
using System;
using System.Collections.Generic;
using Ixrorio.Core.SystemOptions;

namespace Ixrorio.Metadata.SystemOptions
{
    public interface ISystemOptionsPropertyProvider
    {
        string GetOption(string variableName);

        object GetOptionValue(string propertyName);

        Type GetOptionType(string variableName);

        T GetOption<T>(string propertyName);
        IEnumerable<ISystemOption> GetAllOptions();
    }
}
