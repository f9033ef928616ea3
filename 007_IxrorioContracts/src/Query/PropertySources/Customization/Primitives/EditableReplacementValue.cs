using System;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Query.PropertySources.Customization.Primitives
{
    public class EditableReplacementValue
    {
        public bool ReplaceWithNull { get; set; }
        public bool UseCreateHistoryRecordUsingDate { get; set; }
        public bool IsPermanantHistory { get; set; }
        public DateTime CreateHistoryRecordUsingDate { get; set; }
        public string Caption { get; set; }
        public bool IsNullable { get; set; }
        public object Value { get; set; }
        public MetaPropertyKey Property { get; set; }

        /// <summary>
        /// The date flag takes priority, then the replace-with-null flag. Otherwise Value is shown,
        /// and a null Value throws.
        /// </summary>
        public string DisplayName
        {
            get
            {
                
                if (UseCreateHistoryRecordUsingDate) return "Create History Record Using Date";
                if (ReplaceWithNull) return "Replace With Null";
                return Value.ToString();
            }
        }
    }
}
