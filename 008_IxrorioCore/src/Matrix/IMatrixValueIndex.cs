/*
 * Declares a per-property value index in which a MatrixProperty maps to an IdValueIndex. Caching
 * can be suppressed within a disposable scope, and values can be removed by parent and id.
 */
using System;
using Meldemex.Core.Primitives;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Core.Matrix
{
   public interface IMatrixValueIndex
    {
        event EventHandler<MatrixValueIndex.MatrixPropertyChangedEventArgs> MatrixPropertyChanged;

        IDisposable SuppressCaching();

        bool TryGetValue(MatrixProperty key,
                         out MatrixValueIndex.IdValueIndex value);

        MatrixValueIndex.IdValueIndex this[MatrixProperty key] { get; }

        void RemoveParentValues(string parent, IdPair id);
    }
			
}
