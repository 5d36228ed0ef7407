// Stand-in of the native CAD program: the drawing it has open and how it writes it into the CAD
// database when the drawing is loaded and calculated, through arDotNet's AcDatabaseCalc. The
// drawing is its project (settings ArProject, ProjectName, ProjectDescription), its file (ArVariant),
// its buildings and storeys (Buildings) and its objects with their values and attributes
// (DrawingObjects); it is written only where the project has no such variant yet. Materials the
// calculation has no substitution for are noted as unknown, for the material dialogs.
using System;
using System.Globalization;
using System.Linq;
using arDotNet.Calc;
using arDotNet.Provider.Cad;

namespace CadHost
{
    public static class CadDrawing
    {
        /// <summary>Opens the CAD database as the host does at start and writes the drawing where it is absent.</summary>
        public static AcDatabaseCalc Open()
        {
            AcDatabaseCalc database = ArDotNetEntries.OpenCadDatabase();
            string number = HostSettings.Get("ArProject"), file = HostSettings.Get("ArVariant");
            if (string.IsNullOrEmpty(number) || database.IsExistingDrawing(number, file))
                return database;
            int project = database.CheckProject(number, HostSettings.Get("ProjectName") ?? number, HostSettings.Get("ProjectDescription") ?? "");
            int variant = database.GetVariantOfProject(project, file, 0);
            foreach (string[] building in Split(HostSettings.Get("Buildings"), ';').Select(b => b.Split(':')))
            {
                int buildingId = database.CheckBuilding(project, variant, building[0], "", 0);
                string[] storeys = Split(building.Length > 1 ? building[1] : "", ',');
                for (int i = 0; i < storeys.Length; i++)
                    database.UpdateStorey(database.CheckStorey(buildingId, storeys[i]), i, storeys[i], 0, 0, 0, 0, 0);
            }
            // "cadId:objectKind:building:storey:valueKind=value[|formula],$attribute=text,...;..."
            foreach (string[] o in Split(HostSettings.Get("DrawingObjects"), ';').Select(o => o.Split(':')))
            {
                int storey = database.GetStoreyId(database.GetBuildingId(project, variant, o[2]), o[3]);
                int id = database.AddObject(o[0], 1, 0, int.Parse(o[1]), null, "", storey, 0);
                foreach (string[] item in Split(o.Length > 4 ? o[4] : "", ',').Select(i => i.Split('=')))
                {
                    if (!item[0].StartsWith("$"))
                    {
                        // "value" or "value|formula" (the formula the value was calculated with)
                        string[] value = item[1].Split('|');
                        double result = double.Parse(value[0], CultureInfo.InvariantCulture);
                        int valueId = database.AddObjectValue(id, int.Parse(item[0]), 0, result);
                        if (value.Length > 1)
                            database.AddObjectValueFormula(id, valueId, 0, 1, 0, o[0], value[1], result, null);
                        continue;
                    }
                    int attribute = int.Parse(item[0].Substring(1));
                    database.AddObjectAttribute(id, attribute, item[1], 0);
                    string translation = null;
                    if (attribute == AcCalcConst.cAcAttrKindIdMaterial && !database.GetTranslationOfSubstValue(item[1], ref translation))
                        database.AddUnknownSubstitutionValue(project, variant, attribute, item[1]);
                }
            }
            database.CommitObjectData();
            return database;
        }

        static string[] Split(string text, char separator) =>
            (text ?? "").Split(new[] { separator }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()).ToArray();
    }
}
