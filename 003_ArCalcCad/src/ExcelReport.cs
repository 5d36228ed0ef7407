/*
 * Describes one Excel report defined by an element of a reports.xml file and produces its
 * workbook. GetExcelReport reads the element's attributes. The constructor looks up the template
 * in the report folders, with alias names for shared templates, and sets Valid only when one is
 * found. CreateExcel picks the output file through GetExcelFile, gets the data through the static
 * callback set with SetDataSet, fills the template with ExportTemplate and records the outcome in
 * Status, showing messages unless Silent. File prefix, postfix, report texts and both callbacks
 * are static and shared by every report, so they must be set before CreateExcel runs.
 */
namespace ArCalcCad
{
   using System;
   using System.Collections.Generic;
   using System.IO;
   using System.Xml;
   using System.Data;
   using System.Windows.Forms;
   using System.Text;
   using System.Diagnostics;
   using ExcelDotNet;
   using CutilDotNet.Helper;
   using CutilDotNet.Translation;
   using CutilDotNet.Util;
   using ArCalcCad.ExportData;
   using NewExportData = ArCalcCad.ExportData.ExportCadData;


   public partial class ExcelReport
   {
      public const string cExcelFileExtension = ".xlsx"; // Excel 2007 (and up) file extension

      public static string NamePrefix { get; set; } = string.Empty;
      public static string FilePrefix { get; set; } = string.Empty;

      private static string m_namePostfix = string.Empty;
      /// <summary>
      /// When no postfix is set, the getter returns a leading space plus the current date as
      /// year-month-day, computed anew on each read.
      /// </summary>
      public static string NamePostfix
      {
         get
         {
            return !string.IsNullOrEmpty(m_namePostfix) ? m_namePostfix : DateTime.Now.ToString(" yyyy-MM-dd");
         }
         set
         {
            m_namePostfix = value;
         }
      }

      private static string m_filePostfix = string.Empty;
      /// <summary>
      /// Same rule as NamePostfix. This value is appended to the output file name in GetExcelFile.
      /// </summary>
      public static string FilePostfix
      {
         get
         {
            return !string.IsNullOrEmpty(m_filePostfix) ? m_filePostfix : DateTime.Now.ToString(" yyyy-MM-dd");
         }
         set
         {
            m_filePostfix = value; ;
         }
      }

      /// <summary>
      /// Reset at the start of every CreateExcel call and then filled with its outcome.
      /// </summary>
      public ExcelReportStatus Status { get; private set; }
      private string ReportName { get; set; } = null;
      private string ReportData { get; set; } = null;

      /// <summary>
      /// Unique report ID.
      /// </summary>
      public string ReportId { get; }

      /// <summary>
      /// Visual report ID. Not necessarily unique, but identifies report in user context.
      /// </summary>
      public string ReportNumber { get; }

      /// <summary>
      /// Level of report data.
      /// </summary>
      public string ReportDataLevel { get; }

      /// <summary>
      /// Property of report data.
      /// </summary>
      public string ReportProp { get; } = null;

      /// <summary>
      /// Absolute path of template file.
      /// </summary>
      private string TemplateFile { get; set; } = null;

      /// <summary>
      /// Absolute path of template file for property data set.
      /// </summary>
      private string TemplateFileProp { get; set; } = null;

      /// <summary>
      /// Found the same way as the main template. It stays null when no HeaderFooter workbook
      /// exists in any folder.
      /// </summary>
      private string HeaderFooterFile { get; set; } = null;
      /// <summary>
      /// When set, output goes to this directory without a save dialog, even when Silent is off.
      /// </summary>
      public string DestinationPath { get; set; } = null;

      public string Title { get; }
      private string Description { get; set; }

      public bool ReportObStateEnabled { get; }

      public static ReportText ReportText { get; } = new ReportText();

      /// <summary>
      /// Both callbacks are static, so one setting serves all reports.
      /// </summary>
      private static OutputStringFunc m_outputString = null;
      private static DataSetFunc m_dataSet = null;

      /// <summary>
      /// Sustainability options.
      /// </summary>
      public string Sustainability { get; }

      /// <summary>
      /// Property to avoid interaction with user.
      /// </summary>
      public bool Silent { get; set; }

      /// <summary>
      /// GetExcelReport sets this from the hidden argument, which ArCalcCadReports passes when
      /// Filter rejects the report type.
      /// </summary>
      public bool Hidden { get; set; }

