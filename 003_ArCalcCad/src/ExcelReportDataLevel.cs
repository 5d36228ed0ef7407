using System.Collections.Generic;

namespace ArCalcCad
{
    /// <summary>
    /// Describes which buildings and storeys a report covers, as a map from building id to the
    /// storey ids it includes. The constructor fills the map from an optional building and storey.
    /// Check tests whether a CAD object falls inside the map, and ToString names the coverage as
    /// "project", "building", "storey" or "none" by comparing the map with the current variant's
    /// buildings.
    /// </summary>
    public class ExcelReportDataLevel
    {
        public Dictionary<int, Building> BuildingDictionary { get; } = new Dictionary<int, Building>();

        public ExcelReportDataLevel() { }

        public ExcelReportDataLevel(CadBuildingMod buildingMod, ValvaTrayMod storeyMod)
        {
            // A null building, or one with Id 0, means every building of the current variant is
            // included, each filtered by the same storey.
            if (buildingMod == null || buildingMod.Id == 0)
            {
                foreach (var bldg in CadVariantBroker.CadVariant.Buildings.Values)
                {
                    BuildingDictionary.Add(bldg.Id, new Building(bldg, storeyMod));
                }
            }
            else
            {
                BuildingDictionary.Add(buildingMod.Id, new Building(buildingMod, storeyMod));
            }
        }

        public bool Check(int buildingId, int storeyId)
        {
            // Both the building and the storey must be listed; an unknown building id returns
            // false.
            return BuildingDictionary.ContainsKey(buildingId) && BuildingDictionary[buildingId].StoreyIdList.Contains(storeyId);
        }

        public bool Check(CadObjectMod cadObjectMod)
        {
            // A null object is never covered.
            return cadObjectMod != null && Check(cadObjectMod.BuildingId, cadObjectMod.StoreyId);
        }

        public override string ToString()
        {
            string level = "none";
            if (BuildingDictionary.Count > 0)
            {
                // Only the number of buildings is compared, not their ids.
                if (CadVariantBroker.CadVariant.Buildings.Count == BuildingDictionary.Count)
                {
                    // Example: the variant has 3 buildings and all 3 are present. If each has all
                    // its storeys, the result is "project"; if one lists fewer storeys, it is
                    // "storey". With fewer buildings present, full storeys give "building".
                    level = CheckBuildingCompleteness() ? "project" : "storey";
                }
                else
                {
                    level = CheckBuildingCompleteness() ? "building" : "storey";
                }
            }
            return level;
        }

        private bool CheckBuildingCompleteness()
        {
            foreach (var bldg in BuildingDictionary.Values)
            {
                CadBuildingMod bldgMod = CadVariantBroker.GetBuildingById(bldg.Id);
                // A building id that the variant no longer knows is counted as complete.
                if (bldgMod != null && bldg.StoreyIdList.Count < bldgMod.Storeys.Count)
                    return false;
            }
            return true;
        }

        public class Building
        {
            public int Id { get; set; }
            public List<int> StoreyIdList { get; } = new();

            public Building(CadBuildingMod buildingMod, ValvaTrayMod storeyMod)
            {
                if (buildingMod != null)
                {
                    Id = buildingMod.Id;
                    // No storey, or a storey with Id 0, takes every storey of the building.
                    if (storeyMod == null || storeyMod.Id == 0)
                    {
                        foreach (var storey in buildingMod.Storeys.Values)
                        {
                            StoreyIdList.Add(storey.Id);
                        }
                    }
                    else if (storeyMod.BuildingId == buildingMod.Id)
                    {
                        StoreyIdList.Add(storeyMod.Id);
                    }
                }
            }
        }
    }

}
