/*
 * Parses a date part name into the DateTimePart enum and sets a display name for it. Init reads
 * the first child's token, rejects names that are not enum members with a message listing the
 * valid ones, and then asks EnsureDescription for the text.
 */
using System;
using System.Linq;
using Irony.Ast;
using Irony.Interpreter.Ast;
using Irony.Parsing;

namespace Ixrorio.Core.Dsl.Ast
{
    public class DateTimePartNode : AstNode
    {
        public DateTimePart Value { get; private set; }

        public override void Init(AstContext context, ParseTreeNode treeNode)
        {
            base.Init(context, treeNode);
            // A node with no children yields an empty name, which then fails the parse below.
            var dateTimePart = treeNode.ChildNodes.FirstOrDefault()?.FindTokenAndGetText() ?? "";
            // Matching ignores case, so "month" and "MONTH" both give DateTimePart.Month.
            if (!Enum.TryParse(dateTimePart, true, out DateTimePart dtp))
            {
                // The error message is built from the enum's own names, so it follows the enum if
                // members are added.
                var validValues = string.Join(", ", Enum.GetNames(typeof(DateTimePart)));
                throw new IxrorioException($"'{dateTimePart}' is not a valid DateTimePart. Valid values are: {validValues}");
            }

            Value = dtp;
            AsString = EnsureDescription(Value);
        }

        /// <summary>
        /// Returns fixed text for the six listed parts and falls back to the enum's ToString for
        /// any other value.
        /// </summary>
        private string EnsureDescription(DateTimePart dtp)
        {
            switch (dtp)
            {
                case DateTimePart.Year:
                    return "Year";
                case DateTimePart.Month:
                    return "Month";
                case DateTimePart.Week:
                    return "Week";
                case DateTimePart.Day:
                    return "Day";
                case DateTimePart.Hour:
                    return "Hour";
                case DateTimePart.Minute:
                    return "Minute";
                default:
                    return dtp.ToString();
            }
        }
    }
}