      /// <summary>
      /// True only when the constructor found the main template file; CreateExcel does nothing
      /// otherwise.
      /// </summary>
      public bool Valid { get; private set; }

      /// <summary>
      /// Returns alias name of report template.
      /// </summary>
      private string GetExcelFileNameAlias(string templateFile)
      {
         string excelFileNameAlias = null;
         if (!string.IsNullOrEmpty(templateFile))
         {
            // Several template names share one workbook. A name not listed here gets null, so only
            // its own file is tried. Example: "Girder" is also looked up as "Columns".
            switch (templateFile)
            {
               case "WandBetoniertGeschoss":
               case "WandSchichtenGeschoss":
                  excelFileNameAlias = "WandGemauertGeschoss";
                  break;
               case "WandSchichtenMaterial":
               case "WandBetoniertTyp":
                  excelFileNameAlias = "WandGemauertMaterial";
                  break;
               case "WandTrockenMontageGeschoss":
               case "AussenDaemmungGeschoss":
               case "WandMontageAussenGeschoss":
               case "WandDiversInnenGeschoss":
               case "WandMontageInnenGeschoss":
                  excelFileNameAlias = "WandDiversGeschoss";
                  break;
               case "WandTrockenMontageMaterial":
               case "AussenDaemmungMaterial":
               case "WandMontageAussenMaterial":
               case "WandDiversInnenMaterial":
               case "WandMontageInnenMaterial":
                  excelFileNameAlias = "WandDiversMaterial";
                  break;
               case "Girder":
                  excelFileNameAlias = "Columns";
                  break;
               case "WandFensterListe":
               case "DachFensterListe":
               case "PaneList":
                  excelFileNameAlias = "FensterListe";
                  break;
               case "WandFensterListeBilder":
               case "DachFensterListeBilder":
               case "PaneListImages":
                  excelFileNameAlias = "FensterListeBilder";
                  break;
               case "FensterBankInnen":
                  excelFileNameAlias = "FensterBankAussen";
                  break;
               case "OpeningDoor":
               case "OpeningRoof":
               case "OpeningWall":
               case "OpeningFloor":
               case "OpeningWindow":
               case "OpeningWindowRoof":
               case "OpeningWindowWall":
                  excelFileNameAlias = "Opening";
                  break;
               case "DeckenBelagEinheit":
                  excelFileNameAlias = "BodenBelagEinheit";
                  break;
               case "DeckenBelagEinheitSumme":
                  excelFileNameAlias = "BodenBelagEinheitSumme";
                  break;
               case "DeckenBelagMaterial":
                  excelFileNameAlias = "BodenBelagMaterial";
                  break;
               case "WandBelagSchichten":
               case "DeckenBelagSchichten":
                  excelFileNameAlias = "BodenBelagSchichten";
                  break;
               case "BodenBeton":
               case "BodenListe":
               case "BodenRaum":
                  excelFileNameAlias = "BodenSchichten";
                  break;
            }
         }
         return excelFileNameAlias;
      }

      /// <summary>
      /// Returns name of report template for property data set.
      /// </summary>
      private string GetExcelFileNameProp(string templateFile)
      {
         string excelFileNameProp = null;
         if (!string.IsNullOrEmpty(templateFile))
         {
            // Only these two templates have a separate workbook for property data; every other
            // name returns null.
            switch (templateFile)
            {
               case "Einrichtung":
                  excelFileNameProp = "ObjectPropertyRoom";
                  break;
               case "EinrichtungSonst":
                  excelFileNameProp = "ObjectProperty";
                  break;
            }
         }
         return excelFileNameProp;
      }

      /// <summary>
      /// Determines absolute path of template file name.
      /// </summary>
      private bool GetTemplateFilePath(string templateFile, List<string> reportPathList, out string filePath)
      {
         filePath = null;
         if (!string.IsNullOrEmpty(templateFile) && reportPathList != null)
         {
            // get alias in case of compatibility reasons
            string templateFileAlias = GetExcelFileNameAlias(templateFile);
            foreach (string path in reportPathList)
            {
               // Folders are tried in list order, and in each folder the exact name comes before
               // the alias. An alias in an earlier folder therefore beats the exact name in a
               // later one. Example: for "Girder", with Girder.xlsx only in the second folder and
               // Columns.xlsx in the first, the first folder's Columns.xlsx is used. A null alias
               // simply fails the check.
               if (CheckTemplateFilePath(path, templateFile, out filePath) || CheckTemplateFilePath(path, templateFileAlias, out filePath))
               {
                  break;
               }
            }
         }
         return !string.IsNullOrEmpty(filePath);
      }

