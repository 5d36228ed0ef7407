/*
 * Integration tests that run DbInterfaceDotNet against a MySQL test database. xUnit builds a new
 * instance for each fact, so the constructor drops and recreates DBI_ITEM and every test starts
 * with an empty table. ItemProvider declares the columns, ItemCollection selects and counts rows
 * through it, and Item holds one row as typed fields. The helpers NewItem, Commit and Select wrap
 * the create, transaction and query steps the facts repeat. Facts that write through the raw
 * connection open a transaction first, and ItemBo passes business-object edits into bound Item
 * fields before saving them.
 */
using System;
using System.Data;
using DbInterfaceDotNet;
using DbInterfaceDotNet.BusinessObjects;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;
using MySql.Data.MySqlClient;
using Xunit;
using static DbInterfaceDotNet.Layer.DatabaseConnection;

namespace EnterpriseApps.Tests
{
    /// <summary>013 DbInterfaceDotNet against the test database that db/setup.sh makes.</summary>
    public class DbInterfaceDotNetTests
    {
        /// <summary>
        /// Static, so it is read once from the host settings under the key "TestDb" and shared by
        /// all instances; FailedCommitRollsBackEveryStatement also uses it to initialise a second,
        /// independent manager.
        /// </summary>
        static readonly string ConnectionString = CadHost.HostSettings.Get("TestDb");
        /// <summary>
        /// One manager per test instance: the provider, every Transaction and the raw connection
        /// calls all go through it, so settings changed on its connection stay within one fact.
        /// </summary>
        readonly DatabaseManager db = new DatabaseManager();
        readonly ItemProvider items;

        public DbInterfaceDotNetTests()
        {
            // Init has to run before anything touches DatabaseConnection, including the DDL just
            // below.
            db.Init(DatabaseType.MySql, ConnectionString);
            // The facts share one database, so dropping first clears rows and schema left over
            // from earlier runs.
            db.DatabaseConnection.ExecuteIDbCommand("DROP TABLE IF EXISTS DBI_ITEM");
            // Each column matches one definition field in ItemProvider. BIG is BIGINT for values
            // above the int range, ACTIVE is TINYINT(1) for the boolean, and DATA is a BLOB for
            // the binary stream; ID is the primary key that the duplicate-key tests rely on.
            db.DatabaseConnection.ExecuteIDbCommand("CREATE TABLE DBI_ITEM (ID INT NOT NULL PRIMARY KEY, NAME VARCHAR(60), " +
                "AMOUNT DOUBLE, KIND INT, BIG BIGINT, ACTIVE TINYINT(1), CREATED DATETIME, DATA BLOB)");
            items = new ItemProvider(db);
        }

        /// <summary>
        /// No add call follows; the tests rely on collection.Save reaching items that were built
        /// against the collection this way.
        /// </summary>
        Item NewItem(ItemCollection collection, string name, double amount)
        {
            var item = new Item(collection);
            // NewId gives each item its own key before saving;
            // TypedRowsAreInsertedSelectedUpdatedAndDeleted asserts that two such keys differ.
            item.Id.NewId();
            item.Name.Value = name;
            item.Amount.Value = amount;
            return item;
        }

        /// <summary>
        /// The transaction is started before the work runs. If work or Commit throws, the exception
        /// reaches the caller with no cancel here, and FailedCommitRollsBackEveryStatement expects
        /// exactly that.
        /// </summary>
        void Commit(Action<Transaction> work)
        {
            var transaction = new Transaction(db);
            transaction.Start();
            work(transaction);
            transaction.Commit();
        }

        /// <summary>
        /// Rows come back ordered by the ID column through SelectWhere; callers index [0], so the
        /// condition must match at least one row.
        /// </summary>
        ItemCollection Select(string condition)
        {
            var collection = new ItemCollection(items);
            collection.SelectWhere(condition);
            return collection;
        }

