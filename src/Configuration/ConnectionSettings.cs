/*
 * Maps a configuration section to objects through XmlSerializer: a root element with a default
 * provider name and an LDAP flag as attributes wraps a connectionProviders list of
 * connectionProvider entries, all bound to one namespace constant.
 */
using System.Xml.Serialization;

namespace ePractice.Connection.Configuration
{
    [XmlRoot("enterpriseLibrary.connectionSettings", Namespace = ConnectionSettings.ConfigurationNamespace)]
    public class ConnectionSettings
    {
        public const string SectionName = "connectionConfiguration";
        public const string ConfigurationNamespace = "http://www.microsoft.com/practices/enterpriselibrary/08-31-2004/connection";

        private string _defaultConnectionProviderName;
        private ConnectionProviderDataCollection _connectionProvider;
        private bool _useOUforLDAP;
        #region Constructor
        public ConnectionSettings()
        {
            // Starts empty rather than null, so a section without this attribute still yields a
            // usable string.
            _defaultConnectionProviderName = string.Empty;
            // Must exist before deserialization, because the property has no setter and
            // XmlSerializer adds items to the instance the getter returns.
            _connectionProvider = new ConnectionProviderDataCollection();
        }
        #endregion

        #region Properties

        [XmlAttribute("defaultConnectionProviderName")]
        public string DefaultConnectionProviderName
        {
            get { return _defaultConnectionProviderName; }
            set { _defaultConnectionProviderName = value; }
        }

        /// <summary>
        /// Stays false when the attribute is absent.
        /// </summary>
        [XmlAttribute("useOUforLDAP")]
        public bool UseOUforLDAP
        {
            get { return _useOUforLDAP; }
            set { _useOUforLDAP = value; }
        }

        [XmlArrayItem(ElementName = "connectionProvider", Type = typeof(ConnectionProviderData), Namespace = ConnectionSettings.ConfigurationNamespace)]
        [XmlArray(ElementName = "connectionProviders", Namespace = ConnectionSettings.ConfigurationNamespace)]
        public ConnectionProviderDataCollection ConnectionProvider
        {
            // Exposes the live collection, so callers change its contents rather than replace it.
            get { return _connectionProvider; }
        }
        #endregion
    }
}