      /// <summary>
      /// Creates path for template files with given excelTemplateType and selected system of units and checks if template file exists.
      /// </summary>
      private bool CheckTemplateFilePath(string path, string templateFile, out string filePath)
      {
         filePath = null;
         if (!string.IsNullOrEmpty(templateFile))
         {
            // The file name is the template name plus .xlsx; if that file does not exist, the
            // result is null and false.
            filePath = Path.Combine(path, templateFile + cExcelFileExtension);
            filePath = File.Exists(filePath) ? filePath : null;
         }
         return !string.IsNullOrEmpty(filePath);
      }

      public ExcelReport(string reportId, string reportNumber, bool hidden, string reportName, string reportData, string reportDataLevel, bool reportObStateEnabled, string sustainability, string reportProp, List<string> reportPathList, string templateFile, string title, string description)
      {
         // The status label joins the number and the title with a space.
         Status = new ExcelReportStatus(reportId, reportNumber + " " + title);
         Hidden = hidden;
         Silent = false;
         Title = title;
         Description = description;
         ReportId = reportId;
         ReportNumber = reportNumber;
         ReportName = reportName;
         ReportData = reportData;
         ReportDataLevel = reportDataLevel;
         ReportObStateEnabled = reportObStateEnabled;
         ReportProp = reportProp;
         Sustainability = sustainability;
         TemplateFile = null;
         TemplateFileProp = null;
         HeaderFooterFile = null;
         DestinationPath = null;
         string excelFile;
         // Valid is assigned inside the condition. The property and header/footer templates are
         // looked up only when the main template exists, and either may stay null.
         if (Valid = GetTemplateFilePath(templateFile, reportPathList, out excelFile))
         {
            TemplateFile = excelFile;
            string excelFileNameProp = GetExcelFileNameProp(templateFile);
            if (GetTemplateFilePath(excelFileNameProp, reportPathList, out string excelFileProp))
            {
               TemplateFileProp = excelFileProp;
            }
            if (GetTemplateFilePath("HeaderFooter", reportPathList, out string headerFooterFile))
            {
               HeaderFooterFile = headerFooterFile;
            }
         }
      }

      public static bool GetExcelReport(XmlNode xmlNode, List<string> reportPathList, bool useShortDescription, bool hidden, out ExcelReport excelReport)
      {
         excelReport = null;
         if (xmlNode != null)
         {
            string reportId = GetXmlAttributeValue(xmlNode, "id", null);
            string reportNumber = GetXmlAttributeValue(xmlNode, "bez", null);
            // Both id and bez are required; without either, no report is made and false is
            // returned.
            if (reportId != null && reportNumber != null)
            {
               // xml text
               string reportTitle = GetReportXmlText(xmlNode, "text", string.Empty);

               // description
               string reportDescription = string.Empty;
               // A missing or empty text leaves title and description empty, and
               // ArCalcCadReports.GetList drops such reports.
               if (!string.IsNullOrEmpty(reportTitle)) // Report label
               {
                  string addText = null;
                  if (!string.IsNullOrEmpty(addText = GetReportXmlText(xmlNode, "textadd", null)))
                  {
                     // Example: text "Walls", textadd "net" and textfix "*" give the title "Walls
                     // (net)*".
                     reportTitle = reportTitle + " (" + addText + ")";
                  }
                  if (!string.IsNullOrEmpty(addText = GetReportXmlText(xmlNode, "textfix", null)))
                  {
                     reportTitle += addText;
                  }
                  // The long form prepends the report number as read, untrimmed and with no
                  // separator.
                  reportDescription = useShortDescription ? reportTitle : reportNumber + reportTitle;
               }

               // The internal report name defaults to the report ID.
               string reportName = GetXmlAttributeValue(xmlNode, "report", reportId);

               // data
               string reportData = GetXmlAttributeValue(xmlNode, "data", string.Empty);

               // level
               string reportDataLevel = GetXmlAttributeValue(xmlNode, "level", "project");

               // whether and how to include data of object states
               bool reportObStateEnabled = GetXmlAttributeValue(xmlNode, "obstateenabled", "yes") == "yes";

               // nachhaltigkeit
               string sustainability = GetXmlAttributeValue(xmlNode, "sustainability", string.Empty);

               // property
               string reportProp = GetXmlAttributeValue(xmlNode, "prop", string.Empty);

               // The report ID also serves as the template file name, and the number is stored
               // trimmed. Missing attributes default as follows: data, prop and sustainability to
               // empty, level to "project". Object state data stays enabled unless obstateenabled
               // is present with a value other than "yes".
               excelReport = new ExcelReport(reportId, reportNumber.Trim(), hidden, reportName, reportData, reportDataLevel, reportObStateEnabled, sustainability, reportProp, reportPathList, reportId, reportTitle, reportDescription);
            }
         }
         return excelReport != null;
      }

