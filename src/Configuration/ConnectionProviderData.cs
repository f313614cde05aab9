using System.Xml.Serialization;
using ePractice.Configuration;

namespace ePractice.Connection.Configuration
{
    /// <summary>
    /// Base class to represent the configuration for a connection provider.
    /// </summary>
    [XmlRoot("connectionProvider", Namespace = ConnectionSettings.ConfigurationNamespace)]
    public abstract class ConnectionProviderData : ProviderData
    {
        /// <summary>
        /// Initializes an instance of the <see cref="ConnectionProviderData"/> class.
        /// </summary>
        protected ConnectionProviderData()
        {
        }

        /// <summary>
        /// Initializes an instance of the <see cref="ConnectionProviderData"/> class with an
        /// instance name.
        /// </summary>
        /// <param name="name">The instance name.</param>
        protected ConnectionProviderData(string name)
            : base(name)
        {
        }
    }
}
