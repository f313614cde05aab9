using ePractice.Configuration;
using ePractice.Connection.Configuration;

namespace ePractice.Connection
{
    /// <summary>
    /// Provides a view into the configuration for the <see cref="ConnectionProviderFactory"/> class.
    /// </summary>
    public class ConnectionConfigurationView : ConfigurationView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ConnectionConfigurationView"/> class.
        /// </summary>
        /// <param name="configurationContext">A <see cref="ConfigurationContext"/> object used to access application configuration.</param>
        public ConnectionConfigurationView(ConfigurationContext configurationContext)
            : base(configurationContext)
        {
        }

        /// <summary>
        /// Gets the connection settings from the configuration context.
        /// </summary>
        /// <returns>The connection settings</returns>
        public virtual ConnectionSettings GetConnectionSettings()
        {
            // Each call asks the context afresh and nothing is cached here. A section of another
            // type fails this cast, and a null result passes through as null.
            return (ConnectionSettings) ConfigurationContext.GetConfiguration(ConnectionSettings.SectionName);
        }

        /// <summary>
        /// Gets the default connection provider name.
        /// </summary>
        /// <returns>The instance name</returns>
        public virtual string GetDefaultConnectionProviderName()
        {
            // If GetConnectionSettings returns null, reading the name throws rather than yielding
            // a default.
            ConnectionSettings settings = GetConnectionSettings();
            return settings.DefaultConnectionProviderName;
        }

        /// <summary>
        /// Gets the named configuration for the connection provider.
        /// </summary>
        /// <param name="connectionProviderName">The connection provider name.</param>
        /// <returns>The configuration data.</returns>
        public virtual ConnectionProviderData GetConnectionProviderData(string connectionProviderName)
        {
            ConnectionSettings connectionSettings = GetConnectionSettings();
            ConnectionProviderData connectionProviderData = connectionSettings.ConnectionProvider[connectionProviderName];

            // A null lookup result is reported as a configuration error naming the requested
            // provider, instead of surfacing later as a null reference.
            if (connectionProviderData == null)
            {
                throw new System.Configuration.ConfigurationErrorsException("Connection provider name not found: " + connectionProviderName);
            }

            return connectionProviderData;
        }
        /// <summary>
        /// Determine whether use OU to encrypt LDAP information or not
        /// </summary>
        /// <returns>The configured setting.</returns>
        public virtual bool UseOUforLDAP()
        {
            // As above, null settings make this throw rather than return false.
            ConnectionSettings settings = GetConnectionSettings();
            return settings.UseOUforLDAP;
        }
    }
}
