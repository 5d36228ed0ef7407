using System;
using System.Collections.Generic;
using System.IO;
using CALROREX.Standard.CALROREXDateTime;
using utilUIDotNet.Util;

namespace CALROREX.Database.DBDefs
{
	#region CRevision class

	/// <summary>
	/// One version of the database definition, holding its tables, queries and relations. The
	/// owning CRDDFile is fixed at construction and is used by Position.
	/// </summary>
	public class CRevision
	{
		#region Member Variables

		/// <summary>
		/// Tag written at the start of every revision block. On reading, any other value stops the
		/// load with a FileLoadException, so changing this constant makes existing files
		/// unreadable.
		/// </summary>
		private const uint RDD_REV_VERSION = 0x20000003;

		private CRDDFile m_rdd;
		private string m_Description = "";
		private List<CTable> m_RevTables = new List<CTable>();
		private List<CQuery> m_RevQueries = new List<CQuery>();
		private List<CRelation> m_RevRelations = new List<CRelation>();
		#endregion


		#region Constructor, Destructor & Serialization

		/// <param name="pDefFile"></param>
		public CRevision(CRDDFile pDefFile)
		{
			CDateTime dtm = CDateTime.Now;

			m_rdd = pDefFile;
			// The default description stamps the creation time, so revisions made at different
			// minutes get different labels until one is set explicitly.
			m_Description = string.Format("<Rev: {0}>", dtm.ToString(eDateFormats.DD_MM_YY_HH_MM));
		}

		~CRevision()
		{
		}

		//-------------------------------------------------------------------
		public virtual void Serialize(FileStream strm, bool bReading)
		{
			if (bReading)
			{
				// The reader is left open on purpose. Disposing a BinaryReader closes the stream
				// underneath it, and the stream still has to supply the following revisions.
				BinaryReader ar = new BinaryReader(strm);
				if (ar.ReadUInt32() == RDD_REV_VERSION)
				{
					m_Description = DBDefs.ReadString(ar);
					uint tableCount = ar.ReadUInt32();
					for (uint i = 0; i < tableCount; i++)
					{
						CTable pTable = AddTable();
						pTable.Serialize(strm, bReading);
					}
					// Only tables are put into name order after reading. Queries and relations
					// stay in the order they were stored.
					SortTables();   // Sort the tables by table name

					uint queryCount = ar.ReadUInt32();
					for (uint i = 0; i < queryCount; i++)
					{
						CQuery pQuery = AddQuery();
						pQuery.Serialize(strm, bReading);
					}

					uint relationCount = ar.ReadUInt32();
					for (uint i = 0; i < relationCount; i++)
					{
						CRelation pRelation = AddRelation();
						pRelation.Serialize(strm, bReading);
					}
				}
				else
				{
					throw (new FileLoadException("badSchema", strm.Name));
				}
			}
			else
			{
				// As with the reader, the writer is not disposed, so the shared stream stays open
				// for the next revision.
				BinaryWriter ar = new BinaryWriter(strm);
				ar.Write(RDD_REV_VERSION);
				DBDefs.WriteString(ar, m_Description);
				// Sorting before the count and the tables are written stores them in name order.
				// This also reorders the in-memory list, so table indices held by callers can
				// change after a save.
				SortTables();                               // Sort the tables by table name

				ar.Write((UInt32)TableCount);
				for (int i = 0; i < TableCount; i++)
				{
					GetTable(i).Serialize(strm, bReading);
				}

				ar.Write((UInt32)QueryCount);
				for (int i = 0; i < QueryCount; i++)
				{
					GetQuery(i).Serialize(strm, bReading);
				}

				ar.Write((UInt32)RelationCount);
				for (int i = 0; i < RelationCount; i++)
				{
					GetRelation(i).Serialize(strm, bReading);
				}
			}
		}
		#endregion


		//===================================================================
		#region Index Validation

		//-------------------------------------------------------------------
		protected bool IsValidTableIndex(int nIndex)
		{
			return ((nIndex >= 0) && (nIndex < m_RevTables.Count));
		}

