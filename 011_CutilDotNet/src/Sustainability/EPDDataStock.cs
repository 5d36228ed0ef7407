namespace CutilDotNet.Sustainability
{
    /// <summary>
    /// A data stock (release) of the Oekobaudat.
    /// </summary>
    public class EPDDataStock
    {
        public string Uuid { get; set; } = string.Empty;

        public string ShortName { get; set; } = string.Empty;

        public string Name { get; set; } = string.Empty;
    }
}
