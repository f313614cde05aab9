namespace ePractice.Connection.Configuration
{
    /// <summary>
    /// Represents a collection of connection provider configuration data.
    /// </summary>
    [System.Serializable]
    public class ConnectionProviderDataCollection : ePractice.Configuration.ProviderDataCollection
    {
        /// <summary>
        /// Gets the connection provider with the given <paramref name="index"/>.
        /// </summary>
        public ConnectionProviderData this[int index]
        {
            get
            {
                // An entry of another ProviderData type fails this cast with InvalidCastException.
                return (ConnectionProviderData) this.GetProvider(index);
            }
            set
            {
                this.SetProvider(index, value);
            }
        }

        /// <summary>
        /// Gets the connection provider with the given <paramref name="name"/>.
        /// </summary>
        public ConnectionProviderData this[string name]
        {
            get
            {
                // An entry that is not ConnectionProviderData fails the cast. A null result stays
                // null, and GetConnectionProviderData turns that into an error.
                return (ConnectionProviderData) this.GetProvider(name);
            }
            set
            {
                this.SetProvider(name, value);
            }
        }

        /// <summary>
        /// Adds the <paramref name="providerData"/>.
        /// </summary>
        /// <param name="providerData">The connection provider data to add.</param>
        public void Add(ConnectionProviderData providerData)
        {
            this.AddProvider(providerData);
        }
    }
}