		//-------------------------------------------------------------------
		protected bool IsValidQueryIndex(int nIndex)
		{
			return ((nIndex >= 0) && (nIndex < m_RevQueries.Count));
		}

		//-------------------------------------------------------------------
		protected bool IsValidRelationIndex(int nIndex)
		{
			return ((nIndex >= 0) && (nIndex < m_RevRelations.Count));
		}
		#endregion


		//===================================================================
		#region Table Functions

		//-------------------------------------------------------------------
		/// <summary>
		/// Gets the number of indexes utilized in this database revision.
		/// </summary>
		public int IndexCount
		{
			get
			{
				int nIndexCount = 0;
				for (int i = 0; i < TableCount; i++)
				{
					nIndexCount += GetTable(i).IndexCount;
				}
				return nIndexCount;
			}
		}

		//-------------------------------------------------------------------
		/// <summary>
		/// Gets the number of fields utilized in this database revision.
		/// </summary>
		public int FieldCount
		{
			get
			{
				int nFieldCount = 0;
				for (int i = 0; i < TableCount; i++)
				{
					nFieldCount += GetTable(i).FieldCount;
				}
				return nFieldCount;
			}
		}

		//-------------------------------------------------------------------
		/// <summary>
		/// Gets the number of tables utilized in this database revision.
		/// </summary>
		public int TableCount
		{
			get { return m_RevTables.Count; }
		}

		//-------------------------------------------------------------------
		/// <summary>
		/// Locates the position of the given table in the database's table list.
		/// </summary>
		/// <param name="pTable"></param>
		/// <returns>-1 if the given table is not present in the list.</returns>
		public int FindTable(CTable pTable)
		{
			for (int i = 0; i < TableCount; i++)
			{
				if (pTable == GetTable(i))
					return i;
			}

			return -1;
		}

		/// <summary>
		/// Locates the position of the given table name in the database's table list,
		/// with an option to ignore the given table.
		/// </summary>
		/// <param name="TableName"></param>
		/// <param name="pTable"></param>
		/// <returns>-1 if the table could not be found.</returns>
		public int FindTable(string TableName, CTable pTable)
		{
			// Surrounding backticks and spaces are stripped, so "`Orders` " matches a table named
			// Orders. The comparison ignores case.
			TableName = TableName.Trim(new char[] { '`', ' ' });

			for (int i = 0; i < TableCount; i++)
			{
				// Passing the table being renamed as pTable skips that table itself. The call then
				// reports only a different table that already has the name, which is how duplicate
				// names can be found.
				if ((string.Compare(TableName, GetTable(i).Name, true) == 0) &&
					(pTable != GetTable(i)))
					return i;
			}

			return -1;
		}

		//-------------------------------------------------------------------
		/// <summary>
		/// Locates the position of the given table name in the database's table list.
		/// </summary>
		/// <param name="TableName"></param>
		/// <returns>-1 if the table could not be found.</returns>
		public int FindTable(string TableName)
		{
			return FindTable(TableName, null);
		}

		//-------------------------------------------------------------------
		/// <summary>
		/// Gets the table pointer at the given index.
		/// </summary>
		/// <param name="nIndex"></param>
		/// <returns>NULL if the index is out of bounds.</returns>
		public CTable GetTable(int nIndex)
		{
			if (IsValidTableIndex(nIndex))
				return m_RevTables[nIndex];
			return null;
		}

		//-------------------------------------------------------------------
		/// <summary>
		/// Removes the table at the given position from the tables list.
		/// </summary>
		/// <param name="nIndex"></param>
		public void RemoveTable(int nIndex)
		{
			if (IsValidTableIndex(nIndex))
				m_RevTables.RemoveAt(nIndex);
		}

		//-------------------------------------------------------------------
		/// <summary>
		/// Removes the given table from the tables list.
		/// </summary>
		/// <param name="pTable"></param>
		public void RemoveTable(CTable pTable)
		{
			RemoveTable(FindTable(pTable));
		}

