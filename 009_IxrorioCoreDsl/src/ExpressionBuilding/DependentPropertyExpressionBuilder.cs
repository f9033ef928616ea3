/*
 * Collects the set of DslProperty values that an expression tree depends on by walking an Irony
 * AST from its root. The public Build seeds an empty HashSet and hands it to InnerBuild.
 * InnerBuild looks up the node's exact runtime type in a static table and runs the matching
 * action. Composite nodes recurse back into InnerBuild for each child, so one set is threaded
 * through the whole walk and filled in place. Only SystemFieldNode adds to the set; literal-like
 * nodes map to empty actions, and node types missing from the table are skipped without error.
 */
namespace Ixrorio.Core.Dsl.ExpressionBuilding
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Ast;
    using Irony.Interpreter.Ast;

    /// <summary>
    /// Keeps no per-instance fields; the walk's only state is the set passed along each call, so
    /// repeated Build calls on one instance each start from an empty result.
    /// </summary>
    public class DependentPropertyExpressionBuilder : IDependentPropertyExpressionBuilder
    {
        #region Fields

        /// <summary>
        /// Maps an exact node type to the action that walks it; each lambda receives the builder so
        /// the table can be static yet still call the private instance overloads. Many function
        /// kinds, such as AddDaysNode, DateDiffNode and NvlFunctionNode, are cast to FunctionNode
        /// and walked through the generic overload that visits every argument. Leaf kinds such as
        /// BooleanNode, IdNode, ObjectPropertyNode and StringNode map to empty actions and add
        /// nothing. Each cast throws InvalidCastException if the node does not derive from its
        /// target type.
        /// </summary>
        private static readonly Dictionary<Type, Action<DependentPropertyExpressionBuilder, AstNode, HashSet<DslProperty>>> dispatchTable = new System.Collections.Generic.Dictionary<Type, Action<DependentPropertyExpressionBuilder, Irony.Interpreter.Ast.AstNode, System.Collections.Generic.HashSet<DslProperty>>>
                                                                                                                                                                                      {
                                                                                                                                                                                          { typeof(AddHoursNode), (builder, node, dslProperties) => builder.Build((FunctionNode)node, dslProperties) },
                                                                                                                                                                                          { typeof(AddDaysNode), (builder, node, dslProperties) => builder.Build((FunctionNode)node, dslProperties) },
                                                                                                                                                                                          { typeof(AddMonthsNode), (builder, node, dslProperties) => builder.Build((FunctionNode)node, dslProperties) },
                                                                                                                                                                                          { typeof(AddYearsNode), (builder, node, dslProperties) => builder.Build((FunctionNode)node, dslProperties) },
                                                                                                                                                                                          { typeof(ArrayLiteralNode), (builder, node, dslProperties) => builder.Build((ArrayLiteralNode)node, dslProperties) },
                                                                                                                                                                                          { typeof(BetweenFunctionNode), (builder, node, dslProperties) => builder.Build((BetweenFunctionNode)node, dslProperties) },
                                                                                                                                                                                          { typeof(BinaryExpressionNode), (builder, node, dslProperties) => builder.Build((BinaryExpressionNode)node, dslProperties) },
                                                                                                                                                                                          { typeof(BooleanNode), (builder, node, dslProperties) => { } },
                                                                                                                                                                                          { typeof(CaseConditionNode), (builder, node, dslProperties) => builder.Build((CaseConditionNode)node, dslProperties) },
                                                                                                                                                                                          { typeof(ConcatFunctionNode), (builder, node, dslProperties) => builder.Build((ConcatFunctionNode)node, dslProperties) },
                                                                                                                                                                                          { typeof(ContainsFunctionNode), (builder, node, dslProperties) => builder.Build((FunctionNode)node, dslProperties) },
                                                                                                                                                                                          { typeof(DateNode), (builder, node, dslProperties) => { } },
                                                                                                                                                                                          { typeof(DateTimePartNode), (builder, node, dslProperties) => { } },
                                                                                                                                                                                          { typeof(DateAddNode), (builder, node, dslProperties) => builder.Build((FunctionNode)node, dslProperties) },
                                                                                                                                                                                          { typeof(DateDiffNode), (builder, node, dslProperties) => builder.Build((FunctionNode)node, dslProperties) },
                                                                                                                                                                                          { typeof(FirstOfMonthNode), (builder, node, dslProperties) => builder.Build((FunctionNode)node, dslProperties) },
                                                                                                                                                                                          { typeof(FunctionNode), (builder, node, dslProperties) => builder.Build((FunctionNode)node, dslProperties) },
                                                                                                                                                                                          { typeof(GuidNode), (builder, node, dslProperties) => { } },
                                                                                                                                                                                          { typeof(ICaseFunctionNode), (builder, node, dslProperties) => builder.Build((ICaseFunctionNode)node, dslProperties) },
                                                                                                                                                                                          { typeof(IdNode), (builder, node, dslProperties) => { } },
                                                                                                                                                                                          { typeof(IifFunctionNode), (builder, node, dslProperties) => builder.Build((IifFunctionNode)node, dslProperties) },
                                                                                                                                                                                          { typeof(IsNullFunctionNode), (builder, node, dslProperties) => builder.Build((IsNullFunctionNode)node, dslProperties) },
                                                                                                                                                                                          { typeof(LiteralNode), (builder, node, dslProperties) => { } },
                                                                                                                                                                                          { typeof(LocalizeFunctionNode), (builder, node, dslProperties) => builder.Build((LocalizeFunctionNode)node, dslProperties) },
                                                                                                                                                                                          { typeof(MaxFunctionNode), (builder, node, dslProperties) => builder.Build((FunctionNode)node, dslProperties) },
                                                                                                                                                                                          { typeof(MinFunctionNode), (builder, node, dslProperties) => builder.Build((FunctionNode)node, dslProperties) },
                                                                                                                                                                                          { typeof(NewIdNode), (builder, node, dslProperties) => { } },
                                                                                                                                                                                          { typeof(NilNode), (builder, node, dslProperties) => { } },
                                                                                                                                                                                          { typeof(NumberNode), (builder, node, dslProperties) => { } },
                                                                                                                                                                                          { typeof(NvlFunctionNode), (builder, node, dslProperties) => builder.Build((FunctionNode)node, dslProperties) },
                                                                                                                                                                                          { typeof(ObjectPropertyNode), (builder, node, dslProperties) => { } },
                                                                                                                                                                                          { typeof(RoundFunctionNode), (builder, node, dslProperties) => builder.Build((RoundFunctionNode)node, dslProperties) },
                                                                                                                                                                                          { typeof(ShuntRatingToFactorFunctionNode), (builder, node, dslProperties) => builder.Build((FunctionNode)node, dslProperties) },
                                                                                                                                                                                          { typeof(StrFunctionNode), (builder, node, dslProperties) => builder.Build((FunctionNode)node, dslProperties) },
                                                                                                                                                                                          { typeof(StringNode), (builder, node, dslProperties) => { } },
                                                                                                                                                                                          { typeof(SystemFieldNode), (builder, node, dslProperties) => builder.Build((SystemFieldNode)node, dslProperties) },
                                                                                                                                                                                          { typeof(TodayNode), (builder, node, dslProperties) => { } },
                                                                                                                                                                                          { typeof(TrimEndFunctionNode), (builder, node, dslProperties) => builder.Build((TrimEndFunctionNode)node, dslProperties) },
                                                                                                                                                                                          { typeof(TrimFunctionNode), (builder, node, dslProperties) => builder.Build((TrimFunctionNode)node, dslProperties) },
                                                                                                                                                                                          { typeof(TrimStartFunctionNode), (builder, node, dslProperties) => builder.Build((TrimStartFunctionNode)node, dslProperties) },
                                                                                                                                                                                          { typeof(TruncateTimeFunctionNode), (builder, node, dslProperties) => builder.Build((FunctionNode)node, dslProperties) },
                                                                                                                                                                                          { typeof(TupleNode), (builder, node, dslProperties) => builder.Build((TupleNode)node, dslProperties) },
                                                                                                                                                                                          { typeof(UnaryExpressionNode), (builder, node, dslProperties) => builder.Build((UnaryExpressionNode)node, dslProperties) },
                                                                                                                                                                                          { typeof(YearFunctionNode), (builder, node, dslProperties) => builder.Build((FunctionNode)node, dslProperties) }
                                                                                                                                                                                      };

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Returns the distinct properties the tree under rootNode depends on; a tree with no
        /// reachable SystemFieldNode yields an empty sequence, not null. rootNode must not be null,
        /// since InnerBuild calls GetType on it.
        /// </summary>
        public IEnumerable<DslProperty> Build(AstNode rootNode)
        {
            // A HashSet collapses a property referenced several times into one entry according to
            // DslProperty's equality, e.g. the same system field on both sides of a comparison
            // yields one item.
            var result = new HashSet<DslProperty>();

            // The set is filled by side effect; no sub-result is returned or merged along the way.
            this.InnerBuild(rootNode, result);

            // The caller receives the same set object that was filled, typed as IEnumerable, not a
            // copy.
            return result;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Every recursive step of the walk passes through here, so this is the single point where
        /// node types are told apart.
        /// </summary>
        private void InnerBuild(AstNode node, HashSet<DslProperty> dslProperties)
        {
            Action<DependentPropertyExpressionBuilder, AstNode, HashSet<DslProperty>> action;
            // The lookup uses the exact runtime type, not assignability. A node whose type derives
            // from a listed type but is not listed itself finds no entry and is silently skipped,
            // so no property beneath it is collected. A null node throws NullReferenceException
            // here.
            if (dispatchTable.TryGetValue(node.GetType(), out action))
            {
                // Passing this lets the static lambda reach the instance overloads, and the shared
                // set is mutated in place.
                action(this, node, dslProperties);
            }
        }

        #endregion

        #region Build Methods

        /// <summary>
        /// Both operands are walked whatever the operator, so properties on either side are
        /// collected.
        /// </summary>
        private void Build(BinaryExpressionNode node, HashSet<DslProperty> dslProperties)
        {
            // Left is walked before Right, but order does not affect the result because the set is
            // unordered.
            this.InnerBuild(node.Left, dslProperties);
            this.InnerBuild(node.Right, dslProperties);
        }

        private void Build(UnaryExpressionNode node, HashSet<DslProperty> dslProperties)
        {
            // Only the operator strings "-" and "NOT" are descended into, compared
            // case-sensitively; a unary node with any other operator, for example "not",
            // contributes nothing from its argument.
            if (node.Op == "-" || node.Op == "NOT")
            {
                this.InnerBuild(node.Argument, dslProperties);
            }
        }

        private void Build(TupleNode node, HashSet<DslProperty> dslProperties)
        {
            // Walks the single wrapped expression.
            this.InnerBuild(node.Expression, dslProperties);
        }

        private void Build(ArrayLiteralNode node, HashSet<DslProperty> dslProperties)
        {
            // Each element is dispatched in turn; an empty array adds nothing.
            foreach (var astNode in node.ValueAstNodes)
            {
                this.InnerBuild(astNode, dslProperties);
            }
        }

        /// <summary>
        /// All three parts are collected, because the result can depend on the test and on either
        /// branch.
        /// </summary>
        private void Build(IifFunctionNode node, HashSet<DslProperty> dslProperties)
        {
            this.InnerBuild(node.Test, dslProperties);
            this.InnerBuild(node.IfTrue, dslProperties);
            this.InnerBuild(node.IfFalse, dslProperties);
        }

        private void Build(ICaseFunctionNode node, HashSet<DslProperty> dslProperties)
        {
            // Each condition is handed straight to the overload below rather than through the
            // dispatch table.
            foreach (var caseConditionNode in node.CaseConditionNodes)
            {
                this.Build(caseConditionNode, dslProperties);
            }

            // The else result is dispatched after all conditions; it must be non-null, or GetType
            // inside InnerBuild throws NullReferenceException.
            this.InnerBuild(node.ElseResultNode, dslProperties);
        }

        /// <summary>
        /// A case entry depends both on its condition and on the result it yields.
        /// </summary>
        private void Build(CaseConditionNode node, HashSet<DslProperty> dslProperties)
        {
            this.InnerBuild(node.ConditionNode, dslProperties);
            this.InnerBuild(node.ResultNode, dslProperties);
        }

        private void Build(IsNullFunctionNode node, HashSet<DslProperty> dslProperties)
        {
            // Only the single tested argument is walked.
            this.InnerBuild(node.Argument, dslProperties);
        }

        /// <summary>
        /// The tested value and both bounds are walked; comparing one field between two other
        /// fields collects all three.
        /// </summary>
        private void Build(BetweenFunctionNode node, HashSet<DslProperty> dslProperties)
        {
            this.InnerBuild(node.Value, dslProperties);
            this.InnerBuild(node.FirstArgument, dslProperties);
            this.InnerBuild(node.SecondArgument, dslProperties);
        }

        /// <summary>
        /// Generic walker shared by every function kind the table casts to FunctionNode.
        /// </summary>
        private void Build(FunctionNode node, HashSet<DslProperty> dslProperties)
        {
            // Each argument is dispatched in order; a function with no arguments adds nothing.
            foreach (var parameter in node.Arguments)
            {
                this.InnerBuild(parameter, dslProperties);
            }
        }

        private void Build(RoundFunctionNode node, HashSet<DslProperty> dslProperties)
        {
            // In truncate mode Decimals is ignored and only Value is walked.
            if (node.Truncate)
            {
                this.InnerBuild(node.Value, dslProperties);
            }
            else
            {
                // Otherwise both are walked, so a Decimals expression that reads a field is
                // collected too.
                this.InnerBuild(node.Value, dslProperties);
                this.InnerBuild(node.Decimals, dslProperties);
            }
        }

        /// <summary>
        /// Only FirstValue and LastValue are walked; the node's other members are not visited here.
        /// </summary>
        private void Build(ConcatFunctionNode node, HashSet<DslProperty> dslProperties)
        {
            this.InnerBuild(node.FirstValue, dslProperties);
            this.InnerBuild(node.LastValue, dslProperties);
        }

        private void Build(TrimFunctionNode node, HashSet<DslProperty> dslProperties)
        {
            // Only the first argument is walked; First throws InvalidOperationException if
            // Arguments is empty.
            this.InnerBuild(node.Arguments.First(), dslProperties);
        }

        private void Build(TrimStartFunctionNode node, HashSet<DslProperty> dslProperties)
        {
            // Same rule as plain trim: only the first argument, and an empty Arguments throws.
            this.InnerBuild(node.Arguments.First(), dslProperties);
        }

        private void Build(TrimEndFunctionNode node, HashSet<DslProperty> dslProperties)
        {
            // Same rule as plain trim: only the first argument, and an empty Arguments throws.
            this.InnerBuild(node.Arguments.First(), dslProperties);
        }

        /// <summary>
        /// The only place a property is added to the set; no children are visited.
        /// </summary>
        private void Build(SystemFieldNode node, HashSet<DslProperty> dslProperties)
        {
            // The node's DslProperty is added as it stands; Add returns false for a duplicate and
            // leaves the set unchanged.
            dslProperties.Add(node.DslProperty);
        }

        /// <summary>
        /// Walks every localized value, since any of them may be the one used.
        /// </summary>
        private void Build(LocalizeFunctionNode node, HashSet<DslProperty> dslProperties)
        {
            // Each entry in Values is dispatched in order; an empty Values adds nothing.
            foreach (var value in node.Values)
            {
                InnerBuild(value, dslProperties);
            }
        }

        #endregion
    }
}
