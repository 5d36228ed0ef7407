namespace ArCalcCad
{
   using System.Data;
   using System.IO;
   using ExcelDotNet;

   public partial class ExcelReport
   {
      /// <summary>
      /// Writes the report's raw data set beside the report file ("&lt;report&gt;_Data.xlsx"), one
      /// worksheet per table.
      /// </summary>
      private void ExportExcelReportData(DataSet dataSet, string excelFile)
      {
         string dataFile = Path.Combine(Path.GetDirectoryName(excelFile), Path.GetFileNameWithoutExtension(excelFile) + "_Data" + cExcelFileExtension);
         new ExportDataSet().DataSetToExcel(dataSet, dataFile);
      }
   }
}
