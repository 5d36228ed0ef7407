// Stand-in of the CAD program's side of the calculation bridge (ArCalc2Dll): what the managed
// calculation asks of the drawing. It answers from the host's settings (Cutil2dll.NativeHost.Setting)
// and keeps what the calculation hands to the drawing (highlight pens, EPD/DPP attributes, project
// macro variables) in memory; rendering previews and the pen dialog of the CAD program are not
// rebuilt. Resetting the database and the previews is done with the CAD database layer the host
// holds (arDotNet's AcDatabaseReset); messages for the CAD program's output line are kept.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Cutil2dll;
using arDotNet.Provider.Cad;

namespace ArCalc2Dll
{
    public class CallArCalc2Dll
    {
        /// <summary>Pen of the highlight colour per object kind, as set by SetHighlightColor.</summary>
        public static Dictionary<int, int> HighlightPens { get; } = new Dictionary<int, int>();

        /// <summary>EPD and DPP attributes (guid, name, guid, name) per CAD object id.</summary>
        public static Dictionary<string, string[]> EpdDppAttributes { get; } = new Dictionary<string, string[]>();

        /// <summary>Project variables for the drawing's macros, by name.</summary>
        public static Dictionary<string, object> MacroVariables { get; } = new Dictionary<string, object>();

        /// <summary>The drawing's pen table: pen n has colour n of these (modulo their count).</summary>
        private static readonly Color[] PenColors =
        {
            Color.Black, Color.Red, Color.Yellow, Color.Lime, Color.Cyan, Color.Blue, Color.Magenta, Color.White,
            Color.Gray, Color.Maroon, Color.Olive, Color.Green, Color.Teal, Color.Navy, Color.Purple, Color.Silver,
        };

        private static string Setting(string key) => NativeHost.Setting?.Invoke(key);

        /// <summary>Path of the cost catalogue's Server.ini, which the host writes from its settings (ServerIni).</summary>
        public static string GetServerIniPath() => Setting("ServerIni");

        /// <summary>The report folders (setting ReportPaths, separated by ';'), in search order.</summary>
        public List<string> GetReportPathList() =>
            (Setting("ReportPaths") ?? string.Empty).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).ToList();

        /// <summary>Most decimal places the drawing shows (setting DoubleDigits, else 6).</summary>
        public int GetDoubleDigits() => int.TryParse(Setting("DoubleDigits"), out int digits) ? digits : 6;

        /// <summary>The drawing renders no previews here; pictures already stored stay as they are.</summary>
        public void GeneratePictures(List<string> cadIds, int width, int height)
        {
        }

        /// <summary>
        /// The drawing's materials come from setting Materials ("name=guid;name=guid;...").
        /// An unknown guid or name gives an empty string.
        /// </summary>
        private static Dictionary<string, string> Materials() =>
            (Setting("Materials") ?? string.Empty).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(m => m.Split(new[] { '=' }, 2)).Where(m => m.Length == 2)
                .ToDictionary(m => m[0].Trim(), m => m[1].Trim());

        public string Guid2Material(string guid) =>
            Materials().FirstOrDefault(m => string.Equals(m.Value, guid, StringComparison.OrdinalIgnoreCase)).Key ?? string.Empty;

        public string Material2Guid(string name) =>
            name != null && Materials().TryGetValue(name, out string guid) ? guid : string.Empty;

        public void SetEPD_DPPAttrs(string cadId, string topId, string epdGuid, string epdName, string dppGuid, string dppName)
        {
            string[] attrs = { epdGuid, epdName, dppGuid, dppName };
            EpdDppAttributes[cadId] = attrs;
            if (!string.IsNullOrEmpty(topId))
                EpdDppAttributes[topId] = attrs;
        }

        public void DelEPD_DPPAttrs(string cadId, string topId)
        {
            EpdDppAttributes.Remove(cadId);
            if (!string.IsNullOrEmpty(topId))
                EpdDppAttributes.Remove(topId);
        }

        public void SetProjValMacVar(string klassifikation7, string klassifikation8, string klassifikation9,
            double umbauenAnteilBGF, double umbauenAnteilEW, double umbauenAnteilKG)
        {
            MacroVariables["Klassifikation7"] = klassifikation7;
            MacroVariables["Klassifikation8"] = klassifikation8;
            MacroVariables["Klassifikation9"] = klassifikation9;
            MacroVariables["UmbauenAnteilBGF"] = umbauenAnteilBGF;
            MacroVariables["UmbauenAnteilEW"] = umbauenAnteilEW;
            MacroVariables["UmbauenAnteilKG"] = umbauenAnteilKG;
        }

