/*
 * Defines a provider and a provider-data class that the configuration entries name by type. It
 * then checks the factories, the configuration view and the thread-closing event against the test
 * host's configuration file. Context copies that file with one text replaced, so each variant is
 * written under its own name and read through a fresh ConfigurationContext. TestProvider keeps the
 * view from Initialize and rebuilds the connection string on every call from the entry that
 * matches its ConfigurationName.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using ePractice.Configuration;
using ePractice.Connection.Configuration;
using Xunit;

namespace ePractice.Connection.Tests
{
    /// <summary>
    /// Entries select this class with xsi:type="TestProviderData", as FactoryWithMoreProviders
    /// writes them.
    /// </summary>
    [XmlRoot("connectionProvider", Namespace = ConnectionSettings.ConfigurationNamespace)]
    public class TestProviderData : ConnectionProviderData
    {
        [XmlAttribute("server")]
        public string Server;
    }

    public class TestProvider : IConnectionProvider
    {
        private ConnectionConfigurationView _view;

        public string ConfigurationName { get; set; }

        public void Initialize(ConfigurationView configurationView)
        {
            _view = (ConnectionConfigurationView) configurationView;
        }

        public MySQLConnection GetConnection(int connectionID)
        {
            return GetConnection(_view, connectionID);
        }

        public MySQLConnection GetConnection(string configurationPath, int connectionID)
        {
            return GetConnection(new ConnectionConfigurationView(new ConfigurationContext(configurationPath)), connectionID);
        }

        /// <summary>
        /// The entry is looked up on each call rather than cached, so the path overload reads
        /// whatever file it is given. For example, server "main" and ID 7 give "server=main;db=7".
        /// </summary>
        private MySQLConnection GetConnection(ConnectionConfigurationView view, int connectionID)
        {
            TestProviderData data = (TestProviderData) view.GetConnectionProviderData(ConfigurationName);
            return new MySQLConnection("server=" + data.Server + ";db=" + connectionID);
        }
    }

    public class ConnectionTests
    {
        /// <summary>
        /// A relative name, so both File.ReadAllText and XmlDocument.Load resolve it against the
        /// working directory.
        /// </summary>
        private const string ApplicationConfiguration = "testhost.dll.config";

        /// <summary>
        /// Writes the application configuration with one text replaced to a file of the given name.
        /// </summary>
        private static ConfigurationContext Context(string file, string oldValue, string newValue)
        {
            // Replace changes every occurrence of oldValue; if oldValue is absent, the copy equals
            // the original file.
            File.WriteAllText(file, File.ReadAllText(ApplicationConfiguration).Replace(oldValue, newValue));
            return new ConfigurationContext(file);
        }

        [Fact]
        public void FactoryCreatesDefaultProviderFromApplicationConfiguration()
        {
            IConnectionProvider provider = ConnectionFactory.GetConnectionProvider();

            Assert.Equal("Main", provider.ConfigurationName);
            Assert.Equal("server=main;db=7", provider.GetConnection(7).ConnectionString);
            // The path overload rereads the same file, so its result must match the one from the
            // view kept by Initialize.
            Assert.Equal("server=main;db=8", provider.GetConnection(ApplicationConfiguration, 8).ConnectionString);
        }

        [Fact]
        public void FactoryReadsUseOUforLDAP()
        {
            Assert.True(ConnectionFactory.UseOUforLDAP());
        }

        [Fact]
        public void ViewReadsSettingsKeepsDefaultsForOmittedAttributesAndGivesNullWithoutSection()
        {
            ConnectionSettings settings = new ConnectionConfigurationView(new ConfigurationContext(ApplicationConfiguration)).GetConnectionSettings();
            Assert.Equal("Main", settings.DefaultConnectionProviderName);
            Assert.True(settings.UseOUforLDAP);
            Assert.Equal("main", ((TestProviderData) Assert.Single(settings.ConnectionProvider)).Server);

            // Removing both attributes shows the defaults the settings class keeps: an empty
            // provider name and false for the flag.
            ConnectionSettings omitted = new ConnectionConfigurationView(Context("omitted.config",
                " defaultConnectionProviderName=\"Main\" useOUforLDAP=\"true\"", "")).GetConnectionSettings();
            Assert.Equal("", omitted.DefaultConnectionProviderName);
            Assert.False(omitted.UseOUforLDAP);

            // The renamed element no longer matches the section name. GetConfiguration therefore
            // returns null before any deserializing.
            Assert.Null(new ConnectionConfigurationView(Context("nosection.config", "connectionConfiguration", "otherSection")).GetConnectionSettings());
        }

        private static ConnectionProviderFactory FactoryWithMoreProviders()
        {
            // Inserts two entries right after the opening tag. Other points at TestProvider with
            // its own server. Plain names System.Object, a class that is no IConnectionProvider.
            return new ConnectionProviderFactory(Context("named.config", "<connectionProviders>", "<connectionProviders>" +
                "<connectionProvider xsi:type=\"TestProviderData\" name=\"Other\" type=\"ePractice.Connection.Tests.TestProvider, ePractice.Connection.Tests\" server=\"other\" />" +
                "<connectionProvider xsi:type=\"TestProviderData\" name=\"Plain\" type=\"System.Object\" />"));
        }

        [Fact]
        public void FactoryCreatesNamedProvider()
        {
            ConnectionProviderFactory factory = FactoryWithMoreProviders();

            Assert.Equal("server=other;db=3", factory.GetConnectionProvider("Other").GetConnection(3).ConnectionString);
        }

        [Fact]
        public void FactoryRejectsUnknownNameAndClassThatIsNoProvider()
        {
            ConnectionProviderFactory factory = FactoryWithMoreProviders();

            System.Configuration.ConfigurationErrorsException error =
                Assert.Throws<System.Configuration.ConfigurationErrorsException>(() => factory.GetConnectionProvider("NoSuch"));
            Assert.Equal("Connection provider name not found: NoSuch", error.Message);
            // CreateInstance returns a System.Object as created, without naming or initializing
            // it, and the test expects the conversion to IConnectionProvider to throw.
            Assert.Throws<InvalidCastException>(() => factory.GetConnectionProvider("Plain"));
        }

        [Fact]
        public void CloseThreadRaisesEveryHandlerAndNeedsNone()
        {
            // Called first with no handlers subscribed, and the test expects no exception.
            ConnectionFactory.CloseThread();

            int raised = 0;
            // The distinct increments make the sum show that each handler ran exactly once: 1 + 10
            // = 11. A missed or doubled handler gives another total.
            ConnectionFactory.CloseMultipleDataBaseThread first = () => raised += 1, second = () => raised += 10;
            ConnectionFactory.TerminateMultipleDataBaseThread += first;
            ConnectionFactory.TerminateMultipleDataBaseThread += second;
            ConnectionFactory.CloseThread();
            // Removing both handlers keeps later CloseThread calls on this static event from
            // changing raised.
            ConnectionFactory.TerminateMultipleDataBaseThread -= first;
            ConnectionFactory.TerminateMultipleDataBaseThread -= second;

            Assert.Equal(11, raised);
        }
    }
}
