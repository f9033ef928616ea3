/*
 * Stores a facility id list as Id-tagged text with a read-only flag, and parses that text into
 * Guids each time FacilityIds is read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Meldemex.Core.Extensions;

namespace Ixrorio.Contracts.Query.DefineRoutes.Results
{
    public class GetFacilityListResult
    {
        public string FacilityIdList { get; set; }

        public bool IsReadOnly { get; set; }

        public List<Guid> FacilityIds
        {
            get
            {
                // When IsEmpty reports the text empty, an empty list is returned and no parsing
                // happens.
                if (FacilityIdList.IsEmpty()) return new List<Guid>();

                var regex = new Regex(@"<Id>(.*?)</Id>");

                // Each lazy match spans one Id pair, so "<Id>A</Id><Id>B</Id>" yields two matches.
                // The tags are stripped, and new Guid throws FormatException on text that is not a
                // Guid.
                return regex.Matches(FacilityIdList).Cast<Match>().Select(
                    match =>
                    match.Value.Replace("<Id>", string.Empty).Replace("</Id>", string.Empty)).Select(id => new Guid(id)).ToList();
            }
        }
    }
}
