namespace arDotNet.Cpixml.Import
{
    /// <summary>
    /// Settings of the CPIXML import.
    /// </summary>
    public class CpiXmlImportSettings
    {
        /// <summary>
        /// Whether hollow objects (spaces) are imported as bodies too.
        /// </summary>
        public bool FillHollows { get; set; }
    }
}
