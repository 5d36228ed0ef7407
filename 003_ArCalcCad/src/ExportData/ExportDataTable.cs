/*
 * Holds the column machinery shared by the export tables. Subclasses implement Initialize and
 * GetDataTableInternal; callers check IsInitialized and then call GetDataTable. Columns are
 * created by name and type, optionally behind a dotted prefix, or derived by reflection from a
 * type's properties. Filling a row goes through the same name rule, so a value lands only where a
 * matching column was added. Neutral names of object kinds, value kinds and attribute ids come
 * from their brokers and are cached per instance in lazily created dictionaries.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Reflection;
using CutilDotNet.Translation;

namespace ArCalcCad.ExportData
{
    // Enthält die Basisfunktionalität für die spezifischen Datentabellen.
    public abstract class ExportDataTable
    {
        #region Static

        /// <summary>
        /// An empty prefix makes GetColumnName return the bare name, with no dot.
        /// </summary>
        public static string DefaultPrefix { get { return string.Empty; } }

        /// <summary>
        /// Static, so one list is shared by every export table instance.
        /// </summary>
        public static GenerationPrefixList GenerationPrefixList { get; } = new GenerationPrefixList();

        #endregion

        // Weitere Eigenschaften.
        protected bool Initialized { get; set; }
        public string ReportName { get; private set; }
        public string DataTableName { get; set; }
        public bool AllowEmptyDataTable { get; set; }

        private Dictionary<int, string> neutralObjectKindNameDict_;
        private Dictionary<int, string> NeutralObjectKindNameDict
        {
            // Created on first access, so an instance that never looks up a name allocates no
            // dictionary.
            get { return neutralObjectKindNameDict_ ?? (neutralObjectKindNameDict_ = new Dictionary<int, string>()); }
        }

        private Dictionary<int, string> neutralValueKindNameDict_;
        private Dictionary<int, string> NeutralValueKindNameDict
        {
            get { return neutralValueKindNameDict_ ?? (neutralValueKindNameDict_ = new Dictionary<int, string>()); }
        }

        private Dictionary<int, string> neutralAttributeIdNameDict_;
        private Dictionary<int, string> NeutralAttributeIdNameDict
        {
            get { return neutralAttributeIdNameDict_ ?? (neutralAttributeIdNameDict_ = new Dictionary<int, string>()); }
        }

        // Konstruktor.
        public ExportDataTable(string reportName)
        {
            ReportName = reportName;

            // Each instance starts with empty caches; the properties above create them on first
            // use.
            neutralObjectKindNameDict_ = null;
            neutralValueKindNameDict_ = null;
            neutralAttributeIdNameDict_ = null;
        }

        // Initialisierungsmethode.
        public abstract void Initialize();

        // Prüft, ob initialisiert ist.
        public virtual bool IsInitialized()
        {
            // Both the flag and a non-empty DataTableName are required; ExportFormulaDataTable
            // sets the name to "formula" in its constructor.
            return Initialized && !string.IsNullOrEmpty(DataTableName);
        }

        // Holt die spezifische Datentabelle.
        protected abstract void GetDataTableInternal(out DataTable dataTable);
        public bool GetDataTable(out DataTable dataTable)
        {
            this.GetDataTableInternal(out dataTable);

            // The table is still handed out when false is returned, for example a table with
            // columns but zero rows.
            return dataTable != null && dataTable.Rows.Count > 0;
        }

        // Methode für die Erzeugung der Datenspalten je Eigenschaft.
        // -----------------------------------------------------------------------

        // Fügt die Spalten für alle Eigenschaften des angegebenen Typs ein.
        protected bool AddPropertyColumns(DataTable dataTable, Type type, string prefix)
        {
            bool result = false;

            // The result is true whenever table and type are given, even if no property produced a
            // column.
            if (result = (dataTable != null && type != null))
            {
                var properties = type.GetProperties(GetBindingFlags());

                foreach (var property in properties)
                {
                    string columnName;

                    // Write-only properties and generic property types are skipped, so properties
                    // of type int? (a generic Nullable) get no column.
                    if (property.CanRead && !property.PropertyType.IsGenericType &&
                        GetColumnName(property.Name, prefix, out columnName))
                        AddColumn(dataTable, columnName, property.PropertyType);
                }
            }

            return result;
        }

        // Füllt die Spalten für alle Eigenschaften innerhalb der Datenzeile.
        protected bool FillPropertyColumns(DataRow dataRow, object dataObject, string prefix)
        {
            bool result = false;

            if (result = (dataRow != null && dataObject != null))
            {
                // Uses the runtime type, so a derived object exposes more properties; those
                // without a column are dropped by SetValue.
                var properties = dataObject.GetType().GetProperties(GetBindingFlags());

                foreach (var property in properties)
                {
                    string columnName;

                    // Uses the same filter and name rule as AddPropertyColumns, which keeps filled
                    // cells in step with the added columns.
                    if (property.CanRead && !property.PropertyType.IsGenericType &&
                        GetColumnName(property.Name, prefix, out columnName))
                        SetValue(dataRow, columnName, property.GetValue(dataObject, null));
                }
            }

            return result;
        }

        // Liefert die üblicherweise benötigten BindingFlags.
        protected virtual BindingFlags GetBindingFlags()
        {
            // Only public instance properties are used; an override changes the added and the
            // filled columns alike.
            return BindingFlags.Instance | BindingFlags.Public;
        }

        // Wert-Art funktion für typeof().
        protected Type GetTypeOfValueKind(int valueKindId)
        {
            Type type = null;

            // Value kind 65 maps to int; every other id, unknown ones included, maps to double.
            if (valueKindId == 65)
                type = typeof(int);

            return type ?? (typeof(double));
        }

        // Methoden für die Spaltenverwaltung.
        // -----------------------------------------------------------------------

        // Fügt die Datenspalte in der Datentabelle ein, wenn der Name des Objekts nicht leer ist.
        protected void AddColumn(DataTable dataTable, string name, string prefix, Type type)
        {
            string columnName;

            if (GetColumnName(name, prefix, out columnName))
                AddColumn(dataTable, columnName, type);
        }

        // Fügt die Datenspalte in der Datentabelle ein, wenn der Name des Objekts nicht leer ist.
        protected void AddColumn(DataTable dataTable, string columnName, Type type)
        {
            // An existing column of the same name is kept, so the first type added wins and
            // repeated calls do nothing.
            if (dataTable != null && !string.IsNullOrEmpty(columnName) && type != null && !dataTable.Columns.Contains(columnName))
                dataTable.Columns.Add(columnName, type);
        }

        // Setzt einen Wert anhand des Spaltenamens in der Datenreihe.
        protected void SetValue(DataRow dataRow, string name, string prefix, object value)
        {
            string columnName;

            if (GetColumnName(name, prefix, out columnName))
                SetValue(dataRow, columnName, value);
        }

        // Setzt den Wert in der Datenreihe, wenn eine Datenspalte im enthaltenen Datentabelle eingefügt wurde und der Wert nicht 'null' ist.
        protected void SetValue(DataRow dataRow, string columnName, object value)
        {
            // A null value is not written, so the cell keeps whatever it held before.
            if (dataRow != null && !string.IsNullOrEmpty(columnName) && value != null)
            {
                DataTable dataTable = dataRow.Table;

                // A name with no column in the row's table is ignored rather than raising an
                // error.
                if (dataTable != null && dataTable.Columns.Contains(columnName))
                    dataRow[columnName] = value;
            }
        }

        protected virtual bool GetColumnName(string name, string prefix, out string columnName)
        {
            columnName = null;

            // Example: name "Value" with prefix "value" gives "value.Value". A null or empty
            // prefix gives "Value", and an empty name gives null and false.
            if (!string.IsNullOrEmpty(name))
                columnName = !string.IsNullOrEmpty(prefix) ? prefix + "." + name : name;

            return !string.IsNullOrEmpty(columnName);
        }

        // Get-Funktionen.
        // -----------------------------------------------------------------------

        // Bezeichnername zu Objektart-Id holen.
        protected bool GetNeutralObjectKindName(int objectKindId, out string neutralName)
        {
            neutralName = null;

            // Only ids the broker knows are cached, so an unknown id is looked up again on every
            // call.
            if (NeutralObjectKindNameDict.ContainsKey(objectKindId))
                neutralName = NeutralObjectKindNameDict[objectKindId];
            else
            {
                CadObjectKindMod mod = CadObjectKindBroker.GetObjectKindById(objectKindId);

                if (mod != null)
                {
                    neutralName = mod.NeutralName;

                    // A null NeutralName is cached as well, so later calls return false without
                    // asking the broker.
                    NeutralObjectKindNameDict.Add(objectKindId, neutralName);
                }
            }

            return neutralName != null;
        }

        // Bezeichnername zu Wert-Art-Id holen.
        protected bool GetNeutralValueKindName(int valueKindId, out string neutralName)
        {
            neutralName = null;

            if (NeutralValueKindNameDict.ContainsKey(valueKindId))
                neutralName = NeutralValueKindNameDict[valueKindId];
            else
            {
                CadValueKindMod mod = CadValueKindBroker.GetValueKindById(valueKindId);

                if (mod != null)
                {
                    // Unlike the object kind lookup, this caches the normalized neutral name.
                    neutralName = mod.NeutralNameNormalized;

                    NeutralValueKindNameDict.Add(valueKindId, neutralName);
                }
            }

            return neutralName != null;
        }

        // Bezeichnername zu Attributart-Id holen.
        protected bool GetNeutralAttributeIdName(int attributeId, out string neutralName)
        {
            neutralName = null;

            if (NeutralAttributeIdNameDict.ContainsKey(attributeId))
                neutralName = NeutralAttributeIdNameDict[attributeId];
            else
            {
                CadAttributeIdMod mod = CadAttributeIdBroker.GetAttributeIdById(attributeId);

                if (mod != null)
                {
                    // Caches the normalized name, as the value kind lookup does.
                    neutralName = mod.NeutralNameNormalized;

                    NeutralAttributeIdNameDict.Add(attributeId, neutralName);
                }
            }

            return neutralName != null;
        }
    }
}
