namespace ArCalcCad
{
   using System.Collections.Generic;

   /// <summary>
   /// The report list the report dialogs read: one ArCalcCadReports, created on first use and
   /// initialised before each listing, so the host's report paths are reread every time.
   /// </summary>
   public static class Reports
   {
      private static ArCalcCadReports m_reports;

      /// <summary>The edition's report list (the cost edition's with its cost reports) replaces the plain one.</summary>
      public static void Install(ArCalcCadReports reports) => m_reports = reports;

      public static List<ExcelReport> GetList(bool useShortDescription)
      {
         if (m_reports == null)
         {
            m_reports = new ArCalcCadReports();
         }
         m_reports.Initialize();
         return m_reports.GetList(useShortDescription);
      }
   }
}
