/*
 * Lists the available cost catalogues and holds the selected one. ReadCatalogues clears Catalogues
 * and refills it from the "Eigner" group of the catalogue database's ini table, adding one
 * EkpCatalogue per owner and per version found in d11 for that owner. Setting Catalogue passes its
 * owner and version to DB.Get().EkpCatalogueInformation, or invalidates that information for null.
 * EKG opens the catalogue database on first access to DESC, only when SystemUtil.IsBim2Cost() is
 * true and IsBimConnect() is false. Otherwise DESC stays null and the readers do nothing.
 */
using ArCalcCad;
using arDotNet.Provider.Cad;
using Cutil2dll;
using CutilDotNet.Translation;
using CALROREX.Database.MySQL;
using System;
using System.Collections.Generic;
using System.IO;

namespace ArCalcCost
{
    public class EkpCatalogue
    {
        public int Owner { get; internal set; }
        public int Version { get; internal set; }
        public int CatalogueGroup { get; internal set; }
        public string OwnerName { get; internal set; }
        public string CatalogueShort { get; internal set; }
        public string CatalogueName { get; internal set; }
        public Guid CatalogueGuid { get; internal set; }

        /// <summary>
        /// Shows the name and version; for example, a version of 19 gives "Name (Version 19)".
        /// </summary>
        public override string ToString()
        {
            return $"{this.CatalogueName} (Version {this.Version:D})";
        }
    }

    public static class EkpCatalogueBroker
    {
        public static Dictionary<int, EkpCatalogue> Catalogues { get; } = new Dictionary<int, EkpCatalogue>();
        private static EkpCatalogue m_EkpCatalogue = null;

        public const string C_GROUP_OWNER = "Eigner";

        public static EkpCatalogue Catalogue
        {
            get => m_EkpCatalogue;
            set
            {
                m_EkpCatalogue = value;
                if (m_EkpCatalogue == null)
                {
                    arDotNet.Provider.Cad.DB.Get().EkpCatalogueInformation.Invalidate();
                }
                else
                {
                    arDotNet.Provider.Cad.DB.Get().EkpCatalogueInformation.Set(m_EkpCatalogue.Owner, m_EkpCatalogue.Version);
                }
            }
        }

        /// <summary>
        /// Returns a path only when IsBim2Cost() is true, IsBimConnect() is false, and the path is
        /// non-empty and names an existing file; otherwise it returns null. The path comes from
        /// Bauad when HasBauad is set, else from ArCalc2Dll.
        /// </summary>
        public static string GetServerIniPath()
        {
            if (SystemUtil.IsBim2Cost() && !SystemUtil.IsBimConnect())
            {
                string serverIni = Bauad.HasBauad ? Bauad.GetServerIniPath() : ArCalc2Dll.CallArCalc2Dll.GetServerIniPath();
                if (string.IsNullOrEmpty(serverIni) || !File.Exists(serverIni))
                {
                    return null;
                }
                return serverIni;
            }
            return null;
        }

        /// <summary>
        /// Each key in the group is an owner number. Its value holds at least five ';'-separated
        /// fields: group, owner name, short name, catalogue name and GUID. Only entries with a
        /// numeric key and group 2 are used.
        /// </summary>
        private static void ReadLocalCatalogues()
        {
            if (EKG.DESC != null)
            {
                CMyINITable initable = EKG.DESC.GetIniTable();
                string[] keys = initable.ReadAllKeys(C_GROUP_OWNER);
                for (int i = 0; i < keys.Length; i++)
                {
                    string[] sa = initable.ReadString(C_GROUP_OWNER, keys[i]).Split(';');
                    if (sa.Length >= 5 && int.TryParse(keys[i], out int owner) && int.TryParse(sa[0], out int group) && group == 2)
                    {
                        D11 d11 = new D11(EKG.DESC);
                        string query = $"SELECT DISTINCT(VERSION) FROM d11 WHERE eigner = {owner}";
                        for (bool success = d11.Select(query) > 0; success; success = d11.MoveNext())
                        {
                            EkpCatalogue cat = new EkpCatalogue
                            {
                                Owner = owner,
                                Version = d11.VERSION,
                                CatalogueGroup = group,
                                OwnerName = sa[1],
                                CatalogueShort = sa[2],
                                CatalogueName = sa[3],
                                CatalogueGuid = new Guid(sa[4])
                            };
                            // Keyed by Owner * 100 + Version, so owner 7 with version 19 gets key
                            // 719.
                            Catalogues.Add(cat.Owner * 100 + cat.Version, cat);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Any exception, such as a malformed GUID field or a duplicate key, is logged and not
        /// rethrown, and the catalogues added before it stay in place.
        /// </summary>
        public static void ReadCatalogues()
        {
            try
            {
                Catalogues.Clear();
                ReadLocalCatalogues();
            }
            catch (Exception e)
            {
                CutilDotNet.Util.ExceptionHandler.Log(e);
            }
        }
    }

    public static class EKG
    {
        private static CEkgDescriptor m_desc;
        public static CEkgDescriptor DESC
        {
            get
            {
                // Only one descriptor is created, and later reads return it until Close resets the
                // field. If Open fails, an exception is thrown.
                if (m_desc == null && SystemUtil.IsBim2Cost() && !SystemUtil.IsBimConnect())
                {
                    m_desc = new CEkgDescriptor(new CMyServer(EkpCatalogueBroker.GetServerIniPath()), "ekg00001");
                    if (!m_desc.Open())
                    {
                        throw new Exception("No DB Connection!");
                    }
                }
                return m_desc;
            }
        }

        /// <summary>Closes the catalogue database; the next access to DESC opens it again.</summary>
        public static void Close()
        {
            m_desc?.Close();
            m_desc = null;
        }
    }
}