		//-------------------------------------------------------------------
		/// <summary>
		/// Adds a new table at the 
		/// given position of the tables list.
		/// </summary>
		/// <param name="nIndex"></param>
		/// <returns></returns>
		public CTable AddTable(int nIndex)
		{
			CTable pTable = new CTable();

			// A negative index or one at or past the end appends the table. For example, with 3
			// tables, AddTable(3) and AddTable(-1) both add at index 3.
			if ((nIndex < 0) || (nIndex >= TableCount))
				m_RevTables.Add(pTable);
			else
				m_RevTables.Insert(nIndex, pTable);

			return pTable;
		}

		//-------------------------------------------------------------------
		/// <summary>
		/// Add a new table at the end of the tables list.
		/// </summary>
		/// <returns></returns>
		public CTable AddTable()
		{
			return AddTable(-1);
		}


		#endregion


		//===================================================================
		#region Sorting Functions

		//-------------------------------------------------------------------
		protected static int compare_table_names(CTable x, CTable y)
		{
			// Ordinal, case-insensitive order, so "abc" and "ABC" sort as equal.
			return string.Compare(x.Name, y.Name, StringComparison.OrdinalIgnoreCase);
		}

		//-------------------------------------------------------------------
		public void SortTables()
		{
			this.m_RevTables.Sort(new Comparison<CTable>(compare_table_names));
		}
		#endregion


		//===================================================================
		#region Query Functions

		/// <summary>
		/// Gets the number of queries utilized in this database revision.
		/// </summary>
		public int QueryCount
		{
			get { return m_RevQueries.Count; }
		}

		/// <summary>
		/// Locates the position of the given query in the database's query list.
		/// </summary>
		/// <param name="pQuery"></param>
		/// <returns>-1 if the given query is not present in the list.</returns>
		public int FindQuery(CQuery pQuery)
		{
			for (int i = 0; i < QueryCount; i++)
			{
				if (pQuery == GetQuery(i))
					return i;
			}

			return -1;
		}

		//-------------------------------------------------------------------
		/// <summary>
		/// Locates the position of the given query name in the database's query list,
		/// with an option to ignore the given query.
		/// </summary>
		/// <param name="QueryName"></param>
		/// <param name="pQuery"></param>
		/// <returns>-1 if the query could not be found.</returns>
		public int FindQuery(string QueryName, CQuery pQuery)
		{
			for (int i = 0; i < QueryCount; i++)
			{
				// The query name is neither trimmed nor checked against its own entry unless
				// pQuery is given. Matching ignores case.
				if ((string.Compare(QueryName, GetQuery(i).Name, true) == 0) &&
					(pQuery != GetQuery(i)))
					return i;
			}

			return -1;
		}

		//-------------------------------------------------------------------
		/// <summary>
		/// Locates the position of the given query name in the database's query list.
		/// </summary>
		/// <param name="QueryName"></param>
		/// <returns>-1 if the query could not be found.</returns>
		public int FindQuery(string QueryName)
		{
			return FindQuery(QueryName, null);
		}

		//-------------------------------------------------------------------
		/// <summary>
		/// Gets the query pointer at the given index.
		/// </summary>
		/// <param name="nIndex"></param>
		/// <returns>NULL if the index is out of bounds.</returns>
		public CQuery GetQuery(int nIndex)
		{
			if (IsValidQueryIndex(nIndex))
				return m_RevQueries[nIndex];
			return null;
		}

		/// <summary>
		/// Removes the query at the given position from the queries list.
		/// </summary>
		/// <param name="nIndex"></param>
		public void RemoveQuery(int nIndex)
		{
			if (IsValidQueryIndex(nIndex))
				m_RevQueries.RemoveAt(nIndex);
		}

		//-------------------------------------------------------------------
		/// <summary>
		/// Removes the given query from the queries list.
		/// </summary>
		/// <param name="pQuery"></param>
		public void RemoveQuery(CQuery pQuery)
		{
			RemoveQuery(FindQuery(pQuery));
		}

