/*
 * Carries a connection string that only this class or a subclass can set; a new instance leaves it
 * null.
 */
using Meldemex.Core.Settings;

namespace Meldemex.Core.Bootstrap
{
    public class ConnectionSettings : IApplicationSetting, IConnectionSettings
    {
        #region Constructors

        public ConnectionSettings()
        {
        }

        #endregion

        #region Public Properties

        public virtual string ConnectionString { get; protected set; }

        #endregion
    }
}
