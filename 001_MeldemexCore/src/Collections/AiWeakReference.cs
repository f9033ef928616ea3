using System;

namespace Meldemex.Core.Collections
{
    /// <summary>
    /// Holds a reference that does not keep the item alive; Target can become null at any time
    /// after a collection.
    /// </summary>
    public class AiWeakReference<T>
        where T : class
    {
        #region Fields

        private readonly WeakReference _ref;

        #endregion

        #region Constructors

        public AiWeakReference(T item)
        {
            _ref = new WeakReference(item);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// True here does not promise that a later Target read is non-null, since a collection can
        /// happen in between.
        /// </summary>
        public bool IsAlive
        {
            get { return _ref.IsAlive; }
        }

        public T Target
        {
            get
            {
                // Any exception during the read or cast is swallowed and turned into null.
                try
                {
                    return (T)_ref.Target;
                }
                catch
                {
                    // We expect to catch a null reference exception from time to time in multithreaded scenarios. Just return null when this occurs.
                    return null;
                }
            }
        }

        #endregion
    }
}
