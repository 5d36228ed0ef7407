/*
 * Tests the BCF manager assembly, loaded under the extern alias bcf. They cover per-user column
 * layout files, registry settings, viewpoints taken from and zoomed into the active AutoCAD
 * document, section planes, mirrored menu check items, palette start-up, search filtering,
 * localized connect errors, snapshot writing and the settings dialog. The assembly's static
 * AppSettings type is reached only by reflection through Get, Set and Call, so every test reads
 * and writes the same static state, and values one test sets remain for the next. UI code that
 * raises modal boxes runs inside AnsweringMessageBoxes, which closes them on a timer so the test
 * thread is not blocked.
 */
extern alias bcf;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using App_Interface = bcf::BCF_Manager.App_Interface;
using CameraOrthogonal = bcf::BCF_Manager.CameraOrthogonal;
using CameraPerspective = bcf::BCF_Manager.CameraPerspective;
using Point3D = bcf::BCF_Manager.Point3D;
using Settings = bcf::BCF_Manager.Settings;
using Vector3D = bcf::BCF_Manager.Vector3D;
using ViewPoint = bcf::BCF_Manager.ViewPoint;
using PersistentSettingsStorage = bcf::BCF_Manager.PersistentSettingsStorage;
using DlgMain = bcf::BCF_Manager.DlgMain;

namespace EnterpriseApps.Tests
{
    public class BCFManagerTests
    {
        /// <summary>
        /// Matches static members whether public or not; instance members are never found by these
        /// helpers.
        /// </summary>
        const BindingFlags All = BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        /// <summary>
        /// throwOnError true makes a missing type fail the class's static initialization instead of
        /// leaving a null that would fail later in every helper.
        /// </summary>
        static readonly Type AppSettings = typeof(App_Interface).Assembly.GetType("Configuration.AppSettings", true);

        /// <summary>
        /// A field of that name wins; only when GetField finds none does the lookup fall through to
        /// a static property of the same name.
        /// </summary>
        static object Get(string name) => AppSettings.GetField(name, All)?.GetValue(null) ?? AppSettings.GetProperty(name, All).GetValue(null);

        /// <summary>
        /// Mirrors Get: writes the static field if one has the name, otherwise the static property.
        /// </summary>
        static void Set(string name, object value)
        {
            FieldInfo f = AppSettings.GetField(name, All);
            if (f != null) f.SetValue(null, value); else AppSettings.GetProperty(name, All).SetValue(null, value);
        }

        /// <summary>
        /// Looks the method up by name alone, so the name must not be overloaded, because
        /// reflection throws on an ambiguous match.
        /// </summary>
        static object Call(string name, params object[] args) => AppSettings.GetMethod(name, All).Invoke(null, args);

        [Fact]
        public void ColumnLayoutFileBelongsToUserAndProjectWhateverTheSpellingOfTheAddress()
        {
            // A fresh directory under the temp path per run keeps files from earlier runs or other
            // tests out of the comparison.
            string root = Path.Combine(Path.GetTempPath(), "bcf_" + Guid.NewGuid().ToString("N"));
            // The storage filename comes from the root, the generated user id and the project key,
            // so it can be compared across calls without writing anything.
            string file = PersistentSettingsStorage.Get(root, PersistentSettingsStorage.GeneratePersistUserId("Anna.Berg@example.org"), "5b1c").StorageFilename;

            // Two spellings of one address that differ only in letter case must give the same user
            // id and thus the same file.
            Assert.Equal(file, PersistentSettingsStorage.Get(root, PersistentSettingsStorage.GeneratePersistUserId("anna.berg@EXAMPLE.org"), "5b1c").StorageFilename);
            // A different user with the same project key must get a file of their own.
            Assert.NotEqual(file, PersistentSettingsStorage.Get(root, PersistentSettingsStorage.GeneratePersistUserId("otto.kern@example.org"), "5b1c").StorageFilename);
            // The same user with another project key must also get a different file.
            Assert.NotEqual(file, PersistentSettingsStorage.Get(root, PersistentSettingsStorage.GeneratePersistUserId("Anna.Berg@example.org"), "77aa").StorageFilename);
            Assert.StartsWith(root, file);
        }

