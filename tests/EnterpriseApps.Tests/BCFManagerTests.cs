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
        const BindingFlags All = BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        static readonly Type AppSettings = typeof(App_Interface).Assembly.GetType("Configuration.AppSettings", true);

        static object Get(string name) => AppSettings.GetField(name, All)?.GetValue(null) ?? AppSettings.GetProperty(name, All).GetValue(null);

        static void Set(string name, object value)
        {
            FieldInfo f = AppSettings.GetField(name, All);
            if (f != null) f.SetValue(null, value); else AppSettings.GetProperty(name, All).SetValue(null, value);
        }

        static object Call(string name, params object[] args) => AppSettings.GetMethod(name, All).Invoke(null, args);

        [Fact]
        public void ColumnLayoutFileBelongsToUserAndProjectWhateverTheSpellingOfTheAddress()
        {
            string root = Path.Combine(Path.GetTempPath(), "bcf_" + Guid.NewGuid().ToString("N"));
            string file = PersistentSettingsStorage.Get(root, PersistentSettingsStorage.GeneratePersistUserId("Anna.Berg@example.org"), "5b1c").StorageFilename;

            Assert.Equal(file, PersistentSettingsStorage.Get(root, PersistentSettingsStorage.GeneratePersistUserId("anna.berg@EXAMPLE.org"), "5b1c").StorageFilename);
            Assert.NotEqual(file, PersistentSettingsStorage.Get(root, PersistentSettingsStorage.GeneratePersistUserId("otto.kern@example.org"), "5b1c").StorageFilename);
            Assert.NotEqual(file, PersistentSettingsStorage.Get(root, PersistentSettingsStorage.GeneratePersistUserId("Anna.Berg@example.org"), "77aa").StorageFilename);
            Assert.StartsWith(root, file);
        }

        [Fact]
        public void ProxyPortBoxTakesDigitsAndBackspaceOnly()
        {
            using (var form = (Form)Activator.CreateInstance(AppSettings.Assembly.GetType("SettingsUi.SettingsForm", true), true))
            {
                var port = TestUtil.Field<TextBox>(form, "txtProxyPort");
                bool Refused(char c)
                {
                    var e = new KeyPressEventArgs(c);
                    TestUtil.Call(port, "OnKeyPress", e);
                    return e.Handled;
                }

                Assert.True(Refused('x'));
                Assert.False(Refused('3'));
                Assert.False(Refused('\b'));
            }
        }

        [Fact]
        public void PaletteSettingsSurviveARestartAndTheProxyPasswordIsNotStoredAsTyped()
        {
            // The settings live under the host's per-user software key, whose name comes from the
            // string store; the host has that key.
            string software = ResourceName(71130);
            Registry.CurrentUser.CreateSubKey(software).Dispose();
            Type zoomMode = AppSettings.Assembly.GetType("BCF_Manager.ZoomToMode", true);
            Set("zoomToMode", Enum.Parse(zoomMode, "QuickZoom"));
            Set("isAutoSyncEnabled", true);
            Set("sProxyPass", "s3cret!");
            Call("SaveSettingsToRegistry");

            Set("zoomToMode", Enum.Parse(zoomMode, "FullZoom"));
            Set("isAutoSyncEnabled", false);
            Set("sProxyPass", "");
            Call("LoadPluginSettings");

            Assert.Equal("QuickZoom", Get("zoomToMode").ToString());
            Assert.Equal(true, Get("isAutoSyncEnabled"));
            Assert.Equal("s3cret!", Get("sProxyPass"));
            using (RegistryKey product = Registry.CurrentUser.OpenSubKey(software).OpenSubKey((string)Get("REG_KEY1")).OpenSubKey((string)Get("REG_KEY_JALTATRA")))
                Assert.NotEqual("s3cret!", product.GetValue((string)Get("REG_VALUE_PROXY_PASS")));
        }

        static string ResourceName(int id) => (string)AppSettings.GetMethod("GetResourceString", All).Invoke(null, new object[] { id });

        [Fact]
        public void LicenceServiceDoesNotActivateThePalette()
        {
            Call("InitializeWebServices");
            Assert.False((bool)Call("IsActivated"));
            Assert.False((bool)Call("IsActivationSuccessful"));
        }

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

            App_Interface.ZoomTo3D(target, settings, false);
            var taken = new ViewPoint();
            Assert.True(App_Interface.SetView3D(taken, settings));

            Vector3D d = perspective ? taken.cameraPerspective.direction : taken.cameraOrthogonal.direction;
            Assert.Equal(0.6, d.x, 6);
            Assert.Equal(0.8, d.y, 6);
            Assert.Equal(0.0, d.z, 6);
            if (perspective)
            {
                Assert.Null(taken.cameraOrthogonal);
                Assert.Equal(55.0, taken.cameraPerspective.fieldOfView, 6);
            }
            else
            {
                Assert.Null(taken.cameraPerspective);
                Assert.Equal(8.0, taken.cameraOrthogonal.viewToWorldScale, 6);
                Assert.Equal(12.5, taken.cameraOrthogonal.location.x, 6);
                Assert.Equal(-3.0, taken.cameraOrthogonal.location.y, 6);
                Assert.Equal(4.0, taken.cameraOrthogonal.location.z, 6);
            }
        }

        /// <summary>Runs the action while every message box it raises is answered, and returns their captions.</summary>
        static List<string> AnsweringMessageBoxes(Action action)
        {
            var captions = new List<string>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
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
                timer.Dispose();
            }
            return captions;
        }

        [Fact]
        public void PaletteOpensFromTheHostAndStaysLockedWithoutLicence()
        {
            using (var owner = new Form())
            {
                owner.Show();
                List<string> boxes = AnsweringMessageBoxes(() => CadHost.Program.Open("BcfPalette", owner));
                Form view = owner.OwnedForms.Single(f => f.Visible);
                var palette = TestUtil.Field<DlgMain>(view, "dlgJaltaTra");
                var grid = TestUtil.Field<DataGridView>(palette, "dgvIssues");

                Assert.Contains(grid.Columns.Cast<DataGridViewColumn>(), c => c.Name == (string)Get("ISSUE_COLUMNNAME_TITLE") && c.Visible);
                // The licence checker is not installed: the palette says so and stays disabled.
                Assert.Contains(ResourceName(16166), boxes);
                Assert.False(palette.Enabled);
            }
        }

        static readonly Type IssueEditForm = typeof(App_Interface).Assembly.GetType("IssueEditing.IssueEditForm", true);

        static void SetField(object o, string name, object value) => o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(o, value);

        /// <summary>
        /// Opens the issue form the way the palette does for a new issue. Without the native library
        /// ConfigureIssue stops where it asks the session for the project and cancels; the form is
        /// then shown for the given action with the lists it would fill from the project left empty.
        /// </summary>
        static Form OpenIssueForm(string action)
        {
            var form = (Form)Activator.CreateInstance(IssueEditForm, true);
            Type nativeIssue = IssueEditForm.Assembly.GetType("BCF_Manager.IssueModels.NativeObject", true);
            var issues = (System.Collections.IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(nativeIssue));
            issues.Add(null);
            object[] args = { issues, uint.MaxValue, false, Enum.Parse(AppSettings.GetNestedType("IssueEditAction", All), "AddIssue"), "", null, null, null, null, false, false };
            Assert.Equal(DialogResult.Cancel, TestUtil.Call(form, "ConfigureIssue", args));
            SetField(form, "copyToDoStatus", Enum.Parse(AppSettings.GetNestedType("IssueEditAction", All), action));
            SetField(form, "bLoadingIssue", false);
            // Required-field stars as the form sets them when it has no project: the title only.
            TestUtil.Call(form, "UpdateRequiredMarkers", new object[] { null });
            form.Show();
            return form;
        }

        static void ChooseTypeAreaAndPriority(Form form)
        {
            foreach (string list in new[] { "cmbType", "cmbArea", "cmbPriority" })
            {
                var combo = TestUtil.Field<ComboBox>(form, list);
                combo.Items.Add("first");
                combo.SelectedIndex = 0;
            }
        }

        [Fact]
        public void NewIssueIsSavedOnlyWithTitleAssigneeChoicesAndEveryRequiredField()
        {
            using (Form form = OpenIssueForm("AddIssue"))
            {
                var ok = TestUtil.Field<Button>(form, "btnOk");
                Assert.False(ok.Enabled);
                TestUtil.Field<TextBox>(form, "txtSubjectTopic").Text = "Crack in the slab";
                Assert.False(ok.Enabled);
                TestUtil.Field<ComboBox>(form, "cmbAssignedTo").Text = "Anna Berg";
                Assert.False(ok.Enabled);
                ChooseTypeAreaAndPriority(form);
                Assert.True(ok.Enabled);

                // A starred (required) custom text left empty blocks saving until it is filled.
                TestUtil.Field<Label>(form, "customField3Star").Visible = true;
                TestUtil.Field<TextBox>(form, "customField4TextBox").Text = "B2";
                Assert.False(ok.Enabled);
                TestUtil.Field<TextBox>(form, "customField3TextBox").Text = "Level 3";
                Assert.True(ok.Enabled);
            }
        }

        [Fact]
        public void EditedIssueIsSavedOnlyWhileItDiffersFromTheLoadedOne()
        {
            using (Form form = OpenIssueForm("EditIssue"))
            {
                var subject = TestUtil.Field<TextBox>(form, "txtSubjectTopic");
                var ok = TestUtil.Field<Button>(form, "btnOk");
                subject.Text = "Crack in the slab";
                TestUtil.Field<ComboBox>(form, "cmbAssignedTo").Text = "Anna Berg";
                ChooseTypeAreaAndPriority(form);
                TestUtil.Call(form, "StoreOriginalValues");
                Assert.False(ok.Enabled);

                subject.Text = "Crack in the slab, axis C";
                Assert.True(ok.Enabled);
                TestUtil.Field<TextBox>(form, "txtComment").Text = "Checked on site";
                subject.Text = "Crack in the slab";
                Assert.True(ok.Enabled);
                TestUtil.Field<TextBox>(form, "txtComment").Text = "";
                Assert.False(ok.Enabled);
            }
        }

        [Fact]
        public void PickingALabelCyclesItAndTellsWhichIssuesGainOrLoseIt()
        {
            using (Form form = OpenIssueForm("EditIssue"))
            {
                // Label 4 is set on issue 10 but not on issue 11 of the two issues edited.
                Type checkItem = IssueEditForm.Assembly.GetType("CheckableItems.CheckItem", true);
                object label = Activator.CreateInstance(checkItem, "Leak", 4, true, 2);
                checkItem.GetMethod("SetUsedByAll").Invoke(label, new object[] { 10 });
                object selector = TestUtil.Field<object>(form, "labelItems");
                ((System.Collections.IList)TestUtil.Field<object>(selector, "items")).Add(label);
                TestUtil.Call(form, "FillLabelCombo");
                var picker = TestUtil.Field<ComboBox>(form, "cmbLabels");

                string Changes(int issue)
                {
                    object[] args = { issue, new List<uint>(), new List<uint>() };
                    TestUtil.Call(selector, "CollectVisibilityChanges", args);
                    return "+" + string.Join(",", (List<uint>)args[1]) + " -" + string.Join(",", (List<uint>)args[2]);
                }

                Assert.Equal("+ -", Changes(10));
                Assert.Equal("+ -", Changes(11));
                picker.SelectedIndex = 0;    // mixed -> none: issue 10 loses it
                Assert.Equal("+ -4", Changes(10));
                Assert.Equal("+ -", Changes(11));
                picker.SelectedIndex = 0;    // none -> all: issue 11 gains it
                Assert.Equal("+ -", Changes(10));
                Assert.Equal("+4 -", Changes(11));
                picker.SelectedIndex = 0;    // all -> back to mixed: nothing changes
                Assert.Equal("+ -", Changes(10));
                Assert.Equal("+ -", Changes(11));
            }
        }

        [Fact]
        public void SearchTextIgnoresCaseAndACSharpPrefixSearchesTitlesOnly()
        {
            DlgMain palette = null;
            AnsweringMessageBoxes(() => palette = new DlgMain());
            using (palette)
            {
                palette.FilterText = "C# Wall";
                Assert.Equal("wall", TestUtil.Field<string>(palette, "_filterText"));
                Assert.True(TestUtil.Field<bool>(palette, "_skipSearchingComments"));

                palette.FilterText = "Door";
                Assert.Equal("door", TestUtil.Field<string>(palette, "_filterText"));
                Assert.False(TestUtil.Field<bool>(palette, "_skipSearchingComments"));
            }
        }
    }
}