      private static string GetReportXmlText(XmlNode xmlNode, string name, string defaultText)
      {
         // The attribute value is first tried as a key into ReportText. Only when there is no
         // entry, or its text is null, is the raw value passed to TrtMsg for translation.
         string reportText = GetXmlAttributeValue(xmlNode, name, null);
         if (reportText != null)
         {
            if (ReportText.TryGetValue(reportText, out ReportText.Text text))
            {
               if (text != null)
               {
                  if (text.Value != null)
                  {
                     return text.Value;
                  }
               }
            }
            return TrtMsg.TranslateText(reportText);
         }
         return defaultText;
      }

      private static string GetXmlAttributeValue(XmlNode xmlNode, string name, string defaultValue)
      {
         // Expects an element node, whose Attributes collection exists; a missing attribute or a
         // null value yields the default.
         XmlAttribute attribute = xmlNode.Attributes[name];
         return attribute == null || attribute.Value == null ? defaultValue : attribute.Value;
      }

      /// <summary>
      /// Orders reports by number and then by title, each trimmed, with text compared
      /// case-insensitively in the current culture.
      /// </summary>
      public class Comparer : IComparer<ExcelReport>
      {
         public int Compare(ExcelReport report1, ExcelReport report2)
         {
            int val = 0;
            string number1 = (report1?.ReportNumber?.Trim()) ?? string.Empty;
            string number2 = (report2?.ReportNumber?.Trim()) ?? string.Empty;
            // Reports without a number sort before numbered ones. Two reports without a number
            // fall through to the title comparison.
            if (string.IsNullOrEmpty(number1) && string.IsNullOrEmpty(number2))
            {
               val = 0;
            }
            else if (string.IsNullOrEmpty(number1))
            {
               val = -1;
            }
            else if (string.IsNullOrEmpty(number2))
            {
               val = 1;
            }
            else
            {
               // Spaces are removed and the number is split at dots. Each segment pair is compared
               // numerically when both parse as integers, otherwise as text. Example: "2.10"
               // against "2.9" compares 2 with 2, then 10 with 9, giving a positive value, so
               // "2.9" comes first.
               string[] parts1 = number1.Replace(" ", "").Split('.');
               string[] parts2 = number2.Replace(" ", "").Split('.');
               int count = Math.Min(parts1.Length, parts2.Length);
               for (int i = 0; val == 0 && i < count; i++)
               {
                  if (int.TryParse(parts1[i], out int ival1) && int.TryParse(parts2[i], out int ival2))
                  {
                     val = ival1 - ival2;
                  }
                  else
                  {
                     val = string.Compare(parts1[i], parts2[i], StringComparison.CurrentCultureIgnoreCase);
                  }
               }
               // When all shared segments are equal, the number with more segments comes later, so
               // "2" sorts before "2.1".
               if (val == 0)
               {
                  if (parts1.Length > count)
                  {
                     val = 1;
                  }
                  else if (parts2.Length > count)
                  {
                     val = -1;
                  }
               }
            }
            // Reports with equal numbers are ordered by title.
            if (val == 0)
            {
               val = string.Compare((report1?.Title?.Trim()) ?? string.Empty, (report2?.Title?.Trim()) ?? string.Empty, StringComparison.CurrentCultureIgnoreCase);
            }
            return val;
         }
      }

      public static void SetOutputStringFunc(OutputStringFunc outputString)
      {
         m_outputString = outputString;
      }

      public static void SetDataSet(DataSetFunc dataSetFunc)
      {
         m_dataSet = dataSetFunc;
      }

      public override string ToString()
      {
         return Description;
      }

