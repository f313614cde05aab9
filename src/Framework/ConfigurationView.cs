namespace ePractice.Configuration
{
    /// <summary>
    /// Base class for a view into the configuration that a <see cref="ConfigurationContext"/> reads.
    /// </summary>
    public abstract class ConfigurationView
    {
        private readonly ConfigurationContext _configurationContext;

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigurationView"/> class.
        /// </summary>
        /// <param name="configurationContext">A <see cref="ConfigurationContext"/> object used to access application configuration.</param>
        protected ConfigurationView(ConfigurationContext configurationContext)
        {
            _configurationContext = configurationContext;
        }

        /// <summary>
        /// Gets the configuration context this view reads.
        /// </summary>
        public ConfigurationContext ConfigurationContext
        {
            get { return _configurationContext; }
        }
    }
}
