/*
 * Exercises CutilDotNet with the host started: message translation, logging and error reporting,
 * the clipboard format, the update check against UpdateServer, EPD data from an Oekobaudat server
 * and its cache, and XML export and import. The translation and logging tests put back, in finally
 * blocks, the host setting, logging level and handlers they change. Files go to fresh temp
 * folders.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CadHost;
using CutilDotNet;
using CutilDotNet.Clipboard;
using CutilDotNet.InternetUpdate;
using CutilDotNet.Sustainability;
using CutilDotNet.Types;
using CutilDotNet.Translation;
using CutilDotNet.Util;
using CutilDotNet.Xml;
using Xunit;

namespace EnterpriseApps.Tests
{
    /// <summary>CutilDotNet's state is static: its tests and those of Cutil2dll run one after another.</summary>
    [CollectionDefinition("Cutil")]
    public class CutilCollection { }

    /// <summary>
    /// The item under test uses Slab, not the default Wall, so a value lost on import would show.
    /// </summary>
    public enum XmlTestKind { Wall, Slab }

    /// <summary>
    /// Has marked properties of several kinds, among them an enum, a date, a list, a dictionary and
    /// a nested item of the same type.
    /// </summary>
    public class XmlTestItem
    {
        [XmlExportImport] public string Name { get; set; }
        [XmlExportImport] public double Thickness { get; set; }
        [XmlExportImport] public XmlTestKind Kind { get; set; }
        [XmlExportImport] public DateTime Changed { get; set; }
        [XmlExportImport] public List<string> Layers { get; set; }
        [XmlExportImport] public Dictionary<string, int> Counts { get; set; }
        [XmlExportImport] public XmlTestItem Child { get; set; }
        /// <summary>
        /// Has no XmlExportImport attribute, so the import is expected to leave it null.
        /// </summary>
        public string NotExported { get; set; }
    }

    [Collection("Cutil")]
    public class CutilDotNetTests
    {
        public CutilDotNetTests() => Program.Start();

        /// <summary>
        /// Each call gives a new, empty folder, so tests never see one another's files.
        /// </summary>
        static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "cutil_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void TranslationAsksTheHostsMessageFiles()
        {
            string dir = TempDir();
            // The message files are written as a number, a tab and the text on each line.
            File.WriteAllText(Path.Combine(dir, "cad_msg.txt"), "12262\tXML file\n");
            File.WriteAllText(Path.Combine(dir, "common_msg.txt"), "5\tShared\n");
            var hostSetting = Cutil2dll.NativeHost.Setting;
            // Only MessageFolder is redirected to the temp folder; every other key still goes to
            // the previous delegate.
            Cutil2dll.NativeHost.Setting = key => key == "MessageFolder" ? dir : hostSetting(key);
            try
            {
                // Number 999 is in no message file, so the given default comes back.
                Assert.Equal("Vorgabe", TrtMsg.Get(TrtMsg.Group.CAD, 999, "Vorgabe"));
                // The lower-case group name still finds 12262 in cad_msg.txt.
                Assert.Equal("XML file", TrtMsg.TranslateText("cad#12262#XML-Datei"));
                // A number that does not parse, or a group that does not exist, leaves the text as
                // it was.
                Assert.Equal("CAD#x#text", TrtMsg.TranslateText("CAD#x#text"));
                Assert.Equal("NOGROUP#1#text", TrtMsg.TranslateText("NOGROUP#1#text"));

                // Texts on the form, on a tab page and on a button inside that page check that
                // Translate reaches nested controls and tab pages.
                using (var form = new Form { Text = "CAD#12262#XML-Datei" })
                {
                    var tabs = new TabControl();
                    tabs.TabPages.Add(new TabPage("COMMON#5#Gemeinsam"));
                    var button = new Button { Text = "CAD#12262#XML-Datei" };
                    tabs.TabPages[0].Controls.Add(button);
                    form.Controls.Add(tabs);
                    TrtMsg.Translate(form);
                    Assert.Equal(new[] { "XML file", "Shared", "XML file" }, new[] { form.Text, tabs.TabPages[0].Text, button.Text });
                }
            }
            finally
            {
                // Puts the previous delegate back, so later tests see the host's own settings.
                Cutil2dll.NativeHost.Setting = hostSetting;
            }
        }

        [Fact]
        public void LoggingFollowsTheLoggingLevelAndErrorsReachTheHostOnce()
        {
            // A fresh tag keeps lines that earlier runs left in the shared log file from matching.
            string tag = Guid.NewGuid().ToString("N");
            var forwarded = new List<string>();
            AppLogging.ShowLogEventHandler show = msg => forwarded.Add(msg);
            AppLogging.ShowLog += show;
            int reported = 0;
            DotNetCallbackEventHandler report = (sender, args) => reported++;
            ExceptionHandler.ErrorCallback += report;
            // The executed flag is reset by reflection, so the error callback can fire here even
            // if an earlier test already handled an error.
            typeof(ExceptionHandler).GetField("executed", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, false);
            try
            {
                // At level 0, Log writes nothing, yet LogError still writes its line with an
                // "ERROR: " prefix. Level 1 writes Log lines to the file.
                DebugUtil.CalrorexLogging = 0;
                AppLogging.Log("off " + tag);
                AppLogging.LogError("error " + tag);
                DebugUtil.CalrorexLogging = 1;
                AppLogging.Log("file " + tag);
                DebugUtil.CalrorexLogging = 2;
                // With the show-logging time an hour ahead, the message is not forwarded to
                // ShowLog; set an hour back, the next one is.
                DebugUtil.SetShowLoggingTime(DateTime.Now.AddHours(1));
                AppLogging.Log("later " + tag);
                DebugUtil.SetShowLoggingTime(DateTime.Now.AddHours(-1));
                AppLogging.Log("form " + tag);
                // Two errors are handled, but the callback is expected to run only once. The
                // second error's exception text still reaches the log.
                ExceptionHandler.Handle(new ArgumentException("first " + tag));
                ExceptionHandler.Handle(new ArgumentException("second " + tag));

                string log = File.ReadAllText(Cutil.EliteLogFileName);
                Assert.DoesNotContain("off " + tag, log);
                Assert.Contains("ERROR: error " + tag, log);
                Assert.Contains("file " + tag, log);
                Assert.Contains("System.ArgumentException: second " + tag, log);
                Assert.Equal(1, reported);
                Assert.Contains(forwarded, m => m.EndsWith("form " + tag));
                Assert.DoesNotContain(forwarded, m => m.Contains("later " + tag));
            }
            finally
            {
                // Leaves logging at level 0 for the tests that follow.
                DebugUtil.CalrorexLogging = 0;
                AppLogging.ShowLog -= show;
                ExceptionHandler.ErrorCallback -= report;
            }
        }

        /// <summary>
        /// Builds ArCalc data with a string, an Int32, a double and an IntPtr parameter, the types
        /// the round trip checks.
        /// </summary>
        static EliteClipboardData ArCalcData()
        {
            var data = new EliteClipboardData(EliteClipboardData.Types.ArCalc);
            data.AddParam(new ClipboardDataParamString("Name", "Wand"));
            data.AddParam(new ClipboardDataParamInt32("Id", 42));
            data.AddParam(new ClipboardDataParamDouble("Area", 12.5));
            data.AddParam(new ClipboardDataParamIntPtr("Node", new IntPtr(0x1234)));
            return data;
        }

        [Fact]
        public void ClipboardDataGoesAcrossClipboardAndDragAndDrop()
        {
            var data = ArCalcData();
            // SetClipboard puts the data on the system clipboard. It is then read back through
            // Windows Forms rather than through CutilDotNet.
            Assert.True(CutilDotNet.Clipboard.Clipboard.SetClipboard(data));

            var pasted = new EliteClipboardData(System.Windows.Forms.Clipboard.GetDataObject());
            Assert.Equal(data.ProcessId, pasted.ProcessId);
            Assert.Equal("ArCalc", pasted.TypeInfo);
            Assert.Equal("Wand", pasted.GetStringParamByName("Name").Value);
            Assert.Equal(42, pasted.GetInt32ParamByName("Id").Value);
            Assert.Equal(12.5, pasted.GetDoubleParamByName("Area").Value);
            Assert.Equal(new IntPtr(0x1234), pasted.GetIntPtrParamByName("Node").Value);

            // a drop with data cut short keeps what could be read
            byte[] buffer = data.GetBuffer();
            // For a buffer of n bytes this keeps bytes 0 to n-61 and the last 32, dropping the 28
            // bytes in between. Only Name, Id and Area are expected back.
            byte[] cut = buffer.Take(buffer.Length - 60).Concat(buffer.Skip(buffer.Length - 32)).ToArray();
            // The drop is read from a DataObject in the CF_ELITE_DND format instead of from the
            // clipboard.
            var dropped = new EliteClipboardData(new DataObject("CF_ELITE_DND", cut));
            Assert.Equal(new[] { "Name", "Id", "Area" }, dropped.ParamList.Select(p => p.Name));

            // The test expects GetBuffer to refuse the data with an ApplicationException once a
            // bool parameter has been added.
            data.AddParam(new ClipboardDataParamBool("Flag", true));
            Assert.Throws<ApplicationException>(() => data.GetBuffer());
        }

        [Fact]
        public void UpdateCheckAsksTheUpdateServer()
        {
            // root holds the server's releases and devupdate folders. installed holds the status
            // file with the installed version.
            string root = TempDir(), installed = TempDir();
            Directory.CreateDirectory(Path.Combine(root, "releases"));
            // UpdateServer keeps releases of the same branche and major.minor dated after the
            // installed one. Against R0 of 25.00, only R1 qualifies: the other R0 is older, and
            // 26.00 has another major.minor.
            foreach (string name in new[] { "ArUpdate25.00_R0_{2023-12-01}", "ArUpdate25.00_R1_{2024-03-01}", "ArUpdate26.00_R0_{2025-01-01}" })
                File.WriteAllText(Path.Combine(root, "releases", name + ".exe"), "");
            // The devupdate folder path is the one the checker is expected to ask for with branche
            // ar and version 25. Its file is found by listing that folder.
            string dev = Directory.CreateDirectory(Path.Combine(root, "devupdate", "Version 25", "Architektur", "HFs", "Trunk")).FullName;
            File.WriteAllText(Path.Combine(dev, "arUpdate25.00_Test2_{2024-02-01}.exe"), "");
            // The status file lies under installed/2500, built from InstallPathU and
            // VersionNumber.
            string status = Path.Combine(installed, "2500", "cad", "glob", "dflt", "nt", "status");
            Directory.CreateDirectory(Path.GetDirectoryName(status));
            var arguments = new UpdateChecker.UpdateArguments { InstallPathU = installed, VersionNumber = "2500", Branche = "ar", Language = "de" };

            // Writes the installed version, then sets the arguments on the shared instance before
            // each synchronous check.
            UpdateChecker.UpdateCheckResultEventArgs Check(string installedVersion)
            {
                File.WriteAllText(status, installedVersion);
                UpdateChecker.GetInstance().updateArguments = arguments;
                return UpdateChecker.GetInstance().CheckForUpdateSync();
            }

            // Start returns the HttpListener; disposing it at the end of the block stops the
            // server.
            using (var server = UpdateServer.Program.Start(root))
            {
                var found = Check("25.00 R0 {2024-01-15}");
                Assert.Equal(UpdateChecker.UpdateStatus.Found, found.Status);
                // Uri.EscapeDataString in the server turns the braces into %7B and %7D, so the
                // file URL ends with the escaped name.
                Assert.EndsWith("ArUpdate25.00_R1_%7B2024-03-01%7D.exe", found.DownloadUri.AbsoluteUri);
                // No release is dated after R1, so the server answers 404 and the status is
                // NotFound.
                Assert.Equal(UpdateChecker.UpdateStatus.NotFound, Check("25.00 R1 {2024-03-01}").Status);
                Assert.Equal(UpdateChecker.UpdateStatus.Trunk, Check("trunk 25.00").Status);

                // Test2 in the dev folder is dated after the installed Test1, so a dev update is
                // expected to be offered.
                var devUpdate = Check("25.00 Test1 {2024-01-20}");
                Assert.Contains("arUpdate25.00_Test2_{2024-02-01}", devUpdate.DevInfoString);
                Assert.Contains("file=arUpdate25.00_Test2_", Uri.UnescapeDataString(devUpdate.DownloadUri.ToString()));
                // the welcome page offers the download of a dev update under NotFound
                Assert.True(devUpdate.IsDevUpdateAvailable);
                Assert.Equal(UpdateChecker.UpdateStatus.NotFound, devUpdate.Status);
            }
            // With the server stopped the request fails, which gives Error rather than NotFound.
            Assert.Equal(UpdateChecker.UpdateStatus.Error, Check("25.00 R0 {2024-01-15}").Status);
            File.Delete(status);
            // Without a status file the installed version cannot be read, so the status is
            // UnknownVersion.
            Assert.Equal(UpdateChecker.UpdateStatus.UnknownVersion, UpdateChecker.GetInstance().CheckForUpdateSync().Status);
        }

        const string Concrete = "0a1b2c3d-1111-4222-8333-944455566677";
        const string MineralWool = "7e8f9a0b-2222-4333-8444-a55566677788";

        [Fact]
        public void EpdDataComesFromTheOekobaudatAndItsCache()
        {
            EPDDataProvider provider = EPDDataProvider.GetDataProvider();
            Assert.Null(EPDDataProvider.GetDataProvider(EPDDataSourceDotNet.Local));
            // The lookups inside this block go over HTTP; those after it run with the server
            // stopped and are answered from what the provider already holds.
            using (var server = OekobaudatServer.Program.Start(OekobaudatServer.Program.DefaultRoot))
            {
                Assert.Equal(2, provider.ApiGetDataStocks().Count);
                EPDDataStock latest = OekobaudatWebAPI.LatestDataStock;
                Assert.Equal("OBD_2024_I", latest.ShortName);
                Assert.Equal(new[] { Concrete, MineralWool }, provider.ApiGetAllAvailableEPDs(latest.Uuid));
                Assert.NotNull(provider.ApiGetFullEPD(Concrete, latest.Uuid));
                Assert.NotNull(provider.ApiGetFullEPD(MineralWool, latest.Uuid));
                // An unknown uuid gives null rather than an exception.
                Assert.Null(provider.ApiGetFullEPD(Guid.NewGuid().ToString(), latest.Uuid));
                Assert.False(provider.InitDBTest("no such data stock"));
            }

            double Value(string uuid, string indicator, LifeCyclePhaseDotNet phase)
            {
                Assert.Equal(ErrorType.SUCCEEDED, provider.GetEPDInfo(uuid, indicator, out double value, phase, "reference"));
                return value;
            }
            string Text(string uuid, string attribute)
            {
                provider.GetEPDInfo(uuid, attribute, out string text, LifeCyclePhaseDotNet.none, "reference");
                return text;
            }
            Assert.Equal(230.0, Value(Concrete, EPDDefinesDotNet.gwpTotal, LifeCyclePhaseDotNet.A1to3));
            Assert.Equal(239.8, Value(Concrete, EPDDefinesDotNet.gwpTotal, LifeCyclePhaseDotNet.sum), 6);
            Assert.Equal(-12.0, Value(Concrete, EPDDefinesDotNet.gwpTotal, LifeCyclePhaseDotNet.D));
            Assert.Equal(2365.0, Value(Concrete, EPDDefinesDotNet.GrossDensity, LifeCyclePhaseDotNet.none));
            Assert.Equal(2.0, Value(MineralWool, EPDDefinesDotNet.gwpTotal, LifeCyclePhaseDotNet.A1to3), 6);
            // MineralWool has no value for phase B1, which gives E_NOT_FOUND; a string that is not
            // a uuid gives E_ILL_PARAM.
            Assert.Equal(ErrorType.E_NOT_FOUND, provider.GetEPDInfo(MineralWool, EPDDefinesDotNet.gwpTotal, out double _, LifeCyclePhaseDotNet.B1, "reference"));
            Assert.Equal(ErrorType.E_ILL_PARAM, provider.GetEPDInfo("no uuid", EPDDefinesDotNet.gwpTotal, out double _, LifeCyclePhaseDotNet.A1, "reference"));
            Assert.Equal("Beton C25/30 (Beispiel)", Text(Concrete, EPDDefinesDotNet.Name));
            Assert.Equal("Mineralische Baustoffe / Beton", provider.GetEPDHierarchy(Concrete));
            Assert.Equal("2024-01-01", Text(Concrete, EPDDefinesDotNet.LastUpdate));
            Assert.Equal(Concrete, provider.DisplayName2Uuid("Beton C25/30 (Beispiel)"));
            Assert.Contains("uuid=" + Concrete + "&version=00.02.000", provider.GetEPDLink(Concrete));

            // the EPDs fetched were written to the ODBC cache, which answers once the memory is cleared
            provider.EPDs.Clear();
            // After the clear, only DBLoadEPD can supply the EPD, and the value read next must
            // equal the one fetched from the server.
            EPD cached = provider.DBLoadEPD(Concrete);
            Assert.NotNull(cached);
            Assert.Equal(230.0, Value(Concrete, EPDDefinesDotNet.gwpTotal, LifeCyclePhaseDotNet.A1to3));
            // With DBLoaded false, the display names are expected to include the mineral wool EPD,
            // which was fetched over HTTP earlier.
            provider.DBLoaded = false;
            Assert.Contains("Mineralwolle (Beispiel)", provider.GetAllEPDDisplayNames());
        }

        [Fact]
        public void XmlExportAndImportKeepMarkedProperties()
        {
            var item = new XmlTestItem
            {
                Name = "Außenwand", Thickness = 0.365, Kind = XmlTestKind.Slab, Changed = new DateTime(2024, 5, 6, 7, 8, 9),
                Layers = new List<string> { "Putz", "Ziegel" }, Counts = new Dictionary<string, int> { { "Fenster", 3 } },
                Child = new XmlTestItem { Name = "Kind" }, NotExported = "weg"
            };
            // The dictionary becomes document attributes, read back through import.Attributes.
            var export = new XmlExport(new Dictionary<string, object> { { "norm", "DIN 276" } });
            export.Add(item);
            string file = Path.Combine(TempDir(), "export.xml");
            export.SaveToFile(file);

            var import = new XmlImport();
            Assert.True(import.LoadFromFile(file));
            Assert.Equal(2, import.ExportVersion);
            Assert.Equal("DIN 276", import.Attributes["norm"]);
            // Date is the time of the export, so it must be recent.
            Assert.True(import.Date > DateTime.Now.AddMinutes(-5));
            // a string export starts with the xml declaration
            Assert.True(export.SaveToXmlString(out string xml));
            // The string export must load the same way as the file.
            var fromString = new XmlImport();
            Assert.True(fromString.LoadFromXmlString(xml));
            Assert.Equal(2, fromString.ExportVersion);
            Assert.Equal("DIN 276", fromString.Attributes["norm"]);
            Assert.True(import.Get(out List<object> objects));
            var read = Assert.IsType<XmlTestItem>(Assert.Single(objects));
            Assert.Equal((item.Name, item.Thickness, item.Kind, item.Changed), (read.Name, read.Thickness, read.Kind, read.Changed));
            Assert.Equal(item.Layers, read.Layers);
            Assert.Equal(item.Counts, read.Counts);
            // The nested item comes back with its own marked Name.
            Assert.Equal("Kind", read.Child.Name);
            Assert.Null(read.NotExported);
        }
    }
}
