/*
 * Pairs a compiled boolean predicate over a matrix scope with the property keys it reads, so a
 * caller can both evaluate a filter and know which inputs affect it.
 */
using System;
using System.Collections.Generic;
using Ixrorio.Core.Matrix;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.FilterExpressions
{
	public class FilterExpressionAndDependencies
	{
		public Func<IMatrixScope, bool> Expression { get; private set; }
		public IEnumerable<MetaPropertyKey> Dependencies { get; private set; }

		public FilterExpressionAndDependencies(Func<IMatrixScope, bool> exp,
			IEnumerable<MetaPropertyKey> dependencies)
		{
			Expression = exp;
			Dependencies = dependencies;
		}
	}
}
