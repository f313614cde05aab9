using System;
using System.Collections;

namespace ePractice.Configuration
{
    /// <summary>
    /// Base class for a collection of provider configuration data, looked up by index or by name.
    /// </summary>
    [Serializable]
    public class ProviderDataCollection : CollectionBase
    {
        /// <summary>
        /// Gets the provider with the given <paramref name="index"/>.
        /// </summary>
        protected ProviderData GetProvider(int index)
        {
            return (ProviderData) List[index];
        }

        /// <summary>
        /// Gets the provider with the given <paramref name="name"/>, or null when no entry has that name.
        /// </summary>
        protected ProviderData GetProvider(string name)
        {
            foreach (ProviderData providerData in List)
            {
                if (providerData.Name == name)
                    return providerData;
            }
            return null;
        }

        /// <summary>
        /// Replaces the provider with the given <paramref name="index"/>.
        /// </summary>
        protected void SetProvider(int index, ProviderData providerData)
        {
            List[index] = providerData;
        }

        /// <summary>
        /// Replaces the provider with the given <paramref name="name"/>, or adds it when no entry has that name.
        /// </summary>
        protected void SetProvider(string name, ProviderData providerData)
        {
            ProviderData existing = GetProvider(name);
            if (existing == null)
                List.Add(providerData);
            else
                List[List.IndexOf(existing)] = providerData;
        }

        /// <summary>
        /// Adds the <paramref name="providerData"/>.
        /// </summary>
        protected void AddProvider(ProviderData providerData)
        {
            List.Add(providerData);
        }
    }
}
