namespace CutilDotNet.Sustainability
{
    /// <summary>
    /// Where EPDs come from: the Oekobaudat web API, local catalogues, or a connector API.
    /// </summary>
    public enum EPDDataSourceDotNet
    {
        Oekobaudat,
        Local,
        Connector,
    }
}
