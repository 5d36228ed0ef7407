/*
 * Describes a room use table whose four columns are built by a shared Initialize step, which both
 * constructors run after the base constructor has taken the table name. The protected constructor
 * lets a subclass reuse the same columns and keys under its own table name, as the room code
 * provider does.
 */
using DbInterfaceDotNet;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    public class DataProviderRoomUse : DataProviderTableCad
    {
        /// <summary>
        /// These are plain private fields behind getters because Initialize is a method, and a
        /// method could not assign readonly fields.
        /// </summary>
        private DefinitionFieldString code;
        public DefinitionFieldString Code
        {
            get { return code; }
        }
        private DefinitionFieldInteger normId;
        public DefinitionFieldInteger NormId
        {
            get { return normId; }
        }
        private DefinitionFieldString text;
        public DefinitionFieldString Text
        {
            get { return text; }
        }
        private DefinitionFieldInteger state;
        public DefinitionFieldInteger State
        {
            get { return state; }
        }

        public DataProviderRoomUse(DatabaseManager inDatabaseManager) :
            base(inDatabaseManager, "CALROREX_ROOM_USE", "RoomUse")
        {
            Initialize();
        }

        protected DataProviderRoomUse(DatabaseManager inDatabaseManager, string tableName, string displayName) :
            base(inDatabaseManager, tableName, displayName)
        {
            Initialize();
        }

        private void Initialize()
        {
            code = new DefinitionFieldString(this, "CODE", 255);
            normId = new DefinitionFieldInteger(this, "NORM_ID");
            text = new DefinitionFieldString(this, "TEXT", 255);
            state = new DefinitionFieldInteger(this, "STATE");
            
            // TEXT and STATE stay outside the key fields.
            KeyFields(new[] { Code });
            KeyFields(new[] { NormId });
        }
    }
}