        public void SetHighlightColor(ushort objectKindId, int pen) => HighlightPens[objectKindId] = pen;

        /// <summary>0 and the pen with its colour when the object kind has a highlight pen, else 1.</summary>
        public int GetHighlightColor(int objectKindId, ref int pen, ref short red, ref short green, ref short blue)
        {
            if (!HighlightPens.TryGetValue(objectKindId, out int p))
                return 1;
            Color color = PenColors[Math.Abs(p) % PenColors.Length];
            pen = p;
            red = color.R;
            green = color.G;
            blue = color.B;
            return 0;
        }

        /// <summary>The pen dialog: 0 and the chosen pen on OK, else 1.</summary>
        public int SelectColorDialog(int left, int top, int pen, ref int newPen)
        {
            using (var form = new Form { Text = "Pen", StartPosition = FormStartPosition.Manual, Location = new Point(left, top),
                                         Width = 220, Height = 110, FormBorderStyle = FormBorderStyle.FixedDialog })
            {
                var number = new NumericUpDown { Minimum = 0, Maximum = 255, Value = Math.Max(0, Math.Min(255, pen)), Left = 10, Top = 10 };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 130, Top = 8 };
                form.Controls.Add(number);
                form.Controls.Add(ok);
                form.AcceptButton = ok;
                if (form.ShowDialog() != DialogResult.OK)
                    return 1;
                newPen = (int)number.Value;
                return 0;
            }
        }

        /// <summary>Messages written to the CAD program's output line, oldest first.</summary>
        public static List<string> Output { get; } = new List<string>();

        /// <summary>Internal units (nm) per length unit of the drawing (setting LengthUnit: m, cm or mm).</summary>
        public double GetUnitFactor()
        {
            switch (Setting("LengthUnit"))
            {
                case "mm": return 1e6;
                case "cm": return 1e7;
                default: return 1e9;
            }
        }

        /// <summary>The drawing's buildings and storeys: setting Buildings ("building:storey,storey;...").</summary>
        private static Dictionary<string, List<string>> Buildings() =>
            (Setting("Buildings") ?? string.Empty).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(b => b.Split(new[] { ':' }, 2))
                .ToDictionary(b => b[0].Trim(), b => b.Length < 2 ? new List<string>()
                    : b[1].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()).ToList());

        public List<string> GetBuildingList() => Buildings().Keys.ToList();

        public List<string> GetStoreyList(string building) =>
            Buildings().TryGetValue(building ?? string.Empty, out List<string> storeys) ? storeys : new List<string>();

        /// <summary>
        /// The object states of the drawing: setting ArStates ("neutral=shown;..."). The list of
        /// names shown holds each state and, when asked for, all states together joined by " + ".
        /// </summary>
        private static List<string[]> ArStates() =>
            (Setting("ArStates") ?? string.Empty).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(s => s.Split(new[] { '=' }, 2)).Where(s => s.Length == 2)
                .Select(s => new[] { s[0].Trim(), s[1].Trim() }).ToList();

        public List<string> GetArStateUINames(bool withCombined)
        {
            List<string> names = ArStates().Select(s => s[1]).ToList();
            if (withCombined && names.Count > 1)
                names.Add(string.Join(" + ", names));
            return names;
        }

        /// <summary>Object states are in use when the drawing has any (and setting UseArState is not false).</summary>
        public bool UseArState() => ArStates().Count > 0 && Setting("UseArState") != "false";

        public List<string> GetStateNameUIListByUIName(string uiName) =>
            (uiName ?? string.Empty).Split(new[] { " + " }, StringSplitOptions.RemoveEmptyEntries).ToList();

        public string GetStateNameByUIName(string uiName) =>
            ArStates().FirstOrDefault(s => s[1] == uiName)?[0] ?? string.Empty;

        public void OutputString(string message)
        {
            Output.Add(message);
            Console.WriteLine(message);
        }

        /// <summary>Empties the project and drawing data of the CAD database; the catalogues stay.</summary>
        public void ResetDatabase() => new AcDatabaseReset().ResetDatabase();

        public void ResetPreviews() => new AcDatabaseReset().ResetPreviews();
    }
}