        [Fact]
        public void SavedColumnLayoutFileLoadsBackWithItsGroups()
        {
            string root = Path.Combine(Path.GetTempPath(), "bcf_" + Guid.NewGuid().ToString("N"));
            var saved = PersistentSettingsStorage.Get(root, "u1", "5b1c");
            saved.CreateColumnSettingsGroup(PersistentSettingsStorage.ISSUE_COLUMNS_STATE_GROUP);
            saved["Palette"] = new bcf::BCF_Manager.SettingsGroup("Palette") { ["Zoom"] = "5" };
            // The error handler rethrows, so a failing save surfaces as the exception itself
            // rather than only as a false result.
            Assert.True(saved.Save(ex => throw ex));

            // A second instance for the same root, user and project must find the file the first
            // one wrote.
            var loaded = PersistentSettingsStorage.Get(root, "u1", "5b1c");
            Assert.True(loaded.Load(ex => throw ex));
            // The column group must load back as its own DataGridColumnStateGroup type, not as a
            // plain settings group.
            Assert.IsType<bcf::BCF_Manager.DataGridColumnStateGroup>(loaded[PersistentSettingsStorage.ISSUE_COLUMNS_STATE_GROUP]);
            Assert.Equal("5", loaded["Palette"]["Zoom"]);
            Directory.Delete(root, true);
        }

        [Fact]
        public void ProxyPortBoxTakesDigitsAndBackspaceOnly()
        {
            // nonPublic true lets Activator use a constructor that is not public.
            using (var form = (Form)Activator.CreateInstance(AppSettings.Assembly.GetType("SettingsUi.SettingsForm", true), true))
            {
                var port = TestUtil.Field<TextBox>(form, "txtProxyPort");
                // Raises the protected OnKeyPress on the box itself and reports Handled, which is
                // true when the box drops the key.
                bool Refused(char c)
                {
                    var e = new KeyPressEventArgs(c);
                    TestUtil.Call(port, "OnKeyPress", e);
                    return e.Handled;
                }

                Assert.True(Refused('x'));
                Assert.False(Refused('3'));
                // Backspace arrives as the character '\b' and must still pass so the user can
                // delete digits.
                Assert.False(Refused('\b'));
            }
        }

        [Fact]
        public void PaletteSettingsSurviveARestartAndTheProxyPasswordIsNotStoredAsTyped()
        {
            // The settings live under the host's per-user software key, whose name comes from the
            // string store; the host has that key.
            string software = ResourceName(71130);
            // CreateSubKey creates the key when missing and returns it open; it is disposed at
            // once because only its existence is needed.
            Registry.CurrentUser.CreateSubKey(software).Dispose();
            Type zoomMode = AppSettings.Assembly.GetType("BCF_Manager.ZoomToMode", true);
            // Known values are stored first; the next block overwrites each of them so that the
            // later asserts can only pass if loading restores what was saved.
            Set("zoomToMode", Enum.Parse(zoomMode, "QuickZoom"));
            Set("isAutoSyncEnabled", true);
            Set("sProxyPass", "s3cret!");
            Call("SaveSettingsToRegistry");

            Set("zoomToMode", Enum.Parse(zoomMode, "FullZoom"));
            Set("isAutoSyncEnabled", false);
            // An empty password in memory proves that the password read back comes from the
            // registry.
            Set("sProxyPass", "");
            Call("LoadPluginSettings");

            Assert.Equal("QuickZoom", Get("zoomToMode").ToString());
            Assert.Equal(true, Get("isAutoSyncEnabled"));
            Assert.Equal("s3cret!", Get("sProxyPass"));
            // Opens the product key under the software key and the two key names AppSettings
            // holds; the raw stored password must differ from the typed one while the loaded value
            // equals it, so storing changes the text and loading reverses that.
            using (RegistryKey product = Registry.CurrentUser.OpenSubKey(software).OpenSubKey((string)Get("REG_KEY1")).OpenSubKey((string)Get("REG_KEY_JALTATRA")))
                Assert.NotEqual("s3cret!", product.GetValue((string)Get("REG_VALUE_PROXY_PASS")));
        }

