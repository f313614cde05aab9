using System;
using ePractice.Configuration;

namespace ePractice.Connection.Configuration
{
    /// <summary>
    /// Provide a common interface for all connection provider objects.
    /// </summary>
    public interface IConnectionProvider : IConfigurationProvider
    {
        /// <summary>
        /// Gets a connection based on the provided connectionID.
        /// </summary>
        /// <param name="connectionID">The connection to retrieve.</param>
        /// <returns>An instance of <see cref="MySQLConnection"/>.</returns>
        MySQLConnection GetConnection(Int32 connectionID);

        /// <summary>
        /// Gets a connection based on the provided connectionID.
        /// </summary>
        /// <param name="configurationPath">Provider configuration path.</param>
        /// <param name="connectionID">The connection to retrieve.</param>
        /// <returns>An instance of <see cref="MySQLConnection"/>.</returns>
        MySQLConnection GetConnection(string configurationPath, Int32 connectionID);
    }
}
