/*
 * Entity for one module addition: its code, display name, color, user-defined flag and sort
 * position. The repository stores the sort position in the SortOrder column.
 */
using Ixrorio.Core.Domain;

namespace Ixrorio.Metadata.MetaModules.Additions
{
    public class ModuleAddition : Entity, IAggregateRoot
    {
        public virtual string ModuleCode { get; set; }
        public virtual string Name { get; set; }
        public virtual string Color { get; set; }
        public virtual bool IsUserDefined { get; set; }
        public virtual int Order { get; set; }        

        public ModuleAddition()
        {
        }

        /// <summary>
        /// Order is not set here and stays 0 unless it is assigned afterwards.
        /// </summary>
        public ModuleAddition(string moduleCode, string name, string color, bool isUserDefined)
            :this()
        {
            ModuleCode = moduleCode;
            Name = name;
            Color = color;
            IsUserDefined = isUserDefined;
        }
    }
}
