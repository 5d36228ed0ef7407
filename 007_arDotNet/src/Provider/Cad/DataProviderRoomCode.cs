using DbInterfaceDotNet;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Reuses every room use column and key; only the TYPE column is added, for table
    /// CALROREX_ROOM_CODE.
    /// </summary>
    public class DataProviderRoomCode : DataProviderRoomUse
    {
        public readonly DefinitionFieldInteger Type;

        public DataProviderRoomCode(DatabaseManager inDatabaseManager) :
            base(inDatabaseManager, "CALROREX_ROOM_CODE", "RoomCode")
        {
            Type = new DefinitionFieldInteger(this, "TYPE");
        }
    }
}