        /// <summary>
        /// Reads an entry of the assembly's string store by its numeric id through the static
        /// GetResourceString.
        /// </summary>
        static string ResourceName(int id) => (string)AppSettings.GetMethod("GetResourceString", All).Invoke(null, new object[] { id });

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ViewpointTakenFromTheCadViewMatchesTheCameraTheViewWasZoomedTo(bool perspective)
        {
            var location = new Point3D(12.5, -3.0, 4.0);
            var direction = new Vector3D(0.6, 0.8, 0.0);
            var up = new Vector3D(0.0, 0.0, 1.0);
            var target = new ViewPoint();
            if (perspective)
                target.cameraPerspective = new CameraPerspective(location, direction, up, 55.0);
            else
                target.cameraOrthogonal = new CameraOrthogonal(location, direction, up, 8.0);
            var settings = new Settings { maxNumberOfComponents = 100 };

            // Sets the CAD view to the target's camera; SetView3D then fills a new viewpoint from
            // that view, so the asserts check the round trip.
            App_Interface.ZoomTo3D(target, settings, false);
            var taken = new ViewPoint();
            Assert.True(App_Interface.SetView3D(taken, settings));

            // (0.6, 0.8, 0) has length 1, so it can come back unchanged; six decimal places allow
            // for rounding in the view maths.
            Vector3D d = perspective ? taken.cameraPerspective.direction : taken.cameraOrthogonal.direction;
            Assert.Equal(0.6, d.x, 6);
            Assert.Equal(0.8, d.y, 6);
            Assert.Equal(0.0, d.z, 6);
            if (perspective)
            {
                // Only the camera kind that was zoomed to is filled; the other one must stay null.
                Assert.Null(taken.cameraOrthogonal);
                Assert.Equal(55.0, taken.cameraPerspective.fieldOfView, 6);
            }
            else
            {
                Assert.Null(taken.cameraPerspective);
                // The orthogonal case also checks the view scale and the location, which must
                // equal the inputs.
                Assert.Equal(8.0, taken.cameraOrthogonal.viewToWorldScale, 6);
                Assert.Equal(12.5, taken.cameraOrthogonal.location.x, 6);
                Assert.Equal(-3.0, taken.cameraOrthogonal.location.y, 6);
                Assert.Equal(4.0, taken.cameraOrthogonal.location.z, 6);
            }
        }

        [Theory]
        [InlineData(false, 0.5)]
        [InlineData(false, -0.5)]
        [InlineData(true, 0.5)]
        [InlineData(true, -0.5)]
        public void ViewpointTakenInAMillimetreDrawingKeepsTheCameraPlaceAndTwistItWasZoomedTo(bool perspective, double sinTwist)
        {
            // Up tilted by 30 degrees either way about the view direction.
            var location = new Point3D(12.5, -3.0, 4.0);
            var direction = new Vector3D(0.6, 0.8, 0.0);
            // For sinTwist 0.5 up is (0.4, -0.3, 0.866): its length is 1 since 0.16 + 0.09 + 0.75
            // = 1, and its dot product with the direction is 0.48s - 0.48s = 0, so it is a unit
            // vector at right angles to the view.
            var up = new Vector3D(0.8 * sinTwist, -0.6 * sinTwist, Math.Sqrt(0.75));
            var target = new ViewPoint();
            if (perspective)
                target.cameraPerspective = new CameraPerspective(location, direction, up, 55.0);
            else
                target.cameraOrthogonal = new CameraOrthogonal(location, direction, up, 8.0);
            var settings = new Settings { maxNumberOfComponents = 100 };
            var db = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
            // The expected location and up equal the inputs, so any unit scaling ZoomTo3D applies
            // in a millimetre drawing must be undone by SetView3D.
            db.Insunits = Autodesk.AutoCAD.DatabaseServices.UnitsValue.Millimeters;
            var taken = new ViewPoint();
            try
            {
                App_Interface.ZoomTo3D(target, settings, false);
                Assert.True(App_Interface.SetView3D(taken, settings));
            }
            finally
            {
                // The finally block resets the units even when a call throws, because later tests
                // use the same active document.
                db.Insunits = Autodesk.AutoCAD.DatabaseServices.UnitsValue.Meters;
            }

            Point3D l = perspective ? taken.cameraPerspective.location : taken.cameraOrthogonal.location;
            Vector3D u = perspective ? taken.cameraPerspective.upVector : taken.cameraOrthogonal.upVector;
            // Rounding each coordinate to six places lets whole sequences be compared exactly.
            Assert.Equal(new[] { 12.5, -3.0, 4.0 }, new[] { l.x, l.y, l.z }.Select(c => Math.Round(c, 6)));
            // The up vector must come back with the same twist sign that was zoomed to, for both
            // signs of sinTwist.
            Assert.Equal(new[] { up.x, up.y, up.z }.Select(c => Math.Round(c, 6)), new[] { u.x, u.y, u.z }.Select(c => Math.Round(c, 6)));
        }

