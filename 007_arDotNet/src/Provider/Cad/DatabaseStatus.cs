/*
 * Tracks whether the database can be used and caches that result for TestInterval seconds. Init
 * must run first so that the checks have a connection. Update checks the schema, then the
 * versions, then four functions in turn. Each step after the schema check runs only while the
 * status is still Available, so the first failure stays recorded and the later steps are skipped.
 * A failure is logged when the round starts from an unchecked state or from a previous Available
 * status, not on each repeated failure.
 */
using System;
using CutilDotNet.Translation;
using CutilDotNet.Util;
using DbInterfaceDotNet.Layer;

namespace arDotNet.Provider.Cad
{
    public class DatabaseStatus
    {
        public enum eStatus
        {
            Available,
            NotAvailable,
            SchemaNotFound,
            FunctionNotFound,
            IncompatibleDbVersion,
            IncompatibleDbVersionExt,
            UnknownDbVersion
        }

        /// <summary>
        /// Pairs a status value with an optional comment; both setters are internal, so code
        /// outside the assembly can only read them.
        /// </summary>
        public class Status
        {
            public Status(eStatus value)
            {
                Value = value;
            }

            public eStatus Value
            {
                get;
                internal set;
            }

            /// <summary>
            /// Defaults to empty, so ToString adds no parentheses unless a comment was set.
            /// </summary>
            public string Comment { get; internal set; } = string.Empty;

            public override string ToString()
            {
                // Acts as the fallback text for any value the switch does not handle.
                string statusStr = TrtMsg.TranslateText("CAD#10453#Nicht verfügbar");

                switch (Value)
                {
                    case eStatus.Available:
                        statusStr = TrtMsg.TranslateText("CAD#11500#Verfügbar");
                        break;

                    case eStatus.NotAvailable:
                        statusStr = TrtMsg.TranslateText("CAD#10453#Nicht verfügbar");
                        break;

                    case eStatus.SchemaNotFound:
                        statusStr = TrtMsg.TranslateText("CAD#11501#Schema nicht gefunden");
                        break;

                    case eStatus.FunctionNotFound:
                        statusStr = TrtMsg.TranslateText("CAD#11502#Funktion nicht gefunden");
                        break;

                    case eStatus.IncompatibleDbVersion:
                    // Both version failures share one text; the comment set by Update tells them
                    // apart.
                    case eStatus.IncompatibleDbVersionExt:
                        statusStr = TrtMsg.TranslateText("CAD#11503#Inkompatible Version");
                        break;

                    case eStatus.UnknownDbVersion:
                        statusStr = TrtMsg.TranslateText("CAD#11504#Unbekannte Version");
                        break;
                }

                // Example: with Comment "x", the result is the status text followed by " (x)".
                if ( !string.IsNullOrEmpty(Comment) )
                {
                    return string.Format("{0} ({1})", statusStr, Comment);
                }
                
                return statusStr;
            }
        }

        /// <summary>
        /// DateTime.MinValue means no check has run yet, or that Reset was called.
        /// </summary>
        public DateTime PreviousUpdate { get; set; }

        /// <summary>
        /// Measured in seconds; see IsUpdateRequired.
        /// </summary>
        public int TestInterval { get; set; }

        /// <summary>
        /// Starts as NotAvailable, so Available is false until a successful Update.
        /// </summary>
        public Status Value { get; set;  } = new Status(eStatus.NotAvailable);

        public DatabaseConnection DatabaseConnection
        {
            get;
            set;
        }

        public bool Available { get => Is(eStatus.Available); }

        public DatabaseStatus()
        {
            // MinValue makes IsUpdateRequired true on the first call, so the first Update always
            // checks.
            PreviousUpdate = DateTime.MinValue;
            TestInterval = 300;  // 300 sec check interval

            DatabaseConnection = null;
        }

        public void Set(eStatus value)
        {
            // Replaces the Status object, which also drops any earlier comment.
            Value = new Status(value);
        }

        public void Set(eStatus value, string comment)
        {
            Value = new Status(value) { Comment = comment };
        }

        public bool Is(eStatus value)
        {
            return Value.Value == value;
        }

        public override string ToString()
        {
            return Value.ToString();
        }

        public void Init(DatabaseConnection.DatabaseType databaseType, string infoConnectionStr)
        {
            // Creates a new connection each time, replacing any earlier one.
            DatabaseConnection = new DatabaseConnection();
            DatabaseConnection.Init(databaseType, infoConnectionStr);
        }

        public bool IsUpdateRequired()
        {
            // Example: with TestInterval 300, a check 299 s ago gives false and one 301 s ago
            // gives true.
            return (DateTime.Now - PreviousUpdate).TotalSeconds > TestInterval;
        }

