/*
 * Caches the norm id looked up for one owner and catalogue version, so Is can tell whether the
 * cached entry still matches.
 */
using CutilDotNet.Translation;


namespace arDotNet.Provider.Cad
{
    public class EkpCatalogueInformation
    {
        public int Owner { get; private set; }
        public int Version { get; private set; }
        public int DbNormId { get; private set; }
        public bool IsValid { get; private set; }

        public bool Is(int owner, int version)
        {
            return IsValid && owner == Owner && version == Version;
        }

        public void Invalidate()
        {
            IsValid = false;
        }

        public void Set(int owner, int version)
        {
            Owner = owner;
            Version = version;

            var db = DB.Get();
            DbNormId = db.DataProviderEbkpNormVersion.GetEbkpNormId(version);
            // A lookup that yields zero or less marks the entry invalid, so Is returns false even
            // for the same owner and version until Set succeeds.
            IsValid = DbNormId > 0;
        }
    }
}
