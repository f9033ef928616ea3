/*
 * Sort theme content: sort fields with an index and order, plus grouping fields with header,
 * page-break and sum flags and extra fields.
 */
using System;

namespace Ixrorio.Contracts.Domain.Themes
{
    public class SortThemeContent
    {
        public Content[] SortContent { get; set; }

        public Group[] Groups { get; set; }

        public class Content
        {
            public String FieldName { get; set; }

            public Int32 Index { get; set; }

            public Int32 Order { get; set; }
        }

        public class Group
        {
            public String FieldName { get; set; }

            public Int32 Order { get; set; }

            public Boolean PrintInHeader { get; set; }

            public Boolean PageBreak { get; set; }

            public Boolean PrintSums { get; set; }

            /// <summary>
            /// Extra fields printed with the group, each given only by field name.
            /// </summary>
            public AdditionalField[] AdditionalFields { get; set; }
        }

        public class AdditionalField
        {
            public String FieldName { get; set; }
        }
    }
}