        [Fact]
        public void ViewpointOfAPannedFrontViewIsCentredWhereTheViewShows()
        {
            var ed = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor;
            var view = ed.GetCurrentView();
            // An orthogonal view makes SetView3D fill cameraOrthogonal, which the assert below
            // reads.
            view.PerspectiveEnabled = false;
            view.ViewDirection = new Autodesk.AutoCAD.Geometry.Vector3d(0, -1, 0); // looking along +Y, Z up
            view.Target = new Autodesk.AutoCAD.Geometry.Point3d(1, 2, 3);
            view.ViewTwist = 0;
            // The centre point is the pan offset in view coordinates; in this view screen x runs
            // along world X and screen y along world Z.
            view.CenterPoint = new Autodesk.AutoCAD.Geometry.Point2d(0.5, 0.25); // panned right and up
            ed.SetCurrentView(view);
            var taken = new ViewPoint();

            Assert.True(App_Interface.SetView3D(taken, new Settings { maxNumberOfComponents = 100 }));

            Point3D l = taken.cameraOrthogonal.location;
            // The pan shows in X and Z: 1 + 0.5 = 1.5 and 3 + 0.25 = 3.25.
            Assert.Equal(new[] { 1.5, 3.0, 3.25 }, new[] { l.x, l.y, l.z }.Select(c => Math.Round(c, 6)));
        }

        [Fact]
        public void HorizontalClippingPlaneOfAViewpointBecomesASectionThroughIt()
        {
            // An orthogonal camera at (0, -10, 1) looking along +Y with Z up.
            var target = new ViewPoint
            {
                cameraOrthogonal = new CameraOrthogonal(new Point3D(0, -10, 1), new Vector3D(0, 1, 0), new Vector3D(0, 0, 1), 8.0)
            };
            // A plane through (2, 3, 1.5) with normal (0, 0, -1) is the horizontal plane z = 1.5.
            target.clippingPlanes.Add(new bcf::BCF_Manager.ClippingPlane(new Point3D(2, 3, 1.5), new Vector3D(0, 0, -1)));

            App_Interface.ZoomTo3D(target, new Settings { maxNumberOfComponents = 100 }, false);

            var db = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
            using (var tr = db.TransactionManager.StartTransaction())
            {
                // The section manager lists the database's sections; Single fails unless ZoomTo3D
                // left exactly one.
                var manager = (Autodesk.AutoCAD.DatabaseServices.SectionManager)tr.GetObject(db.SectionManagerId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead);
                var section = (Autodesk.AutoCAD.DatabaseServices.Section)tr.GetObject(manager.Single(), Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead);
                // The section line lies in the plane z = 1.5 and has a length.
                Assert.Equal(new[] { 1.5, 1.5 }, section.Boundary.Select(p => Math.Round(p.Z, 6)));
                // A boundary whose two points differ by more than 0.1 rules out a line that
                // collapsed to a point.
                Assert.True((section.Boundary[1] - section.Boundary[0]).Length > 0.1);
            }
        }

