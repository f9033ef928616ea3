/*
 * Holds a run's content as an array of string pairs, which unlike a dictionary allows repeated
 * keys.
 */
using System.Collections.Generic;

namespace Ixrorio.Contracts.Domain.Telluric
{
    public class CompensationRunContent
    {
        public KeyValuePair<string, string>[] RawContent { get; set; }
    }
}