      public void CreateExcel(bool openReports, string reportProp, List<string> objectStates, ExcelReportDataLevel dataLevel, bool includeData, bool showErrors)
      {
         Status.Clear();
         if (!Valid)
         {
            // An invalid report returns right after the status is cleared, without a message or an
            // output callback.
            return;
         }
         Status.Success = ExcelReportStatus.eSuccess.Yes;
         // GetExcelFile may set Success to No when no file name results, or to Undefined when the
         // save dialog is cancelled. After a cancel, no later step runs and no message appears.
         string excelFile = GetExcelFile();
         if (Status.Success == ExcelReportStatus.eSuccess.No)
         {
            Status.ErrorMessage = TrtMsg.TranslateText("CAD#10051#Datei oder Verzeichnis nicht gefunden!");
         }
         // An existing target file that FileHelper reports as not openable stops the export. Its
         // error text is used when present; otherwise the generic failure text is filled in
         // further down.
         if (Status.Success == ExcelReportStatus.eSuccess.Yes && File.Exists(excelFile) && !FileHelper.CanFileBeOpened(new FileInfo(excelFile), out string errorMsg))
         {
            if (!string.IsNullOrEmpty(errorMsg))
            {
               StringBuilder sb = new StringBuilder(TrtMsg.TranslateText("CAD#10807#Der Export ist fehlgeschlagen!"));
               sb.AppendFormat("\n\n{0}", errorMsg);
               Status.ErrorMessage = sb.ToString();
            }
            Status.Success = ExcelReportStatus.eSuccess.No;
         }
         if (Status.Success == ExcelReportStatus.eSuccess.Yes)
         {
            Status.ExcelFile = excelFile;
            try
            {
               Cursor.Current = Cursors.WaitCursor;
               // With no data callback set, or when it returns false, the export ends with the
               // no-data message.
               if (m_dataSet != null && m_dataSet(ReportName, ReportData, reportProp, objectStates, Sustainability, dataLevel, out DataSet dataSet))
               {
                  if (includeData)
                  {
                     // When includeData is set, ExportExcelReportData receives the data set and
                     // the output file before the template is filled.
                     ExportExcelReportData(dataSet, Status.ExcelFile);
                  }
                  // The default paper size is 595 by 842 points, which is A4 portrait. Template
                  // error display is off in Silent mode.
                  ExportTemplate t = new ExportTemplate
                  {
                     DataLevel = dataLevel?.ToString() ?? string.Empty,
                     DefaultPaperWidthPt = 595,
                     DefaultPaperHeightPt = 842,
                     ShowErrors = showErrors && !Silent
                  };
                  // The report title is registered first, then every ReportText entry under its
                  // own key, as placeholder texts for the template.
                  t.PlaceholderTextDictionary.SetText("REPORT_TITLE", Title);
                  foreach (string key in ReportText.Keys)
                  {
                     t.PlaceholderTextDictionary.SetText(key, ReportText[key].Value);
                  }
                  t.SetDecimalDigits(4);
                  t.SetHeaderFooter(HeaderFooterFile, "HeaderFooter");
                  string templateFile = TemplateFile;
                  // The property template replaces the main one only when it exists and the
                  // requested property differs from the one declared in reports.xml.
                  if (!string.IsNullOrEmpty(TemplateFileProp) && reportProp != ReportProp)
                  {
                     templateFile = TemplateFileProp;
                  }
                  if (t.CreateExcel(dataSet, templateFile, Status.ExcelFile))
                  {
                     if (openReports)
                     {
                        // With openReports set, the finished file is passed to Process.Start to
                        // open it.
                        using (Process excelFileProcessStart = new Process())
                        {
                           excelFileProcessStart.EnableRaisingEvents = false;
                           excelFileProcessStart.StartInfo.FileName = Status.ExcelFile;
                           excelFileProcessStart.Start();
                        }
                     }
                  }
                  else
                  {
                     // A template fill that reports failure gets no specific message, so the
                     // generic failure text is used below.
                     Status.Success = ExcelReportStatus.eSuccess.No;
                  }
               }
               else
               {
                  Status.Success = ExcelReportStatus.eSuccess.No;
                  Status.ErrorMessage = TrtMsg.TranslateText("CAD#10813#Keine Daten vorhanden!");
               }
            }
            catch (Exception ex)
            {
               // Exceptions during the export are logged and turned into a failure, not rethrown;
               // the finally block always restores the cursor.
               Status.Success = ExcelReportStatus.eSuccess.No;
               AppLogging.LogException(ex);
            }
            finally
            {
               Cursor.Current = Cursors.Default;
            }
         }
         // Any failure without a specific message gets the generic export-failed text. The message
         // box is skipped in Silent mode.
         if (Status.Success == ExcelReportStatus.eSuccess.No)
         {
            if (string.IsNullOrWhiteSpace(Status.ErrorMessage))
            {
               Status.ErrorMessage = TrtMsg.TranslateText("CAD#10807#Der Export ist fehlgeschlagen!");
            }
            if (!Silent)
            {
               MessageBox.Show(Status.ErrorMessage, TrtMsg.TranslateText("CAD#10805#Excel-Bericht"), MessageBoxButtons.OK);
            }
         }
         // In Silent mode, the status text goes to the output callback after both success and
         // failure, but not when the status is Undefined.
         if (Silent && m_outputString != null && Status.Success != ExcelReportStatus.eSuccess.Undefined)
         {
            m_outputString(Status.ToString());
         }
      }