        [Fact]
        public void OptionTickedFromTheSettingsShowsInTheContextMenuAndOneClickThereClearsIt()
        {
            var split = new ToolStripSplitButton();
            var item = new ToolStripMenuItem("Save selections");
            split.DropDownItems.Add(item);
            // The item becomes a check item of the split button before the context menu copies the
            // button's items.
            bcf::BCF_Manager.ControlExtension.ToolStripExtension.InitializeCheckItems(split, item);
            using (var menu = new ContextMenuStrip())
            {
                bcf::BCF_Manager.ControlExtension.ToolStripExtension.InitializeCloneMenu(menu, split);
                // The clone of the only drop-down item is the context menu's first entry.
                var clone = (ToolStripMenuItem)menu.Items[0];

                // Checking the original must show as checked on the clone.
                bcf::BCF_Manager.ControlExtension.ToolStripExtension.CheckMenuItem(item, true, true);
                Assert.True(bcf::BCF_Manager.ControlExtension.ToolStripExtension.IsMenuItemChecked(clone));

                // One click on the clone must clear both the clone and the original.
                clone.PerformClick();
                Assert.False(bcf::BCF_Manager.ControlExtension.ToolStripExtension.IsMenuItemChecked(item));
                Assert.False(bcf::BCF_Manager.ControlExtension.ToolStripExtension.IsMenuItemChecked(clone));
            }
        }

        /// <summary>Runs the action while every message box it raises is answered, and returns their captions.</summary>
        static List<string> AnsweringMessageBoxes(Action action)
        {
            // Captions are collected on the UI thread by the tick handler and returned after the
            // action ends.
            var captions = new List<string>();
            // A Windows Forms timer ticks from the message loop, which a modal form's own loop
            // keeps pumping, so ticks fire while the action waits on a box.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Any modal form counts, including one shown with ShowDialog; ToArray takes a
                // snapshot because closing a form changes OpenForms during the loop.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                {
                    captions.Add(box.Text);
                    box.Close();
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // Disposing stops the timer even if the action throws, so it cannot close boxes of
                // later tests.
                timer.Dispose();
            }
            return captions;
        }

        [Fact]
        public void PaletteOpensFromTheHostAndStaysLockedWithoutLicence()
        {
            using (var owner = new Form())
            {
                // The owner is shown first because the palette's view is found among the owner's
                // owned forms.
                owner.Show();
                List<string> boxes = AnsweringMessageBoxes(() => CadHost.Program.Open("BcfPalette", owner));
                // Exactly one visible owned form must exist after opening.
                Form view = owner.OwnedForms.Single(f => f.Visible);
                var palette = TestUtil.Field<DlgMain>(view, "dlgJaltaTra");
                var grid = TestUtil.Field<DataGridView>(palette, "dgvIssues");

                // The title column is matched by the column name held in AppSettings, and it must
                // be visible.
                Assert.Contains(grid.Columns.Cast<DataGridViewColumn>(), c => c.Name == (string)Get("ISSUE_COLUMNNAME_TITLE") && c.Visible);
                // The licence checker is not installed: the palette says so and stays disabled.
                Assert.Contains(ResourceName(16166), boxes);
                // Without the licence checker the palette control is disabled.
                Assert.False(palette.Enabled);
            }
        }

        [Fact]
        public void SearchTextIgnoresCaseAndACSharpPrefixSearchesTitlesOnly()
        {
            DlgMain palette = null;
            // The constructor may raise message boxes, so it runs inside the helper; using then
            // disposes the palette.
            AnsweringMessageBoxes(() => palette = new DlgMain());
            using (palette)
            {
                // A leading "C# " is removed and the rest lower-cased: "C# Wall" gives the filter
                // "wall" and sets the flag that skips searching comments.
                palette.FilterText = "C# Wall";
                Assert.Equal("wall", TestUtil.Field<string>(palette, "_filterText"));
                Assert.True(TestUtil.Field<bool>(palette, "_skipSearchingComments"));

                // Without the prefix the text is only lower-cased, "Door" to "door", and comments
                // are searched again.
                palette.FilterText = "Door";
                Assert.Equal("door", TestUtil.Field<string>(palette, "_filterText"));
                Assert.False(TestUtil.Field<bool>(palette, "_skipSearchingComments"));
            }
        }