        public void Reset()
        {
            // Forces the next Update to check again, and also re-enables logging of a failure.
            PreviousUpdate = DateTime.MinValue;
        }

        /// <summary>
        /// majorVersionExt 0 turns off the extension version read and check.
        /// </summary>
        public void Update(string schema, int majorVersion, int majorVersionExt)
        {
            try
            {
                if (IsUpdateRequired())
                {
                    bool showErrorOnChange = true;

                    // A round that follows a failed round suppresses the error log, so repeated
                    // failures are logged only once.
                    if (!Available && PreviousUpdate != DateTime.MinValue)
                    {
                        showErrorOnChange = false;
                    }

                    // check for schema
                    CheckSchemaInDatabase(schema);

                    // The schema check just before sets the status afresh, clearing a failure from
                    // the previous round. These stay 0 if the version reads are skipped.
                    int dbMajorVersion = 0;
                    int dbMajorVersionExt = 0;

                    if (Available)
                    {
                        // Short-circuits: the extension version is read only if majorVersionExt is
                        // nonzero, and a failed read of either version gives UnknownDbVersion.
                        if (!DB.Get().GetDbVersion(false, out dbMajorVersion) || (majorVersionExt != 0 && !DB.Get().GetDbVersion(true, out dbMajorVersionExt)))
                            Set(eStatus.UnknownDbVersion);
                    }

                    // Example: majorVersion 5 fails when the database reports 6 but passes when it
                    // reports 5 or 4.
                    if (Available && majorVersion < dbMajorVersion)
                    {
                        string strTmp = TrtMsg.TranslateText("AR#5733#benötigt: {0}, gefunden: {1}");
                        Set(eStatus.IncompatibleDbVersion, string.Format(strTmp, majorVersion, dbMajorVersion));
                    }

                    // Checked in the opposite direction: required extension 2 fails against
                    // database 1 but passes against 3.
                    if (Available && majorVersionExt != 0 && majorVersionExt > dbMajorVersionExt)
                    {
                        string strTmp = TrtMsg.TranslateText("AR#5734#benötigt: {0} [{1}], gefunden: {2} [{3}]");
                        Set(eStatus.IncompatibleDbVersionExt, string.Format(strTmp, majorVersion, majorVersionExt, dbMajorVersion, dbMajorVersionExt));
                    }

                    // Each function check runs only if everything before it passed.
                    if (Available)
                    {
                        CheckFunctionInDatabase("get_new_id");
                    }

                    if (Available)
                    {
                        CheckFunctionInDatabase("get_new_limit");
                    }

                    if (Available)
                    {
                        CheckFunctionInDatabase("get_new_docu_text");
                    }

                    if (Available)
                    {
                        CheckFunctionInDatabase("get_new_surrogate_id");
                    }

                    // Stamped even after a failed check, so the next recheck waits a full
                    // interval.
                    PreviousUpdate = DateTime.Now;

                    if (showErrorOnChange && !Available)
                    {
                        AppLogging.LogError(TrtMsg.TranslateText("AR#4054#Die Datenbank ist inkonsistent oder nicht verfügbar!"));
                        AppLogging.LogError(Value.ToString());
                    }
                }
            }
            catch (Exception exc)
            {
                // Any exception leaves the status NotAvailable and stamps the time, so the check
                // is retried after the interval; only ExceptionHandler records it.
                Set(eStatus.NotAvailable);
                PreviousUpdate = DateTime.Now;
                ExceptionHandler.Log(exc);
            }
        }

        /// <summary>
        /// An empty schema gives NotAvailable without querying, and an exception is logged and also
        /// leaves NotAvailable; Set always runs.
        /// </summary>
        private void CheckSchemaInDatabase(string schema)
        {
            eStatus status = eStatus.NotAvailable;
            if (!string.IsNullOrEmpty(schema))
                try
                {
                    status = AcDatabaseUtility.CheckSchemaInDatabase(DatabaseConnection, schema) ? eStatus.Available : eStatus.SchemaNotFound;
                }
                catch (Exception exc)
                {
                    ExceptionHandler.Log(exc);
                }
            Set(status);
        }

        /// <summary>
        /// Same pattern as the schema check; a function the utility reports missing gives
        /// FunctionNotFound.
        /// </summary>
        private void CheckFunctionInDatabase(string function)
        {
            eStatus status = eStatus.NotAvailable;
            if (!string.IsNullOrEmpty(function))
                try
                {
                    status = AcDatabaseUtility.CheckFunctionInDatabase(DatabaseConnection, function) ? eStatus.Available : eStatus.FunctionNotFound;
                }
                catch (Exception exc)
                {
                    ExceptionHandler.Log(exc);
                }
            Set(status);
        }
    }
}