		//-------------------------------------------------------------------
		/// <summary>
		/// Adds a new query at the given position of the queries list.
		/// </summary>
		/// <param name="nIndex"></param>
		/// <returns></returns>
		public CQuery AddQuery(int nIndex)
		{
			CQuery pQuery = new CQuery();

			if ((nIndex < 0) || (nIndex >= QueryCount))
				m_RevQueries.Add(pQuery);
			else
				m_RevQueries.Insert(nIndex, pQuery);

			return pQuery;
		}

		//-------------------------------------------------------------------
		/// <summary>
		/// Add a new query at the end of the queries list.
		/// </summary>
		/// <returns></returns>
		public CQuery AddQuery()
		{
			return AddQuery(-1);
		}

		#endregion


		//===================================================================
		#region Relation Functions

		/// <summary>
		/// Gets the number of relations utilized in this database revision.
		/// </summary>
		public int RelationCount
		{
			get { return m_RevRelations.Count; }
		}

		/// <summary>
		/// Locates the position of the given relation in the database's relation list.
		/// </summary>
		/// <param name="pRelation"></param>
		/// <returns>-1 if the given relation is not present in the list.</returns>
		public int FindRelation(CRelation pRelation)
		{
			for (int i = 0; i < RelationCount; i++)
			{
				if (pRelation == GetRelation(i))
					return i;
			}

			return -1;
		}

		//-------------------------------------------------------------------
		/// <summary>
		/// Locates the position of the given relation name in the database's relation list,
		/// with an option to ignore the given relation.
		/// </summary>
		/// <param name="RelationName"></param>
		/// <param name="pRelation"></param>
		/// <returns>-1 if the relation could not be found.</returns>
		public int FindRelation(string RelationName, CRelation pRelation)
		{
			for (int i = 0; i < RelationCount; i++)
			{
				if ((string.Compare(RelationName, GetRelation(i).Name, true) == 0) &&
					(pRelation != GetRelation(i)))
					return i;
			}

			return -1;
		}

		//-------------------------------------------------------------------
		/// <summary>
		/// Locates the position of the given relation name in the database's relation list.
		/// </summary>
		/// <param name="RelationName"></param>
		/// <returns>-1 if the relation could not be found.</returns>
		public int FindRelation(string RelationName)
		{
			return FindRelation(RelationName, null);
		}

		//-------------------------------------------------------------------
		/// <summary>
		/// Gets the relation pointer at the given index.
		/// </summary>
		/// <param name="nIndex"></param>
		/// <returns>NULL if the index is out of bounds.</returns>
		public CRelation GetRelation(int nIndex)
		{
			if (IsValidRelationIndex(nIndex))
				return m_RevRelations[nIndex];
			return null;
		}

		//-------------------------------------------------------------------
		/// <summary>
		/// Removes the relation at the given position from the relations list.
		/// </summary>
		/// <param name="nIndex"></param>
		public void RemoveRelation(int nIndex)
		{
			if (IsValidRelationIndex(nIndex))
				m_RevRelations.RemoveAt(nIndex);
		}

		//-------------------------------------------------------------------
		/// <summary>
		/// Removes the given relation from the relations list.
		/// </summary>
		/// <param name="pRelation"></param>
		public void RemoveRelation(CRelation pRelation)
		{
			RemoveRelation(FindRelation(pRelation));
		}

		//-------------------------------------------------------------------
		/// <summary>
		/// Adds a new relation at the given position of the relations list.
		/// </summary>
		/// <param name="nIndex"></param>
		/// <returns></returns>
		public CRelation AddRelation(int nIndex)
		{
			CRelation pRelation = new CRelation();

			// Same placement rule as tables: an out-of-range index appends.
			if ((nIndex < 0) || (nIndex >= RelationCount))
				m_RevRelations.Add(pRelation);
			else
				m_RevRelations.Insert(nIndex, pRelation);

			return pRelation;
		}