      /// <summary>
      /// Builds the output path from Description plus either DestinationPath or a save dialog,
      /// returning null when no path results. It also adjusts Status.Success as it goes.
      /// </summary>
      private string GetExcelFile()
      {
         string filename = null;
         try
         {
            // Remove line breaks, tabs and multiple spaces
            string reportTitle = System.Text.RegularExpressions.Regex.Replace(Description, @"\s+", " ");

            // Search for the first (up to) 32 characters until a space
            reportTitle = System.Text.RegularExpressions.Regex.Match(reportTitle, @".{0,32}\S*").Value;

            // The pattern takes up to 32 characters and then the rest of the word they end in. A
            // 40-character description whose 32nd character falls inside a word keeps that whole
            // word; shorter descriptions are kept whole.
            string fileName = null;
            if (!string.IsNullOrWhiteSpace(reportTitle))
            {
               // Example: an empty prefix, the title "1.2 Walls" and the default postfix give "1.2
               // Walls", a space, the date and ".xlsx". Characters not allowed in file names
               // become underscores.
               fileName = FilePrefix + reportTitle.Trim() + FilePostfix + cExcelFileExtension;
               // Replace all invalid characters for file name
               foreach (char invalidChar in Path.GetInvalidFileNameChars())
               {
                  fileName = fileName.Replace(invalidChar, '_');
               }
            }

            if (!string.IsNullOrWhiteSpace(fileName))
            {
               if (!string.IsNullOrWhiteSpace(DestinationPath))  // needs to be checked before Silent
               {
                  // A destination directory that does not exist yields no file name, so the export
                  // fails instead of asking for a path.
                  if (Directory.Exists(DestinationPath))
                  {
                     filename = Path.Combine(DestinationPath, fileName);
                  }
               }
               else if (!Silent)
               {
                  // In Silent mode without a destination, no dialog is shown and no file name
                  // results, which ends as No below.
                  using (SaveFileDialog fsd = new SaveFileDialog())
                  {
                     fsd.FileName = fileName;
                     fsd.Filter = TrtMsg.TranslateText("CAD#10804#Excel-Arbeitsmappe") + @"|*.xlsx";
                     fsd.Title = TrtMsg.TranslateText("CAD#10805#Excel-Bericht");
                     DialogResult dialogResult = fsd.ShowDialog();
                     if ((dialogResult == DialogResult.OK) && !string.IsNullOrWhiteSpace(fsd.FileName))
                     {
                        filename = fsd.FileName;
                     }
                     else if ((dialogResult == DialogResult.Abort) || (dialogResult == DialogResult.Cancel))
                     {
                        // Cancel or Abort marks the status Undefined, which CreateExcel treats as
                        // a quiet stop. Any other non-OK result leaves a null name that is turned
                        // into No below.
                        Status.Success = ExcelReportStatus.eSuccess.Undefined;
                     }
                  }
               }
            }
         }
         catch (Exception ex)
         {
            // Any exception while building the name is logged and treated as no file name.
            AppLogging.LogException(ex);
            filename = null;
         }
         // Only a Yes status is changed to No here, so a cancelled dialog keeps Undefined.
         if (Status.Success == ExcelReportStatus.eSuccess.Yes && string.IsNullOrWhiteSpace(filename))
         {
            Status.Success = ExcelReportStatus.eSuccess.No;
         }
         return filename;
      }
   }
}
