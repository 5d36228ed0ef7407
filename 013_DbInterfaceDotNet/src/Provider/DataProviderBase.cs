using DbInterfaceDotNet.Layer;

namespace DbInterfaceDotNet.Provider
{
    /// <summary>
    /// Base of the providers: knows the database manager and through it the SQL helper of the
    /// connection.
    /// </summary>
    public class DataProviderBase
    {
        public DatabaseManager DatabaseManager { get; private set; }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// Resolved on each access, since the helper only exists once the connection is initialised.
        /// </summary>
        //-------------------------------------------------------------------------------------------
        public DatabaseHelper DatabaseHelper
        {
            get { return DatabaseManager.DatabaseConnection.DatabaseHelper; }
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// Konstruktor
        /// </summary>
        //-------------------------------------------------------------------------------------------
        public DataProviderBase(DatabaseManager databaseManager)
        {
            this.DatabaseManager = databaseManager;
        }
    }
}
