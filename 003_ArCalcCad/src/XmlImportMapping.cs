using CutilDotNet.Xml;

namespace ArCalcCad
{
    /// <summary>
    /// Import der CAD-Attributen aus einer Xml Datei (Regelsatz-/Mappingdetail)
    /// </summary>
    public class XmlImportMapping : XmlImport
    {
        public XmlImportMapping()
        {
        }
    }
}