        [Fact]
        public void ConnectionRunsCommandsAndQueryReadsTypedValues()
        {
            var connection = db.DatabaseConnection;
            // The test expects ExecuteCommand to throw ApplicationException when no transaction is
            // open, which is why BeginTransaction comes before the insert.
            Assert.Throws<ApplicationException>(() => connection.ExecuteCommand("DELETE FROM DBI_ITEM"));
            connection.BeginTransaction();
            // Parameters use MySQL's ?name form. 5000000000 is above Int32.MaxValue (2147483647),
            // so it checks the BIGINT round trip, and the apostrophe in the name checks parameter
            // quoting. KIND and DATA are left out, so they stay NULL.
            int rows = connection.ExecuteCommand("INSERT INTO DBI_ITEM (ID, NAME, AMOUNT, BIG, ACTIVE, CREATED) VALUES (?id, ?name, ?amount, ?big, ?active, ?created)",
                new IDataParameter[] { new MySqlParameter("?id", 7), new MySqlParameter("?name", "O'Neil"), new MySqlParameter("?amount", 2.5),
                    new MySqlParameter("?big", 5000000000L), new MySqlParameter("?active", true), new MySqlParameter("?created", new DateTime(2024, 5, 6, 7, 8, 9)) });
            connection.CommitTransaction();
            Assert.Equal(1, rows);

            DatabaseQuery query = connection.OpenQuery("SELECT ID, NAME, AMOUNT, BIG, ACTIVE, CREATED, DATA FROM DBI_ITEM");
            Assert.True(query.Read());
            // isNull is reused by every typed read, so the Assert.False below checks only the
            // CREATED read just before it.
            Assert.Equal(7, query.FieldAsInteger(0, out bool isNull));
            // Field lookups accept the table-qualified name as well as the bare column name, which
            // both CREATED reads also show.
            Assert.Equal("O'Neil", query.FieldAsString("DBI_ITEM.NAME"));
            Assert.Equal(2.5, query.FieldAsDouble("AMOUNT", out isNull));
            Assert.Equal(5000000000L, query.FieldAsLong("BIG", out isNull));
            Assert.True(query.FieldAsBoolean("ACTIVE"));
            Assert.Equal(new DateTime(2024, 5, 6, 7, 8, 9), query.FieldAsDateTime("CREATED", out isNull));
            Assert.False(isNull);
            Assert.Equal(new DateTime(2024, 5, 6, 7, 8, 9), query.FieldAsDateTime("DBI_ITEM.CREATED", out isNull));
            // DATA was not in the insert, so it is NULL and the stream read is expected to return
            // null.
            Assert.Null(query.FieldAsBinaryStream("DATA"));
            // Only one row was inserted, so a second Read reports the end.
            Assert.False(query.Read());
        }

        [Fact]
        public void TypedRowsAreInsertedSelectedUpdatedAndDeleted()
        {
            var collection = new ItemCollection(items);
            Item first = NewItem(collection, "first", 1.5);
            first.Kind.Value = -3;
            // 1L << 40 is 1099511627776, well beyond int, so Big must keep the full long.
            first.Big.Value = 1L << 40;
            first.Active.Value = true;
            first.Created.Value = new DateTime(2023, 1, 2, 3, 4, 5);
            // 250 is above 127, so the BLOB round trip has to keep the bytes unsigned.
            first.Data.Value = new byte[] { 1, 2, 250 };
            // A single quote and a trailing backslash check escaping twice: once when the row is
            // saved and once when Condition embeds the value in the WHERE text at the select
            // below.
            Item second = NewItem(collection, "sec'ond\\", 2);
            Commit(tr => collection.Save(tr));
            Assert.NotEqual(first.Id.Value, second.Id.Value);
            // An empty condition counts every row in the table.
            Assert.Equal(2, collection.SelectCount(""));

            Item read = Select(items.DatabaseHelper.Condition(items.Id.FullName, DatabaseHelper.Operator.Equal, first.Id.Value))[0];
            // A loaded row is not new, so the later Save has to update the row rather than insert
            // it.
            Assert.False(read.IsNew);
            Assert.True(read.CompareTo(first, null));
            Assert.Equal("sec'ond\\", Select(items.DatabaseHelper.Condition(items.Id.FullName, DatabaseHelper.Operator.Equal, second.Id.Value))[0].Name.Value);

            read.Name.Value = "changed";
            // Setting IsNull makes the update write NULL, which the reload below confirms.
            read.Created.IsNull = true;
            Assert.True(read.IsModified());
            Commit(tr => read.Save(tr));
            Item again = Select(items.DatabaseHelper.Condition(items.Name.FullName, DatabaseHelper.Operator.Equal, "changed"))[0];
            Assert.True(again.Created.IsNull);
            Assert.False(again.CompareTo(first, null));
            // The list names fields that are left out of the comparison. again differs from first
            // only in Name and Created, so excluding both makes it compare equal.
            Assert.True(again.CompareTo(first, new System.Collections.Generic.List<DefinitionFieldBase> { items.Name, items.Created }));

            // Deleting through the object and then by a provider condition removes one row each,
            // taking the count from 2 to 1 and then to 0.
            Commit(tr => again.Delete(tr));
            Assert.Equal(1, collection.SelectCount(""));
            Commit(tr => items.Delete(tr, items.DatabaseHelper.Condition(items.Id.FullName, DatabaseHelper.Operator.Equal, second.Id.Value)));
            Assert.Equal(0, collection.SelectCount(""));
        }

