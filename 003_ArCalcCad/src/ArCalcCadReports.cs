/*
 * Builds the sorted list of Excel reports offered for selection by reading a reports.xml from each
 * configured report folder. Initialize must run before GetList, because it fills the folder list
 * and the export data object, both held in static fields shared by every instance. GetList hands
 * each folder to Read, which loads the XML and passes the root's child elements to Process.
 * Process turns each element into an ExcelReport, marked hidden when Filter rejects its type.
 * Subclasses can change the filter rule and supply their own export data object through the two
 * virtual methods.
 */
namespace ArCalcCad
{
   using System;
   using System.Collections.Generic;
   using System.IO;
   using System.Linq;
   using System.Xml;
   using NewExportData = ArCalcCad.ExportData.ExportCadData;


   public class ArCalcCadReports 
   {
      public void Initialize()
      {
         // The export data object is created only on the first call and then kept, since the field
         // is static; the folder list is reloaded on every call.
         if (exportData == null)
         {
            exportData = NewExportData();
         }
         reportPathList = Util.GetReportPathList();
         exportData.Initialize(reportPathList);
      }

      public List<ExcelReport> GetList(bool useShortDescription)
      {
         var reports = new List<ExcelReport>();
         foreach (var reportPath in reportPathList)
         {
            Read(reportPath, reportPathList, reports, useShortDescription);
         }
         // Untitled entries are removed only here. Until this point they still block entries with
         // the same ID and number found in later folders.
         reports.RemoveAll(item => string.IsNullOrEmpty(item.Title));
         reports.Sort(new ExcelReport.Comparer());
         return reports;
      }

      private void Read(string reportPath, List<string> reportPathList, List<ExcelReport> reports, bool useShortDescription)
      {
         string reportFile = Path.Combine(reportPath, "reports.xml");
         if (File.Exists(reportFile))
         {
            //open xml
            XmlTextReader xmlReader = new XmlTextReader(reportFile);
            // With no resolver, external resources named in the file are not fetched while it
            // loads.
            xmlReader.XmlResolver = null;
            XmlDocument reportDocument = new XmlDocument();
            reportDocument.Load(xmlReader);
            xmlReader.Close();

            XmlNode rootNode = reportDocument.DocumentElement;
            // A file whose root element is not named reports adds nothing.
            if (rootNode.Name == "reports")
            {
               Process(rootNode, reportPathList, reports, useShortDescription);
            }
         }
      }

      private void Process(XmlNode node, List<string> reportPathList, List<ExcelReport> reports, bool useShortDescription)
      {
         if (node != null && node.HasChildNodes)
         {
            // Read once per file: a value greater than zero for all_reports in the general section
            // enables type 1 reports.
            bool allReports = CadIniBroker.GetIniInt("general", "all_reports", 0) > 0;
            foreach (XmlNode child in node.ChildNodes)
            {
               if (child.NodeType != XmlNodeType.Element)
               {
                  continue;
               }
               bool isFiltered = !Filter(GetReportType(child), allReports);
               if (ExcelReport.GetExcelReport(child, reportPathList, useShortDescription, isFiltered, out ExcelReport excelReport))
               {
                  // prevent from adding duplicates
                  if (!reports.Any(item => item.ReportId.Equals(excelReport.ReportId) && item.ReportNumber.Equals(excelReport.ReportNumber)))
                  {
                     // The first folder in the list that defines a given ID and number wins, and
                     // later definitions are dropped.
                     reports.Add(excelReport);
                  }
               }
            }
         }
      }

      protected virtual bool Filter(int reportType, bool allReports)
      {
         // Since && binds tighter than ||, type 0 always passes and type 1 passes only with
         // allReports. Every other type, including -1 for an unreadable typ, is hidden. Example:
         // typ="1" with all_reports=0 returns false, so the report is added with hidden set.
         return reportType == 0 || reportType == 1 && allReports;
      }

      protected int GetReportType(XmlNode node)
      {
         // A missing typ attribute counts as 0, and a value that is not an integer, such as "x",
         // yields -1.
         return int.TryParse(node.Attributes["typ"]?.Value ?? "0", out int reportType) ? reportType : -1;
      }

      protected virtual NewExportData NewExportData()
      {
         return new NewExportData();
      }

      static ArCalcCad.ExportData.ExportCadData exportData = null;
      static private List<string> reportPathList = null;
   }
}
