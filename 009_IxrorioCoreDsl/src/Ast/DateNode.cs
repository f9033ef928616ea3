namespace Ixrorio.Core.Dsl.Ast
{
	#region Using Directives

	using System;
	using System.Globalization;
	using System.Linq;

	using Irony.Ast;
	using Irony.Interpreter.Ast;
	using Irony.Parsing;

	#endregion

	/// <summary>
	/// Date literal node; the quoted text is parsed when the tree is built, so a bad date fails the
	/// parse.
	/// </summary>
	public class DateNode : AstNode
	{
		#region Properties

		public DateTime Value { get; private set; }

		#endregion

		#region Methods: Public

		public override void Init(AstContext context, ParseTreeNode treeNode)
		{
			base.Init(context, treeNode);

			DateTime result;

			var date = this.GetCleanDate(treeNode);

			// Parsing uses the invariant culture, so the same literal reads the same on every
			// machine: yyyy-MM-dd or MM/dd/yyyy, as the DSL's producers write it.
			if (!this.TryParseDate(date, out result))
			{
				throw new IxrorioException(
					string.Format("{0} is not a valid date", this.GetCleanDate(treeNode)));
			}

			this.Value = result;
			this.AsString = date;
		}

		#endregion

		#region Methods: Private

		private bool TryParseDate(string value, out DateTime date)
		{
			return DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.None, out date);
		}

		/// <summary>
		/// Takes the last child's token and strips every single quote, so a quoted '2020-01-31'
		/// becomes 2020-01-31.
		/// </summary>
		private string GetCleanDate(ParseTreeNode treeNode)
		{
			return treeNode.ChildNodes.Last().FindTokenAndGetText().Replace("'", string.Empty);
		}

		#endregion
	}
}