		//-------------------------------------------------------------------
		/// <summary>
		/// Add a new relation at the end of the relations list.
		/// </summary>
		/// <returns></returns>
		public CRelation AddRelation()
		{
			return AddRelation(-1);
		}

		#endregion
		//===================================================================
		#region Other Functions

		//-------------------------------------------------------------------
		/// <summary>
		/// Gets a reference to the RDD File that owns this Revision.
		/// </summary>
		public CRDDFile RDDFile
		{
			get { return m_rdd; }
		}

		//-------------------------------------------------------------------
		/// <summary>
		/// Gets/Sets a text description for this revision of the RDD File.
		/// </summary>
		public string Description
		{
			get { return m_Description; }
			set { m_Description = value; }
		}

		//-------------------------------------------------------------------
		/// <summary>
		/// Gets the position/index of this revision within it's RDD File.
		/// </summary>
		public int Position
		{
			// Gives -1 when the owning file no longer lists this revision.
			get { return m_rdd.FindRevision(this); }
		}

		//-------------------------------------------------------------------
		public bool CopyRevision(CRevision pSrcRevision)
		{
			for (int i = 0; i < pSrcRevision.TableCount; i++)
			{
				CTable pTable = pSrcRevision.GetTable(i).Clone();
				this.m_RevTables.Add(pTable);
			}

			for (int i = 0; i < pSrcRevision.QueryCount; i++)
			{
				CQuery pQuery = pSrcRevision.GetQuery(i).Clone();
				this.m_RevQueries.Add(pQuery);
			}

			for (int i = 0; i < pSrcRevision.RelationCount; i++)
			{
				CRelation pRelation = pSrcRevision.GetRelation(i).Clone();
				this.m_RevRelations.Add(pRelation);
			}
			return false;
		}


		//-------------------------------------------------------------------
		public string GetSQLCreateStatement(string DatabaseName)
		{
			// The database name is placed inside backticks without escaping, then each table's
			// ToString text follows, with a blank line after each table.
			string statement = string.Format("CREATE DATABASE `{0}`;\r\n\r\nUSE `{0}`;\r\n\r\n", DatabaseName);

			for (int i = 0; i < TableCount; i++)
			{
				statement += GetTable(i).ToString();
				statement += "\r\n\r\n";
			}

			return statement;
		}

		//-------------------------------------------------------------------
		public string GetSQLCreateTableStatement(string TableName)
		{
			int Index = FindTable(TableName);
			if (Index >= 0)
				return GetTable(Index).ToString();

			// An empty string means no table by that name exists in this revision.
			return "";
		}

		//-------------------------------------------------------------------
		public override string ToString()
		{
			// Position is zero-based, so the first revision shows as "Revision(01)". A revision
			// that is no longer in its file shows "Revision(00)".
			return string.Format("Revision({0:00}): {1}, {2} Tables",
				Position + 1, Description, TableCount);
		}
		#endregion
	}
	#endregion   // CRevision area


	//=======================================================================
	#region CRDDFile class

	//-----------------------------------------------------------------------
	/// <summary>
	/// Encapsulates Database Definitions for CALROREX databases.
	/// </summary>
	public class CRDDFile
	{
		#region Member Variables

		/// <summary>
		/// First UInt32 of the file. Any other value rejects the file before the version is read.
		/// </summary>
		private const uint RDD_MAGIC_NUMBER = 0x46444452;
		/// <summary>
		/// Both header versions are accepted on reading, and both are followed by the same layout.
		/// </summary>
		private const uint RDD_HDR_VERSION = 0x10000003;
		private const uint RDD_HDR_VERSION_2 = 0x10000004;

		private string m_FileName = "";
		private List<CRevision> m_Revisions = new List<CRevision>();
		#endregion


		#region Constructors, Destructors & Serialization

		//-------------------------------------------------------------------
		public CRDDFile()
		{
		}


