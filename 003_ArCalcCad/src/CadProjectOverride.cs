/*
 * Holds per-project override settings: the buildings whose area coverage ratio is ignored, and
 * full-storey flags stored per building and storey pair. WriteToDB serializes the object to XML,
 * compresses it and replaces the project's stored row in a single transaction.
 * CadProjectOverrideBroker keeps one shared instance. Its ReadOverrides clears that instance and
 * then, if stored data decompresses and imports, replaces it with the imported object. CopyFrom
 * and the copy constructors give independent entries, so changes to a copy do not reach the shared
 * instance.
 */
using arDotNet.Provider.Cad;
using CutilDotNet.Helper;
using CutilDotNet.Xml;

using DbInterfaceDotNet;

using System;
using System.Collections.Generic;

namespace ArCalcCad
{
   public class CadProjectOverride
   {
      /// <summary>
      /// One full-storey override, found by an exact, case-sensitive match on both building and
      /// storey.
      /// </summary>
      public class BuildingFullStorey
      {
         [XmlExportImport]
         public string Building   { get; set; } = string.Empty;
         [XmlExportImport]
         public string Storey     { get; set; } = string.Empty;
         [XmlExportImport]
         public bool   FullStorey { get; set; }

         public BuildingFullStorey() { }
         public BuildingFullStorey(string building, string storey, bool fullStorey)
         {
            Building = building;
            Storey = storey;
            FullStorey = fullStorey;
         }
         /// <summary>
         /// A null source leaves the defaults: empty strings and false.
         /// </summary>
         public BuildingFullStorey(BuildingFullStorey buildingFullStorey)
         {
            if (buildingFullStorey != null)
            {
               Building   = buildingFullStorey.Building;
               Storey     = buildingFullStorey.Storey;
               FullStorey = buildingFullStorey.FullStorey;
            }
         }

         public bool Is(string building, string storey)
         {
            return (Building == building && Storey == storey);
         }
      }

      [XmlExportImport]
      public List<string> AreaCoverageRatioIgnoreList { get; set; } = new List<string>();
      [XmlExportImport]
      public List<BuildingFullStorey> BuildingFullStoreyList { get; set; } = new List<BuildingFullStorey>();

      public CadProjectOverride() { }

      public CadProjectOverride(CadProjectOverride projectOverride)
      {
         CopyFrom(projectOverride);
      }

      public void Clear()
      {
         AreaCoverageRatioIgnoreList.Clear();
         BuildingFullStoreyList.Clear();
      }

      public bool IgnoreAreaCoverageRatio(string building)
      {
         // A null building counts as ignored; otherwise the building name must match an entry
         // exactly.
         return building == null || AreaCoverageRatioIgnoreList.Contains(building);
      }

      /// <summary>
      /// Returns whether an override exists. With no override, fullStorey is false, so callers must
      /// check the return value to tell "override set to false" from "no override".
      /// </summary>
      public bool GetFullStoreyOverride(string building, string storey, out bool fullStorey)
      {
         if (TryGetBuildingFullStorey(building, storey, out BuildingFullStorey buildingFullStorey))
         {
            fullStorey = buildingFullStorey.FullStorey;
            return true;
         }
         fullStorey = false;
         return false;
      }
      /// <summary>
      /// Null keys are ignored. An existing entry is updated in place, so calls made through here
      /// keep at most one entry per building and storey pair.
      /// </summary>
      public void SetFullStoreyOverride(string building, string storey, bool fullStorey)
      {
         if (building == null || storey == null) { return; }
         if (TryGetBuildingFullStorey(building, storey, out BuildingFullStorey buildingFullStorey))
         {
            buildingFullStorey.FullStorey = fullStorey;
         }
         else
         {
            BuildingFullStoreyList.Add(new BuildingFullStorey(building, storey, fullStorey));
         }
      }
      public void RemoveFullStoreyOverride(string building, string storey)
      {
         if (building == null || storey == null) { return; }
         if (TryGetBuildingFullStorey(building, storey, out BuildingFullStorey buildingFullStorey))
         {
            BuildingFullStoreyList.Remove(buildingFullStorey);
         }
      }