        [Fact]
        public void LanguageListHoldsOneCodePerTranslationFileAndServerErrorsGetTheirOwnMessage()
        {
            // The trailing separator is needed because file paths below are built by plain
            // concatenation with the directory.
            string dir = Path.Combine(Path.GetTempPath(), "bcf_" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(dir);
            // Each line holds an error code taken from AppSettings, a comma and its English text.
            File.WriteAllLines(dir + "en.txt", new[]
            {
                Get("ERROR_JALTATRA_CONNECT") + ",Cannot connect to {0}",
                Get("ERROR_JALTATRA_CONNECT_INTERFACE") + ",interface refused",
                Get("ERROR_JALTATRA_CONNECT_GENERIC") + ",access forbidden",
                Get("ERROR_JALTATRA_AUTHENTICATION") + ",wrong password",
                Get("ERROR_DATAMODEL_UNKNOWN") + ",unknown error",
            });
            // An empty translation file still counts as a language.
            File.WriteAllText(dir + "de.txt", "");
            try
            {
                // Codes are the file names without the extension, one per file, expected as de
                // before en.
                Assert.Equal(new[] { "de", "en" }, bcf::PRIVIVEX.Localization.GetLanguageCodeList(dir, ".txt"));

                // Clearing first keeps texts loaded by earlier tests from answering lookups.
                bcf::PRIVIVEX.Localization.ClearText();
                Assert.True(bcf::PRIVIVEX.Localization.LoadLanguageTextFile(dir, "en", dir));
                // Builds a server error text from a string-store entry, the numeric code and
                // trailing server text, and asks AppSettings for the message with the given host.
                string Message(string code) => (string)Call("GetConnectErrorMessage", ResourceName(72724) + " " + code + " Server said no", "bcf.example.org");
                // Code 1 gives the connect text, then the string-store separator, then the
                // interface text.
                Assert.Equal("Cannot connect to bcf.example.org" + ResourceName(16270) + "interface refused", Message("1"));
                // Code 2 appends the generic text directly to the connect text, with no separator
                // between them.
                Assert.Equal("Cannot connect to bcf.example.orgaccess forbidden", Message("2"));
                // Code 3 gives the authentication text after the separator, like code 1.
                Assert.Equal("Cannot connect to bcf.example.org" + ResourceName(16270) + "wrong password", Message("3"));
            }
            finally
            {
                // The loaded texts are cleared again so later tests do not see this test's
                // language.
                bcf::PRIVIVEX.Localization.ClearText();
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void PastedSnapshotThatCannotBeStoredIsNotReportedAsStored()
        {
            // The comment's native object is not there, so storing the snapshot fails.
            Type wrapper = AppSettings.Assembly.GetType("Entities.NativeWrapper", true);
            // GetUninitializedObject makes the wrapper without running its constructor, so it has
            // no native object behind it.
            object comment = System.Runtime.Serialization.FormatterServices.GetUninitializedObject(wrapper);
            // The finalizer is suppressed so it does not run on an object whose constructor never
            // ran.
            GC.SuppressFinalize(comment);
            MethodInfo write = AppSettings.Assembly.GetType("ImageSnapshots.SnapshotIO", true).GetMethod("TryWriteImageSnapshot", All);
            using (var image = new System.Drawing.Bitmap(8, 8))
                Assert.Equal(false, write.Invoke(null, new object[] { comment, image, false }));
        }

        [Fact]
        public void CancelledSettingsDialogKeepsTheStatisticsChoice()
        {
            // The stored choice starts as true so that a cancelled untick can be detected.
            Set("bAllowStatisticsTracking", true);
            using (var form = (Form)Activator.CreateInstance(AppSettings.Assembly.GetType("SettingsUi.SettingsForm", true), true))
            {
                var box = TestUtil.Field<CheckBox>(form, "chkAllowStatisticsTracking");
                // Once the dialog is shown, the click toggles the box and the dialog is cancelled,
                // all before any save could run.
                form.Shown += (s, e) =>
                {
                    TestUtil.Call(box, "OnClick", EventArgs.Empty);
                    form.DialogResult = DialogResult.Cancel;
                };
                // The dialog result must be Cancel; the helper guards against any box the dialog
                // raises.
                AnsweringMessageBoxes(() => Assert.Equal(DialogResult.Cancel, TestUtil.Call(form, "ShowSettingsDialog")));
            }
            // The stored choice must still be true, so cancelling discards the toggled box.
            Assert.Equal(true, Get("bAllowStatisticsTracking"));
        }
    }
}