		//-------------------------------------------------------------------
		~CRDDFile()
		{
			DeleteContents();
		}

		//-------------------------------------------------------------------
		public void DeleteContents()
		{
			m_Revisions.Clear();
		}

		//-------------------------------------------------------------------
		/// <summary>
		/// Reads or writes the RDDHeader and calls CRevision.Serialize.
		/// </summary>
		/// <param name="strm">The FileStream to read from or write to.</param>
		/// <param name="bReading">True to read and false to write.</param>
		public virtual void Serialize(FileStream strm, bool bReading)
		{
			if (bReading)
			{
				BinaryReader ar = new BinaryReader(strm);
				if (ar.ReadUInt32() != RDD_MAGIC_NUMBER)
				{
					throw (new FileLoadException("badSchema", strm.Name));
				}

				// Any header version other than the two known ones rejects the file.
				uint schemaID = ar.ReadUInt32();
				if ((schemaID == RDD_HDR_VERSION) ||
					(schemaID == RDD_HDR_VERSION_2))
				{
					// The stored file description is read only to move past it. It is never kept,
					// and a new one is generated on every save.
					string szDescription = DBDefs.ReadString(ar);
					uint revisionCount = ar.ReadUInt32();

					for (uint i = 0; i < revisionCount; i++)
					{
						CRevision pRev = AddRevision();
						pRev.Serialize(strm, bReading);
					}
				}
				else
				{
					throw (new FileLoadException("badSchema", strm.Name));
				}
			}
			else
			{
				BinaryWriter ar = new BinaryWriter(strm);
				CDateTime dateTime = CDateTime.Now;
				// The text states one more than the number of revisions being written. With 3
				// revisions it reads "Last Version: 0004 From : " followed by the save time.
				string szDescription = string.Format("\"Last Version: {0:0000} From : {1}\"", RevisionCount + 1,
					dateTime.ToString(eDateFormats.DD_MM_YYYY_HH_MM_SS));

				ar.Write(RDD_MAGIC_NUMBER);
				// Saving always writes the newer header version, so an older file is upgraded on
				// its first save.
				ar.Write(RDD_HDR_VERSION_2);
				DBDefs.WriteString(ar, szDescription);
				ar.Write((UInt32)RevisionCount);

				for (int i = 0; i < RevisionCount; i++)
				{
					GetRevision(i).Serialize(strm, bReading);
				}
			}
		}
		#endregion


		//===================================================================
		#region Revision Functions

		//-------------------------------------------------------------------
		/// <summary>
		/// Checks with this RDD file to see if the given revision index is valid.
		/// </summary>
		/// <param name="nIndex"></param>
		/// <returns></returns>
		public bool IsValidRevisionIndex(int nIndex)
		{
			return ((nIndex >= 0) && (nIndex < m_Revisions.Count));
		}
		#endregion


		//===================================================================
		#region Load/Create File

		//-------------------------------------------------------------------
		/// <summary>
		/// Loads a CALROREX archive definition file from disk.
		/// On failure the file name and all revisions are cleared.
		/// </summary>
		/// <param name="FileName">The path to the CALROREX Archive Definition File.</param>
		/// <param name="bShowErrorMsg">True to show invalid file load message boxes.</param>
		/// <returns>True if the CALROREX definition file was loaded successfully.</returns>
		public bool LoadFile(string FileName, bool bShowErrorMsg)
		{
			// Clearing first means a failed or missing load never leaves the previous file's
			// revisions behind.
			m_FileName = "";
			DeleteContents();

			// A missing file returns false without any message, even when bShowErrorMsg is true.
			if (File.Exists(FileName))
			{
				FileStream fileObj;
				try
				{
					using (fileObj = File.OpenRead(FileName))
					{
						m_FileName = FileName;
						Serialize(fileObj, true);
						return true;
					}
				}
				catch (Exception e)
				{
					if (bShowErrorMsg == true)
						MessageControl.ShowError(e.Message, System.Windows.Forms.Application.ProductName);
				}

				// Reached only after an exception. It discards revisions that were partly read
				// before the failure.
				m_FileName = "";
				DeleteContents();
			}

			return false;
		}


