/*
 * Static entry point for connection settings: each call builds a new ConnectionProviderFactory
 * from the current configuration context and hands the request to it, so nothing is cached between
 * calls. A static event lets callers signal listeners to end their database threads.
 */
using ePractice.Configuration;
using ePractice.Connection.Configuration;

namespace ePractice.Connection
{
    public sealed class ConnectionFactory
    {
        #region Event

        public delegate void CloseMultipleDataBaseThread();
        public static event CloseMultipleDataBaseThread TerminateMultipleDataBaseThread = null;

        #endregion

        /// <summary>
        /// Private so the class is reached only through its static members.
        /// </summary>
        private ConnectionFactory() { }

        public static void CloseThread()
        {
            // Skips raising when nobody has subscribed, since invoking a null delegate would
            // throw.
            if (TerminateMultipleDataBaseThread != null)
                TerminateMultipleDataBaseThread();
        }

        public static IConnectionProvider GetConnectionProvider()
        {            
            ConnectionProviderFactory connectionProviderFactory =
               new ConnectionProviderFactory(ConfigurationManager.GetCurrentContext());

            return connectionProviderFactory.GetConnectionProvider();
        }

        public static bool UseOUforLDAP()
        {
            ConnectionProviderFactory connectionProviderFactory =
              new ConnectionProviderFactory(ConfigurationManager.GetCurrentContext());
            return connectionProviderFactory.UseOUforLDAP();
        }
        
    }
}