        [Fact]
        public void FailedCommitRollsBackEveryStatement()
        {
            // Both values are zeroed only on this instance's connection; the next fact gets a
            // fresh manager.
            db.DatabaseConnection.MaxTryCount = 0;
            db.DatabaseConnection.TimeoutDelay = 0;
            var collection = new ItemCollection(items);
            Item first = NewItem(collection, "kept?", 1);
            Item twin = NewItem(collection, "twin", 2);
            // Copying first's key makes the second INSERT break the ID primary key, so saving the
            // collection throws.
            twin.Id.Value = first.Id.Value;
            Assert.ThrowsAny<Exception>(() => Commit(tr => collection.Save(tr)));

            // A separately initialised manager counts the rows; zero shows that the first, valid
            // insert was not kept either.
            var fresh = new DatabaseManager();
            fresh.Init(DatabaseType.MySql, ConnectionString);
            Assert.Equal(0, new ItemCollection(new ItemProvider(fresh)).SelectCount(""));

            var cancelled = new Transaction(db);
            cancelled.Start();
            // With distinct keys the save succeeds. Cancel then discards it, a Commit after Cancel
            // is expected to throw, and the table stays empty.
            twin.Id.Value = first.Id.Value + 1;
            collection.Save(cancelled);
            cancelled.Cancel();
            Assert.Throws<ApplicationException>(() => cancelled.Commit());
            Assert.Equal(0, collection.SelectCount(""));
        }

        [Fact]
        public void FailedStatementLeavesTheTransactionUsable()
        {
            var connection = db.DatabaseConnection;
            connection.TimeoutDelay = 0;
            connection.BeginTransaction();
            connection.ExecuteCommand("INSERT INTO DBI_ITEM (ID, NAME) VALUES (1, 'first')");
            // Inside an open transaction, a duplicate key and an unknown column each throw
            // ApplicationException, but the transaction stays usable. The later insert and the
            // commit go through, leaving rows 1 and 2.
            Assert.Throws<ApplicationException>(() => connection.ExecuteCommand("INSERT INTO DBI_ITEM (ID, NAME) VALUES (1, 'twin')"));
            Assert.Throws<ApplicationException>(() => connection.OpenQuery("SELECT NO_SUCH_COLUMN FROM DBI_ITEM"));
            connection.ExecuteCommand("INSERT INTO DBI_ITEM (ID, NAME) VALUES (2, 'second')");
            connection.CommitTransaction();
            Assert.Equal(2, new ItemCollection(items).SelectCount(""));
        }

        [Fact]
        public void BinaryFieldsReplaceTheContentOfTheStreamTheyWriteTo()
        {
            var item = new Item(new ItemCollection(items));
            item.Data.Value = new byte[] { 1, 2, 3 };
            // Passing null leaves the field without an owning business object. bound reads from
            // item.Data, while unbound keeps its own Value.
            var bound = new BoDataFieldBinaryStream(null);
            bound.Bind(item.Data);
            var unbound = new BoDataFieldBinaryStream(null) { Value = new byte[] { 4, 5 } };
            foreach (var (field, expected) in new[] { (bound, new byte[] { 1, 2, 3 }), (unbound, new byte[] { 4, 5 }) })
            {
                var target = new System.IO.MemoryStream();
                // The target is preloaded with four bytes. Ending with only the field's bytes (3
                // or 2) shows that WriteTo replaces the stream's content rather than appending
                // after it.
                target.Write(new byte[] { 9, 9, 9, 9 }, 0, 4);
                field.WriteTo(target);
                Assert.Equal(expected, target.ToArray());
            }
        }

