using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ArCalcCad
{
    /// <summary>
    /// Counterpart of <see cref="DataImport"/>: runs every registered exporter in registration order
    /// and writes the lines they produce into one text file (UTF-8, which DataImport reads).
    /// </summary>
    public class DataExport
    {
        private string FileName { get; }
        private List<DataExportBase> ExportItems { get; } = new List<DataExportBase>();
        private List<string> Lines { get; } = new List<string>();

        public DataExport(string fileName)
        {
            FileName = fileName;
        }

        public void AddDataExport(DataExportBase dataExport)
        {
            ExportItems.Add(dataExport);
        }

        public virtual void Export()
        {
            foreach (DataExportBase dataExport in ExportItems)
            {
                dataExport.Export(this);
            }
            File.WriteAllLines(FileName, Lines, new UTF8Encoding(false));
        }

        public void WriteLine(string line)
        {
            Lines.Add(line);
        }
    }

    /// <summary>
    /// Basisklasse für Datenexport: writes its lines through DataExport.WriteLine.
    /// </summary>
    public abstract class DataExportBase
    {
        public abstract void Export(DataExport export);
    }

    /// <summary>
    /// Counterpart of <see cref="DataImportRuleMatSubst"/>: exports the rules of one rule kind, one
    /// line per rule under the prefix.
    /// </summary>
    public abstract class DataExportRuleMatSubst : DataExportBase
    {
        public string Prefix { get; }

        protected DataExportRuleMatSubst(string prefix)
        {
            Prefix = prefix;
        }

        protected void ExportRules(DataExport export, int ruleKind, string info)
        {
            foreach (CadRuleMod cadRule in CadRuleBroker.Rules.Values)
            {
                if (cadRule.RuleKind == ruleKind)
                {
                    ExportRule(export, cadRule, info);
                }
            }
        }

        protected abstract void ExportRule(DataExport export, CadRuleMod cadRule, string info);
    }
}
