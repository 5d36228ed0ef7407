/*
 * Exports the options with a "norm" attribute holding the current norm's neutral name, which
 * XmlImportNorm checks on import. The file name is that norm name plus the current date, prefixed
 * by the trimmed text and "_" when text is given.
 */
using System;
using System.Collections.Generic;
using arDotNet.Provider.Cad;
using CutilDotNet.Translation;
using CutilDotNet.Xml;
using System.Windows.Forms;

namespace ArCalcCad
{
    /// <summary>
    /// Export der CAD-Optionen aus der DB in eine Xml Datei
    /// </summary>
    public class XmlExportNorm : XmlExport
    {
        public XmlExportNorm(string name = "EliteXmlExport") : base(new Dictionary<string, object>() { { "norm", DB.Get().Norm.NeutralName } }, name)
        { }

        public static string GetFileName(string text)
        {
            string filename = string.Format("{0}_{1:yyyy-MM-dd}.xml", DB.Get().Norm.NeutralName, DateTime.Now);
            return (string.IsNullOrWhiteSpace(text) ? String.Empty : text.Trim() + "_") + filename;
        }
    }
}