        [Fact]
        public void ConditionsSelectByEachOperator()
        {
            var collection = new ItemCollection(items);
            foreach (var (name, amount) in new[] { ("a", 1.0), ("b", 2.0), ("c", 3.0) })
                NewItem(collection, name, amount);
            // The fourth row has a NULL amount for the IsNull and NotIsNull counts: 1 and 3.
            NewItem(collection, "none", 0).Amount.IsNull = true;
            Commit(tr => collection.Save(tr));
            DatabaseHelper helper = items.DatabaseHelper;
            string id = items.Id.FullName, nameField = items.Name.FullName;
            // two is the key of "b". The GreaterEqual count of 3 (b, c and none) relies on NewId
            // handing out increasing keys in creation order.
            int two = Select(helper.Condition(nameField, DatabaseHelper.Operator.Equal, "b"))[0].Id.Value;

            Assert.Equal(1, collection.SelectCount(helper.Condition(id, DatabaseHelper.Operator.Equal, two)));
            Assert.Equal(3, collection.SelectCount(helper.Condition(id, DatabaseHelper.Operator.UnEqual, two)));
            Assert.Equal(3, collection.SelectCount(helper.Condition(id, DatabaseHelper.Operator.GreaterEqual, two)));
            Assert.Equal(1, collection.SelectCount(helper.Condition(items.Amount.FullName, DatabaseHelper.Operator.IsNull)));
            Assert.Equal(3, collection.SelectCount(helper.Condition(items.Amount.FullName, DatabaseHelper.Operator.NotIsNull)));
            // By default the "*" works as a wildcard, so "n*" matches "none". Passing false
            // compares the literal text "n*", which matches no row.
            Assert.Equal(1, collection.SelectCount(helper.Condition(nameField, DatabaseHelper.Operator.Equal, "n*")));
            Assert.Equal(0, collection.SelectCount(helper.Condition(nameField, DatabaseHelper.Operator.Equal, "n*", false)));
            // IsNull takes no value; supplying one is expected to throw ApplicationException.
            Assert.Throws<ApplicationException>(() => helper.Condition(id, DatabaseHelper.Operator.IsNull, 1));
        }

        [Fact]
        public void ConditionsFollowTheDialect()
        {
            var date = new DateTime(2024, 1, 2, 3, 4, 5);
            var mySql = new DatabaseHelper(DatabaseType.MySql);
            var sqlServer = new DatabaseHelper(DatabaseType.SqlServer);
            var oracle = new DatabaseHelper(DatabaseType.Oracle);
            // For the input a\b@c'd: MySQL doubles the backslash and puts a backslash before @,
            // SQL Server keeps both as they are, and Oracle keeps the backslash but puts two
            // backslashes before @. All three double the quote.
            Assert.Equal(@"(T.F='a\\b\@c''d')", mySql.Condition("T.F", DatabaseHelper.Operator.Equal, @"a\b@c'd"));
            Assert.Equal(@"(T.F='a\b@c''d')", sqlServer.Condition("T.F", DatabaseHelper.Operator.Equal, @"a\b@c'd"));
            Assert.Equal(@"(T.F='a\b\\@c''d')", oracle.Condition("T.F", DatabaseHelper.Operator.Equal, @"a\b@c'd"));
            // Dates become 'yyyy-MM-dd HH:mm:ss.fff' literals; SQL Server wraps the literal in
            // CONVERT(DATETIME, ..., 121).
            Assert.Equal("(T.F>='2024-01-02 03:04:05.000')", mySql.Condition("T.F", DatabaseHelper.Operator.GreaterEqual, date));
            Assert.Equal("(T.F>=CONVERT(DATETIME, '2024-01-02 03:04:05.000', 121))", sqlServer.Condition("T.F", DatabaseHelper.Operator.GreaterEqual, date));
        }

        [Fact]
        public void BusinessObjectsPassTheirChangesOnAndSave()
        {
            var collection = new ItemCollection(items);
            var bo = new ItemBo(NewItem(collection, "start", 1));
            BoDataFieldBase changed = null;
            // The handler keeps only the most recent field, so after both assignments changed is
            // Kind.
            BoManager.ValueChangedEventHandler onChange = f => changed = f;
            BoManager.Instance.ValueChanged += onChange;
            try
            {
                bo.Name.Value = "typed";
                bo.Kind.Value = 2;
            }
            finally
            {
                // BoManager.Instance is shared, so the handler is removed even when an assignment
                // throws, keeping it out of later tests.
                BoManager.Instance.ValueChanged -= onChange;
            }
            Assert.Same(bo.Kind, changed);
            // Both the business object and its underlying Item report the edit, because the fields
            // are bound to the Item's fields.
            Assert.True(bo.IsChanged && bo.DataObjectChanged);

            var transaction = new BoTransaction(db);
            transaction.Start();
            bo.New();
            // Save ends in ItemBo.SaveToDatabase, which stores the Item inside this transaction;
            // after the commit the object is no longer marked as changed.
            bo.Save(transaction);
            transaction.Commit();
            Assert.False(bo.IsChanged);
            Assert.Equal("typed", Select(items.DatabaseHelper.Condition(items.Kind.FullName, DatabaseHelper.Operator.Equal, 2))[0].Name.Value);
        }

