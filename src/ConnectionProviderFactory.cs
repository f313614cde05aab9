using ePractice.Configuration;
using ePractice.Connection.Configuration;

namespace ePractice.Connection
{
    /// <summary>
    /// Creates configured connection provider instances.
    /// </summary>
    public class ConnectionProviderFactory : ProviderFactory
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ConnectionProviderFactory"/> class with current
        /// configuration context.
        /// </summary>
        public ConnectionProviderFactory()
            : this(ConfigurationManager.GetCurrentContext())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConnectionProviderFactory"/> class with specified
        /// configuration context.
        /// </summary>
        public ConnectionProviderFactory(ConfigurationContext context)
            : base("Connection", context, typeof (IConnectionProvider))
        {
        }

        /// <summary>
        /// Creates a default implementation of the <see cref="ConfigurationView"/> object for this class.
        /// </summary>
        /// <returns>A <see cref="ConfigurationView"/> instance.</returns>
        protected override ConfigurationView CreateConfigurationView()
        {
            // The casts in GetConfigurationType, GetDefaultInstanceName and UseOUforLDAP rely on
            // this returning a ConnectionConfigurationView. A subclass override returning another
            // view breaks them.
            return new ConnectionConfigurationView(ConfigurationContext);
        }

        /// <summary>
        /// Gets the currently-configured <see cref="IConnectionProvider"></see> instance.
        /// </summary>
        /// <returns>The requested instance.</returns>
        public IConnectionProvider GetConnectionProvider()
        {
            // An object that does not implement IConnectionProvider fails this cast with
            // InvalidCastException.
            return (IConnectionProvider) CreateDefaultInstance();
        }

        /// <summary>
        /// Gets the named <see cref="IConnectionProvider"></see> instance.
        /// </summary>
        /// <returns>The requested instance.</returns>
        public IConnectionProvider GetConnectionProvider(string connectionProviderName)
        {
            return (IConnectionProvider) CreateInstance(connectionProviderName);
        }

        /// <summary>
        /// Returns the type with the given <paramref name="connectionProviderName"/>.
        /// </summary>
        /// <param name="connectionProviderName">The name of the type being requested.</param>
        /// <returns>The requested type.</returns>
        protected override System.Type GetConfigurationType(string connectionProviderName)
        {
            // A fresh view is built on every call, so nothing is cached between lookups at this
            // level.
            ConnectionConfigurationView connectionConfigurationView = (ConnectionConfigurationView) CreateConfigurationView();
            // An unknown name throws ConfigurationErrorsException here, before any type resolution
            // is attempted.
            ConnectionProviderData connectionProviderData = connectionConfigurationView.GetConnectionProviderData(connectionProviderName);

            return GetType(connectionProviderData.TypeName);
        }

        /// <summary>
        /// Gets the name of the default instance.
        /// </summary>
        /// <returns>The default connection provider name.</returns>
        protected override string GetDefaultInstanceName()
        {
            // The name is returned as configured, without checking that a provider with that name
            // exists.
            ConnectionConfigurationView connectionConfigurationView = (ConnectionConfigurationView)CreateConfigurationView();
            return connectionConfigurationView.GetDefaultConnectionProviderName();

        }

        /// <summary>
        /// Determine whether use OU to encrypt LDAP information or not
        /// </summary>
        /// <returns>The configured setting.</returns>
        public bool UseOUforLDAP()
        {
            // Like the other lookups, this rebuilds the view and rereads the settings on every
            // call.
            ConnectionConfigurationView connectionConfigurationView = (ConnectionConfigurationView)CreateConfigurationView();
            return connectionConfigurationView.UseOUforLDAP();
        }
    }
}
