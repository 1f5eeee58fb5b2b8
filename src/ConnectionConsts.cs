/*
 * Exposes one process-wide database connection string.
 */
namespace IS.GTNExpert.Platform.SyncDB
{
    public static class ConnectionConsts
    {
        /// <summary>
        /// Public and not readonly, so any code can reassign it at runtime.
        /// </summary>
        public static string ConnectionStringClient = "Data Source=db-server.example;Initial Catalog=GTNExpert;User Id=sa;Password=<password>";
    }
}
