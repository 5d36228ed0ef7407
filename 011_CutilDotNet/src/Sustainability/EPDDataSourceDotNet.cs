namespace CutilDotNet.Sustainability
{
    /// <summary>
    /// Where EPDs come from: the Oekobaudat web API or local catalogues. The calculation names the
    /// web API "Connector".
    /// </summary>
    public enum EPDDataSourceDotNet
    {
        Oekobaudat,
        Local,
        Connector = Oekobaudat,
    }
}
