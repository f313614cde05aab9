using System.Xml.Serialization;
using ePractice.Configuration;
using ePractice.Connection;
using ePractice.Connection.Configuration;

namespace Example
{
    /// <summary>
    /// A provider entry whose connection string is a pattern; {0} stands for the connection ID.
    /// </summary>
    [XmlRoot("connectionProvider", Namespace = ConnectionSettings.ConfigurationNamespace)]
    public class PatternProviderData : ConnectionProviderData
    {
        [XmlAttribute("pattern")]
        public string Pattern;
    }

    /// <summary>
    /// Builds each connection string from its entry's pattern and the connection ID.
    /// </summary>
    public class PatternConnectionProvider : IConnectionProvider
    {
        private ConnectionConfigurationView _view;

        public string ConfigurationName { get; set; }

        public void Initialize(ConfigurationView configurationView)
        {
            _view = (ConnectionConfigurationView) configurationView;
        }

        public MySQLConnection GetConnection(int connectionID)
        {
            return Connect(_view, connectionID);
        }

        public MySQLConnection GetConnection(string configurationPath, int connectionID)
        {
            return Connect(new ConnectionConfigurationView(new ConfigurationContext(configurationPath)), connectionID);
        }

        private MySQLConnection Connect(ConnectionConfigurationView view, int connectionID)
        {
            PatternProviderData data = (PatternProviderData) view.GetConnectionProviderData(ConfigurationName);
            return new MySQLConnection(string.Format(data.Pattern, connectionID));
        }
    }
}