		//-------------------------------------------------------------------
		/// <summary>
		/// Creates a CALROREX archive replicator definition file on disk using the specified file name.
		/// </summary>
		/// <param name="FileName"></param>
		/// <returns></returns>
		public bool CreateFile(string FileName)
		{
			FileStream fileObj;
			try
			{
				using (fileObj = File.Open(FileName, FileMode.Create))
				{
					// The name is recorded before writing, so it is set even if serialization then
					// fails.
					m_FileName = FileName;
					Serialize(fileObj, false);
					return true;
				}
			}
			catch (Exception e)
			{
				MessageControl.ShowError(e.Message, System.Windows.Forms.Application.ProductName);
			}
			return false;
		}

		#endregion


		//===================================================================
		#region SQL functions

		//-------------------------------------------------------------------
		public string GetSQLCreateStatement(string DatabaseName, int Revision)
		{
			// An out-of-range revision, including -1, falls back to the latest one. With no
			// revisions the index becomes -1, GetRevision returns null, and the result is "".
			if ((Revision < 0) || (Revision >= RevisionCount))
				Revision = RevisionCount - 1;
			string statement = "";

			CRevision pRevision = GetRevision(Revision);
			if (pRevision != null)
				statement = pRevision.GetSQLCreateStatement(DatabaseName);
			return statement;
		}

		//-------------------------------------------------------------------
		public string GetSQLCreateStatement(string DatabaseName)
		{
			return GetSQLCreateStatement(DatabaseName, -1);
		}
		#endregion


		//===================================================================
		#region SQL Table functions

		//-------------------------------------------------------------------
		public string GetSQLCreateTableStatement(string TableName, int Revision)
		{
			if ((Revision < 0) || (Revision >= RevisionCount))
				Revision = RevisionCount - 1;
			string statement = "";

			CRevision pRevision = GetRevision(Revision);
			if (pRevision != null)
				statement = pRevision.GetSQLCreateTableStatement(TableName);
			return statement;
		}

		//-------------------------------------------------------------------
		public string GetSQLCreateTableStatement(string TableName)
		{
			return GetSQLCreateTableStatement(TableName, -1);
		}

		//-------------------------------------------------------------------
		public string GetChangedTables(int Revision1, int Revision2)
		{
			CRevision pRevision1 = GetRevision(Revision1);
			CRevision pRevision2 = GetRevision(Revision2);

			if ((pRevision1 != null) &&
				((pRevision2 == null) || (Revision1 == Revision2)))
			{
				// List all the tables
				string tables = "";
				for (int i = 0; i < pRevision1.TableCount; i++)
				{
					tables += pRevision1.GetTable(i).Name + "(create), ";
				}
				tables = tables.TrimEnd(new char[] { ',', ' ' });

				return tables;
			}
			else if ((pRevision1 != null) && (pRevision2 != null))
			{
				// List the table differences
				string diff_tables = "";
				string table_name, old_table, new_table;

				// The order of the output is all drops, then all creates, then all alters.
				for (int i = 0; i < pRevision1.TableCount; i++)
				{
					table_name = pRevision1.GetTable(i).Name;
					if (pRevision2.FindTable(table_name, null) == -1)
					{
						diff_tables += table_name + "(drop), ";
					}
				}
				for (int i = 0; i < pRevision2.TableCount; i++)
				{
					table_name = pRevision2.GetTable(i).Name;
					if (pRevision1.FindTable(table_name, null) == -1)
					{
						diff_tables += table_name + "(create), ";
					}
				}

				for (int i = 0; i < pRevision1.TableCount; i++)
				{
					table_name = pRevision1.GetTable(i).Name;
					old_table = pRevision1.GetSQLCreateTableStatement(table_name);
					new_table = pRevision2.GetSQLCreateTableStatement(table_name);

					// A table is reported as altered only when it exists in both revisions and its
					// generated SQL differs, with case counting. Tables present on only one side
					// have already been reported as a drop or a create.
					if ((string.Compare(old_table, new_table, false) != 0) &&
						(!string.IsNullOrEmpty(old_table)) &&
						(!string.IsNullOrEmpty(new_table)))
					{
						diff_tables += table_name + "(alter), ";
					}
				}

				// Removes the trailing ", " from the last entry. An empty difference stays "".
				diff_tables = diff_tables.TrimEnd(new char[] { ',', ' ' });

				return diff_tables;
			}

			return "";
		}

