namespace Meldemex.Core.Bootstrap
{
    /// <summary>
    ///     Use this class if you need to manually specify the connection string.  Do not instantiate
    ///     this class in an IoC container, doing so will result in undefined behavior.
    /// </summary>
    public class OverrideConnectionSettings : ConnectionSettings
    {
        private readonly string _connectionString;

        public OverrideConnectionSettings(string connectionString)
        {
            _connectionString = connectionString;
        }

        public override string ConnectionString
        {
            get { return _connectionString; }
            protected set { }
        }
    }
}
