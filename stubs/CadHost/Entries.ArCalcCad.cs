// Stand-in of the native CAD program: how it starts the calculation model of 003_ArCalcCad on the
// CAD database (setting CadDb) with its drawing written (CadDrawing.cs): catalogues and projects and
// the text data exchange. The reports of the report folders (setting ReportPaths) are listed and
// written by the report dialog of 005 (entry ArCalcReports).
using System;
using System.Linq;
using System.Windows.Forms;
using ArCalcCad;

namespace CadHost
{
    static class ArCalcCadEntries
    {
        /// <summary>Opens the CAD database with the drawing and reads the catalogues, as the host does before any calculation.</summary>
        static void OpenCalculation()
        {
            CadDrawing.Open();
            ArCalcCadConfig.InitConfig(false);
        }

        [Entry("003 ArCalcCad", "CalcProjects")]
        static void Projects(Form owner)
        {
            OpenCalculation();
            var projects = ArCalcCadConfig.GetProjects(arDotNet.Provider.Cad.DB.Get().Norm);
            MessageBox.Show(owner, $"DB {ArCalcCadConfig.DBVersion}\n" + string.Join("\n",
                projects.Values.Select(p => $"{p.Number} {p.Name}: {string.Join(", ", p.Variants.Values)}")), "Projects");
        }

        [Entry("003 ArCalcCad", "CalcDataImport")]
        static void Import(Form owner)
        {
            OpenCalculation();
            using (var dlg = new OpenFileDialog { Filter = "Text|*.txt|*|*" })
            {
                if (dlg.ShowDialog(owner) != DialogResult.OK)
                    return;
                var import = new DataImport(dlg.FileName, ArCalcCadConfig.DBVersion);
                foreach (DataImportBase item in new DataImportBase[] { new DataImportText(), new DataImportINI(), new DataImportMaterial(false),
                                                                       new DataImportColor(), new DataImportRulePartition(false),
                                                                       new DataImportRuleObjectType(false), new DataImportRulePlasterThickness(false) })
                    import.AddDataImport(item);
                import.Import();
                MessageBox.Show(owner, import.Info, "Import");
            }
        }

        [Entry("003 ArCalcCad", "CalcDataExport")]
        static void Export(Form owner)
        {
            OpenCalculation();
            using (var dlg = new SaveFileDialog { Filter = "Text|*.txt" })
            {
                if (dlg.ShowDialog(owner) != DialogResult.OK)
                    return;
                var export = new DataExport(dlg.FileName);
                export.AddDataExport(new DataExportRulePlasterThickness());
                export.Export();
            }
        }
    }
}