        class ItemProvider : DataProviderTable
        {
            public readonly DefinitionFieldIntegerId Id;
            public readonly DefinitionFieldString Name;
            public readonly DefinitionFieldDouble Amount;
            public readonly DefinitionFieldInteger Kind;
            public readonly DefinitionFieldLong Big;
            public readonly DefinitionFieldBoolean Active;
            public readonly DefinitionFieldDateTime Created;
            public readonly DefinitionFieldBinaryStream Data;

            /// <summary>
            /// Each field is registered on this provider under its column name. 60 matches
            /// VARCHAR(60), and KeyFields names ID, the table's primary key.
            /// </summary>
            public ItemProvider(DatabaseManager databaseManager) : base(databaseManager, "DBI_ITEM", "Item")
            {
                Id = new DefinitionFieldIntegerId(this, "ID");
                Name = new DefinitionFieldString(this, "NAME", 60);
                Amount = new DefinitionFieldDouble(this, "AMOUNT", 2);
                Kind = new DefinitionFieldInteger(this, "KIND");
                Big = new DefinitionFieldLong(this, "BIG");
                Active = new DefinitionFieldBoolean(this, "ACTIVE");
                Created = new DefinitionFieldDateTime(this, "CREATED");
                Data = new DefinitionFieldBinaryStream(this, "DATA");
                KeyFields(Id);
            }
        }

        class ItemCollection : DataCollectionTable
        {
            public ItemCollection(ItemProvider provider) : base(provider) { }
            public ItemProvider Provider => (ItemProvider)DataProviderTable;
            /// <summary>
            /// Returning Item here lets the indexer below cast rows read by Select to Item.
            /// </summary>
            public override DataObjectBase GenerateObject() => new Item(this);
            public new Item this[int index] => (Item)base[index];
            /// <summary>
            /// Every select is ordered by the ID column, which gives callers of [0] a fixed order.
            /// </summary>
            public void SelectWhere(string condition) => Select(condition, Provider.Id.FullName);
        }

        class Item : DataObjectTable
        {
            public readonly DataFieldIntegerId Id;
            public readonly DataFieldString Name;
            public readonly DataFieldDouble Amount;
            public readonly DataFieldInteger Kind;
            public readonly DataFieldLong Big;
            public readonly DataFieldBoolean Active;
            public readonly DataFieldDateTime Created;
            public readonly DataFieldBinaryStream Data;

            /// <summary>
            /// Each data field is paired with the provider's definition field for the same column,
            /// so Item and ItemProvider must list the same columns.
            /// </summary>
            public Item(ItemCollection collection) : base(collection)
            {
                Id = new DataFieldIntegerId(this, collection.Provider.Id);
                Name = new DataFieldString(this, collection.Provider.Name);
                Amount = new DataFieldDouble(this, collection.Provider.Amount);
                Kind = new DataFieldInteger(this, collection.Provider.Kind);
                Big = new DataFieldLong(this, collection.Provider.Big);
                Active = new DataFieldBoolean(this, collection.Provider.Active);
                Created = new DataFieldDateTime(this, collection.Provider.Created);
                Data = new DataFieldBinaryStream(this, collection.Provider.Data);
            }
        }

        class ItemBo : BoBase
        {
            public readonly Item Data;
            public BoDataFieldString Name { get; }
            public BoDataFieldInteger Kind { get; }

            /// <summary>
            /// The Name and Kind fields are bound to the Item's fields, so their edits reach the
            /// Item that SaveToDatabase stores.
            /// </summary>
            public ItemBo(Item data) : base("item")
            {
                Data = data;
                Name = new BoDataFieldString(this);
                Name.Bind(data.Name);
                Kind = new BoDataFieldInteger(this);
                Kind.Bind(data.Kind);
            }

            public override void SaveToDatabase(Transaction transaction) => Data.Save(transaction);
        }
    }
}