      /// <summary>
      /// Linear search that returns the first matching entry.
      /// </summary>
      private bool TryGetBuildingFullStorey(string building, string storey, out BuildingFullStorey buildingFullStorey)
      {
         buildingFullStorey = null;
         if (building != null && storey != null)
         {
            foreach (BuildingFullStorey item in BuildingFullStoreyList)
            {
               if (item.Is(building, storey))
               {
                  buildingFullStorey = item;
                  return true;
               }
            }
         }
         return buildingFullStorey != null;
      }

      public bool CopyFrom(CadProjectOverride projectOverride)
      {
         // Copying from itself is refused, because Clear would empty the source before its items
         // were read.
         if (projectOverride != null && projectOverride != this)
         {
            Clear();
            AreaCoverageRatioIgnoreList.AddRange(projectOverride.AreaCoverageRatioIgnoreList);
            foreach (BuildingFullStorey buildingFullStorey in projectOverride.BuildingFullStoreyList)
            {
               // Entries are copied into new objects, so editing a copy's flags leaves the source
               // unchanged.
               BuildingFullStoreyList.Add(new BuildingFullStorey(buildingFullStorey));
            }
            return true;
         }
         return false;
      }

      public void WriteToDB()
      {
         XmlExportNorm export = new XmlExportNorm("EliteXmlExport");
         export.Add(this, null);
         // If XML saving or compression fails, nothing is written and no error is raised.
         if (export.SaveToXmlString(out string xml))
         {
            if (StringHelper.CompressString(xml, out byte[] compressedBytes))
            {
               Transaction trans = DB.Get().NewTransaction();
               try
               {
                  trans.Start();
                  // The old row is deleted and the new one saved in the same transaction, so the
                  // project ends up with a single stored row.
                  DB.Get().DataProviderCadProjectOverride.DeleteByProjectId(trans, CadVariantBroker.ProjectId);
                  DataObjectCadProjectOverride dataObject = new DataObjectCadProjectOverride(DB.Get().NewDataCollectionCadProjectOverride());
                  dataObject.ProjectId.Value = CadVariantBroker.ProjectId;
                  dataObject.Data.Value = compressedBytes;
                  dataObject.Save(trans);
                  trans.Commit();
               }
               catch (Exception)
               {
                  // The transaction is cancelled only if it is still active. The exception is then
                  // rethrown to the caller.
                  if (trans.Active)
                  {
                     trans.Cancel();
                  }
                  throw;
               }
            }
         }
      }
   }

   public static class CadProjectOverrideBroker
   {
      /// <summary>
      /// Shared by all callers. ReadOverrides may replace this reference, so code that keeps the
      /// old instance will not see newly read data.
      /// </summary>
      public static CadProjectOverride ProjectOverride { get; private set; } = new CadProjectOverride();

      public static void ReadOverrides()
      {
         // The current instance is cleared first, so if there is no project, no row, or
         // decompression or import fails, the result is empty overrides. Anyone still holding this
         // instance also sees it emptied.
         ProjectOverride.Clear();
         if (CadVariantBroker.ProjectId > 0)
         {
            DataCollectionCadProjectOverride projectOverride = DB.Get().NewDataCollectionCadProjectOverride();
            projectOverride.Select(CadVariantBroker.ProjectId);
            // Only the first returned row is read.
            if (projectOverride.Count > 0 && StringHelper.DecompressString(projectOverride[0].Data.Value, out string xml))
            {
               XmlImportNorm import = new XmlImportNorm();
               if (import.LoadFromXmlString(xml) && import.Get(out List<object> objects, null))
               {
                  foreach (object obj in objects)
                  {
                     // The first imported CadProjectOverride becomes the shared instance; any
                     // other objects are ignored.
                     if (obj is CadProjectOverride overrideData)
                     {
                        ProjectOverride = overrideData;
                        return;
                     }
                  }
               }
            }
         }
      }

      /// <summary>
      /// Adds the current shared instance to the caller's export, so it shows what was last read or
      /// edited.
      /// </summary>
      public static void Export(XmlExportNorm export)
      {
         export.Add(ProjectOverride, null);
      }
   }
}
