/*
 * Holds a settable callback shaped like a SqlInfoMessageEventHandler, which can be read back
 * through EventListener.
 */
using System;
using System.Data.SqlClient;

namespace Meldemex.Core.Data
{
    public interface ISqlEventDbDelegateAdapter
    {
        Action<object, SqlInfoMessageEventArgs> EventListener { get; }
        void SetEventListener(Action<object, SqlInfoMessageEventArgs> callback);
    }
}
