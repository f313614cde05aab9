namespace ePractice.Configuration
{
    /// <summary>
    /// Provide a common interface for all providers that a <see cref="ProviderFactory"/> creates.
    /// </summary>
    public interface IConfigurationProvider
    {
        /// <summary>
        /// Gets or sets the name of the configuration entry the provider was created from.
        /// </summary>
        string ConfigurationName { get; set; }

        /// <summary>
        /// Initializes the provider with a view into the configuration it was created from.
        /// </summary>
        /// <param name="configurationView">A <see cref="ConfigurationView"/> object.</param>
        void Initialize(ConfigurationView configurationView);
    }
}
