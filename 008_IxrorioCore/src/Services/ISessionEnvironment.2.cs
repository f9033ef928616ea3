namespace Ixrorio.Core.Services {
    public interface ISessionEnvironment {
        /// <summary>
        /// Reports whether the session runs hosted under Citrix.
        /// </summary>
        bool IsHostedCitrix();
    }
}
