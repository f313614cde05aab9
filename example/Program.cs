/*
 * Prints connection strings from the default provider and from a provider looked up by name, reads
 * the LDAP flag, and closes the multi-database threads. A ConfigurationErrorsException from the
 * named lookup ends the run with exit code 1. In that case the last three steps are skipped;
 * otherwise the run returns 0.
 */
using System;
using System.Configuration;
using ePractice.Connection;
using ePractice.Connection.Configuration;

namespace Example
{
    /// <summary>
    /// Runs each job of the library against this program's App.config. An argument names the
    /// provider to ask for instead of "Reports".
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            IConnectionProvider provider = ConnectionFactory.GetConnectionProvider();
            Console.WriteLine(provider.ConfigurationName + ", connection 1: " + provider.GetConnection(1).ConnectionString);
            Console.WriteLine(provider.ConfigurationName + ", connection 2: " + provider.GetConnection(2).ConnectionString);

            // The provider name can be chosen at run time, so a missing entry is handled here
            // rather than treated as a crash.
            string name = args.Length > 0 ? args[0] : "Reports";
            try
            {
                IConnectionProvider named = new ConnectionProviderFactory().GetConnectionProvider(name);
                Console.WriteLine(name + ", connection 3: " + named.GetConnection(3).ConnectionString);
            }
            catch (ConfigurationErrorsException e)
            {
                Console.Error.WriteLine(e.Message);
                return 1;
            }

            Console.WriteLine("Use OU for LDAP: " + ConnectionFactory.UseOUforLDAP());
            // The handler must be added before CloseThread. The tests show CloseThread raising
            // each handler subscribed at that moment.
            ConnectionFactory.TerminateMultipleDataBaseThread += () => Console.WriteLine("Multi-database threads closed");
            ConnectionFactory.CloseThread();
            return 0;
        }
    }
}
