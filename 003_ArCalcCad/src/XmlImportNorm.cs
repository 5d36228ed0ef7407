/*
 * Loads an options file and accepts it only when its "norm" attribute names the norm currently
 * active in the database. A missing attribute, an unknown norm name or a different norm shows an
 * error message and makes LoadFromFile return false, even though the base load itself succeeded.
 */
using System.Windows.Forms;
using arDotNet.Provider.Cad;
using CutilDotNet.Translation;
using CutilDotNet.Xml;

namespace ArCalcCad
{
    /// <summary>
    /// Import der CAD-Optionen aus einer Xml Datei
    /// </summary>
    public class XmlImportNorm : XmlImport
    {
        public override bool LoadFromFile(string path)
        {
            bool succeeded = base.LoadFromFile(path);
            if (succeeded)
            {
                //Compare norm
                Norm norm = Attributes.TryGetValue("norm", out string xNorm) ? DB.Get().NormDictionary.Get(xNorm) : null;
                if (norm == null || DB.Get().Norm != norm)
                {
                    MessageBox.Show(TrtMsg.TranslateText("AR#5798#Die Optionen wurden nicht in der aktuellen Norm exportiert!"), TrtMsg.TranslateText("CAD#1475#Fehler"), MessageBoxButtons.OK);
                    return false;
                }
            }
            return succeeded;
        }
    }
}
