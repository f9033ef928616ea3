/*
 * Decides whether the session is hosted Citrix from a registry value, falling back to the user's
 * domain name when the value is absent.
 */
using Microsoft.Win32;
using System;

namespace Ixrorio.Core.Services
{
    public class SessionEnvironment : ISessionEnvironment
    {
        public bool IsHostedCitrix()
        {
            string valueStr = (string)Registry.GetValue(Constants.IxrorioHostedKeyName, "IsHostedCitrix", null);

            return valueStr == null ?
                Environment.UserDomainName.ToUpper() == "PCSHOSTED" : Convert.ToBoolean(ToNumeric(valueStr));
        }

        /// <summary>
        /// Unparsable text gives 0, so "yes" yields false while "1" yields true.
        /// </summary>
        private static int ToNumeric(string val)
        {
            int ret;
            int.TryParse(val, out ret);
            return ret;
        }
    }
}
