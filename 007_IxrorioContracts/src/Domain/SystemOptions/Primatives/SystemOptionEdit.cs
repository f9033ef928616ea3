/*
 * Carries one edited system option, including whether it applies at admin scope.
 */
using System;
using System.Runtime.Serialization;

namespace Ixrorio.Contracts.Domain.SystemOptions.Primatives
{
    public class SystemOptionEdit
    {
        public Guid Id { get; set; }
        public string Value { get; set; }
        public bool IsPrivate { get; set; }
        public bool IsAdminScope { get; set; }

        /// <summary>
        /// IgnoreDataMember leaves DefaultValue out of data-contract serialization, so it is not
        /// sent with the edit.
        /// </summary>
        [IgnoreDataMember]
        public string DefaultValue { get; set; }
    }
}
