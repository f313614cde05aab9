using System;

namespace ePractice.Configuration
{
    /// <summary>
    /// Base class for factories that create the providers named in configuration.
    /// </summary>
    public abstract class ProviderFactory
    {
        private readonly ConfigurationContext _configurationContext;

        /// <summary>
        /// Initializes a new instance of the <see cref="ProviderFactory"/> class.
        /// </summary>
        /// <param name="factoryName">The name of the factory.</param>
        /// <param name="context">A <see cref="ConfigurationContext"/> object used to access application configuration.</param>
        /// <param name="providerType">The type the created providers are used as.</param>
        protected ProviderFactory(string factoryName, ConfigurationContext context, Type providerType)
        {
            _configurationContext = context;
        }

        /// <summary>
        /// Gets the configuration context this factory reads.
        /// </summary>
        protected ConfigurationContext ConfigurationContext
        {
            get { return _configurationContext; }
        }

        /// <summary>
        /// Creates the <see cref="ConfigurationView"/> handed to each created provider.
        /// </summary>
        protected abstract ConfigurationView CreateConfigurationView();

        /// <summary>
        /// Returns the type configured for the given instance name.
        /// </summary>
        protected abstract Type GetConfigurationType(string name);

        /// <summary>
        /// Gets the name of the default instance.
        /// </summary>
        protected abstract string GetDefaultInstanceName();

        /// <summary>
        /// Creates the default instance.
        /// </summary>
        /// <returns>The created instance.</returns>
        protected object CreateDefaultInstance()
        {
            return CreateInstance(GetDefaultInstanceName());
        }

        /// <summary>
        /// Creates the instance with the given <paramref name="name"/>. An <see cref="IConfigurationProvider"/>
        /// is given its name and a configuration view; any other object is returned as created.
        /// </summary>
        /// <param name="name">The instance name.</param>
        /// <returns>The created instance.</returns>
        protected object CreateInstance(string name)
        {
            object instance = Activator.CreateInstance(GetConfigurationType(name));
            IConfigurationProvider provider = instance as IConfigurationProvider;
            if (provider != null)
            {
                provider.ConfigurationName = name;
                provider.Initialize(CreateConfigurationView());
            }
            return instance;
        }

        /// <summary>
        /// Resolves an assembly-qualified type name; an unknown name throws.
        /// </summary>
        /// <param name="typeName">The assembly-qualified type name.</param>
        /// <returns>The type.</returns>
        protected Type GetType(string typeName)
        {
            return Type.GetType(typeName, true);
        }
    }
}
