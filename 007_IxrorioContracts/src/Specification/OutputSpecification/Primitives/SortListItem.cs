using System;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Specification.OutputSpecification.Primitives
{
    /// <summary>
    /// A sort theme as offered in a list: its identity and owner, and the sort it holds.
    /// </summary>
    public class SortListItem
    {
        public Guid Id { get; set; }
        public Guid FacilitySpecificOutputId { get; set; }
        public string Name { get; set; }
        public BasedOnMode BasedOnMode { get; set; }
        public SortByMode SortByMode { get; set; }
        public SortItem[] Content { get; set; }
        public SortGroup[] Groups { get; set; }
    }
}