		//-------------------------------------------------------------------
		public string GetTables(int Revision)
		{
			// Uses the same fallback to the latest revision as the SQL functions. Names are joined
			// with "," and no space.
			if ((Revision < 0) || (Revision >= RevisionCount))
				Revision = RevisionCount - 1;
			string tables = "";

			CRevision pRevision = GetRevision(Revision);
			for (int i = 0; ((pRevision != null) && (i < pRevision.TableCount)); i++)
			{
				tables += pRevision.GetTable(i).Name + ",";
			}
			tables = tables.TrimEnd(new char[] { ',', ' ' });
			return tables;
		}

		//-------------------------------------------------------------------
		public string GetTables()
		{
			return GetTables(-1);
		}
		#endregion


		//===================================================================
		#region Other Functions

		//-------------------------------------------------------------------
		public string ShortName
		{
			get
			{
				// Get the name of the replicator file
				string fileName = m_FileName;
				if ((fileName.Length > 0) && (fileName.LastIndexOf('.') != -1))
				{
					if (fileName.LastIndexOf('\\') != -1)
					{
						fileName = fileName.Remove(0, fileName.LastIndexOf('\\') + 1);
					}
					fileName = fileName.Substring(0, fileName.LastIndexOf('.'));
					if (fileName.ToUpper().IndexOf("_SQL") != -1)
					{
						// The position comes from the upper-cased copy, which is only valid
						// because upper-casing here keeps the length the same.
						fileName = fileName.Remove(fileName.ToUpper().IndexOf("_SQL"), 4);
					}
					return fileName;
				}
				return "";
			}
		}

		//-------------------------------------------------------------------
		public string FileName
		{
			get { return m_FileName; }
		}

		//-------------------------------------------------------------------
		public int RevisionCount
		{
			get { return m_Revisions.Count; }
		}

		//-------------------------------------------------------------------
		public int FindRevision(CRevision pRevision)
		{
			for (int i = 0; i < RevisionCount; i++)
			{
				if (pRevision == GetRevision(i))
					return i;
			}

			return -1;
		}

		//-------------------------------------------------------------------
		public CRevision GetRevision(int nIndex)
		{
			if (IsValidRevisionIndex(nIndex))
				return m_Revisions[nIndex];
			return null;
		}

		//-------------------------------------------------------------------
		public void RemoveRevision(int nIndex)
		{
			if (IsValidRevisionIndex(nIndex))
				m_Revisions.RemoveAt(nIndex);
		}

		//-------------------------------------------------------------------
		public void RemoveRevision(CRevision pRevision)
		{
			RemoveRevision(FindRevision(pRevision));
		}

		//-------------------------------------------------------------------
		public CRevision AddRevision()
		{
			// A new revision always goes at the end and is bound to this file.
			CRevision pRevision = new CRevision(this);
			m_Revisions.Add(pRevision);

			return pRevision;
		}


		//-------------------------------------------------------------------
		public override string ToString()
		{
			return string.Format("RDD({0}): {1}, {2} Revisions",
				ShortName.ToUpper(), FileName, RevisionCount);
		}
		#endregion
	}
	#endregion   // CRDDFile area


	//=======================================================================
	#region Testing Unit

	//-----------------------------------------------------------------------
	class CALROREX_Standard_DBDefs_Test
	{
		public static void Test()
		{
		}
	}
	#endregion
}
