/*
 * Event data naming the MatrixProperty that changed, set once in the constructor.
 */
using System;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Core.Matrix
{
	public class MatrixPropertyChangedEventArgs : EventArgs
	{
		public MatrixProperty MatrixProperty { get; private set; }
		public MatrixPropertyChangedEventArgs(MatrixProperty matrixProperty)
		{
			MatrixProperty = matrixProperty;
		}
	}
}
