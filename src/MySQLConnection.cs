namespace ePractice.Connection
{
    /// <summary>
    /// Stores connection information for a MS SQL server.
    /// </summary>
    public class MySQLConnection
    {
        /// <summary>
        /// The connection string.
        /// </summary>
        public readonly string ConnectionString;

        /// <summary>
        /// Initializes a new instance of the <see cref="MySQLConnection"/> class.
        /// </summary>
        /// <param name="ConnectionString">The connection string.</param>
        public MySQLConnection(string ConnectionString)
        {
            // Stored as passed, with no check, so a null or empty string is accepted and then
            // fixed by readonly.
            this.ConnectionString = ConnectionString;
        }
    }
}
