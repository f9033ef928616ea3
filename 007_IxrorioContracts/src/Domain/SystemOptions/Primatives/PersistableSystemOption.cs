/*
 * Holds a system option's id, its value as a string and whether it is private, in the form used
 * for storage.
 */
using System;

namespace Ixrorio.Contracts.Domain.SystemOptions.Primatives
{
    public class PersistableSystemOption
    {
        public Guid Id { get; set; }
        public string Value { get; set; }
        public bool IsPrivate { get; set; }
    }
}
