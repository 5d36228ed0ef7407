/*
 * Exports attribute mapping rules with no extra header attributes; the file name is the trimmed
 * text, or a translated default when it is blank, followed by "_", the current date in
 * year-month-day form and ".xml".
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using arDotNet.Provider.Cad;
using CutilDotNet.Translation;
using CutilDotNet.Xml;

namespace ArCalcCad
{
    /// <summary>
    /// Export der CAD-Attributen aus der DB in eine Xml Datei (Regelsatz-/Mappingdetail)
    /// </summary>
    public class XmlExportMapping : XmlExport
    {
        public XmlExportMapping(string name = "EliteXmlExport") : base(new Dictionary<string, object>(), name)
        { }       

        public static string GetFileName(string text)
        {
            string filename = string.IsNullOrWhiteSpace(text) ? TrtMsg.TranslateText("BIM#71#Regeln") : text.Trim();
            return string.Format("{0}_{1:yyyy-MM-dd}.xml", filename, DateTime.Now);
        }

    }
}
