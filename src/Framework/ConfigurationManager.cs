using System.Configuration;

namespace ePractice.Configuration
{
    /// <summary>
    /// Gives the configuration context of the running application.
    /// </summary>
    public static class ConfigurationManager
    {
        /// <summary>
        /// Gets a context over the running application's own configuration file.
        /// </summary>
        /// <returns>A <see cref="ConfigurationContext"/> object.</returns>
        public static ConfigurationContext GetCurrentContext()
        {
            string configurationFile = System.Configuration.ConfigurationManager
                .OpenExeConfiguration(ConfigurationUserLevel.None).FilePath;
            return new ConfigurationContext(configurationFile);
        }
    }
}
