/*
 * Parses a guid literal from the last child's token with its single quotes removed, and keeps that
 * cleaned text for display.
 */
using System;
using System.Linq;
using Meldemex.Core.Extensions;
using Irony.Ast;
using Irony.Interpreter.Ast;
using Irony.Parsing;

namespace Ixrorio.Core.Dsl.Ast
{
    public class GuidNode : AstNode
    {
        public Guid Value { get; private set; }

        public override void Init(AstContext context, ParseTreeNode treeNode)
        {
            base.Init(context, treeNode);

            var cleanGuid = GetCleanGuid(treeNode);

            // Guid.TryParse accepts its standard formats, for example with or without hyphens or
            // braces. Any other text throws an IxrorioException.
            if (!Guid.TryParse(cleanGuid, out var tmp))
            {
                throw new IxrorioException("{0} is not a valid guid".FormatWith(cleanGuid));
            }

            Value = tmp;
            AsString = cleanGuid;
        }

        private string GetCleanGuid(ParseTreeNode treeNode)
        {
            // Every single quote is removed, not only the outer ones, so a quoted literal becomes
            // the bare guid text.
            return treeNode.ChildNodes.Last().FindTokenAndGetText().Replace("'", "");
        }
    }
}
