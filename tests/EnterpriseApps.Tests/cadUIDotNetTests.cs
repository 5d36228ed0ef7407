using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using cadUIDll;
using cadUIDotNet.Dialogs.Customize;
using cadUIDotNet.Dialogs.Files;
using cadUIDotNet.Manager;
using cadUIDotNet.Property;
using cadUIDotNet.Settings;
using CadHost;
using CutilDotNet.Util;
using Microsoft.Win32;
using utilUIDotNet.Controls.Basic;
using Xunit;

namespace EnterpriseApps.Tests
{
    public class cadUIDotNetTests
    {
        static T Find<T>(Control parent) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                if (c is T t) return t;
                T inner = Find<T>(c);
                if (inner != null) return inner;
            }
            return null;
        }

        static Form Owner()
        {
            var owner = new Form();
            owner.Show();
            return owner;
        }

        [Fact]
        public void DialogEntriesOpen()
        {
            foreach (string name in new[] { "LicenseExpired", "FilesSave", "SelectDataSet", "InputAssistant", "SelectionAssistant", "TextAssistant", "Commands", "Attribute", "Customize", "ExtAssembly" })
                using (var owner = Owner())
                {
                    Program.Open(name, owner);
                    Assert.True(owner.OwnedForms.Any(f => f.Visible), name);
                }
        }

        [Fact]
        public void LayerManagerShowsLayersAndPassesToolStripClicksToItsManager()
        {
            using (var owner = Owner())
            {
                Program.Open("MgrLayer", owner);
                var mgr = (HostMgr)CadUIDllEntries.Managers["MgrLayer"];
                var form = (FormMgrLayer)mgr.GetFormMgrBase();
                Assert.Equal(new[] { "Wände", "Außenwände", "Innenwände", "Decken" }, form.TreeLayer.AllItemList.Cast<UserControlElementTreeMgrLayerItemData>().Select(i => i.Text));
                var strip = form.Controls.OfType<ControlToolStrip>().First();
                strip.Items[1].PerformClick();
                var click = mgr.Received.Select(r => r.Args).OfType<ControlToolStrip.ControlToolStripItemEventArgs>().Single();
                Assert.Equal(1, click.Command);
                Assert.True(click.Handled);
            }
        }

        [Fact]
        public void StoreyManagerSwitchesBetweenTableAndTree()
        {
            using (var owner = Owner())
            {
                Program.Open("MgrStorey", owner);
                var form = (FormMgrStorey)CadUIDllEntries.Managers["MgrStorey"].GetFormMgrBase();
                form.DisplayStyle = FormMgrStorey.DisplayStyleType.Tree;
                Assert.True(form.Tree.Visible && !form.Table.Visible);
                form.DisplayStyle = FormMgrStorey.DisplayStyleType.Table;
                Assert.True(form.Table.Visible && !form.Tree.Visible);
                Assert.Equal(4, form.Table.Items.Count);
            }
        }

        [Fact]
        public void PropertyManagerCommitsChangedRowsOnOkAndReportsCancel()
        {
            using (var owner = Owner())
            {
                Program.Open("MgrProperty", owner);
                var form = ((MgrProperty)CadUIDllEntries.Managers["MgrProperty"]).GetFormMgrProperty();
                var callbacks = new List<DotNetCallbackArgs>();
                form.CallbackEvent += (s, a) => callbacks.Add(a);
                var rows = form.Tree.AllItemList.OfType<UserControlElementTreeMgrPropertyItemData>().Where(r => r.PropertyItemData != null).ToList();
                var changed = rows.First(r => r.Text == "Anzahl");
                var unchanged = rows.First(r => r.Text == "Name");
                int changedCount = 0, unchangedCount = 0;
                changed.PropertyItemData.ValueChanged += d => changedCount++;
                unchanged.PropertyItemData.ValueChanged += d => unchangedCount++;

                // Return on the row's field opens its text box; OK keeps the typed value and sends the change once more.
                var editor = changed.PropertyItemData.Control;
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(editor, new object[] { new KeyEventArgs(Keys.Return) });
                Find<ControlTextBox>(editor).Text = "7";
                form.PressButtons(0);
                Assert.Equal(7, ((UserControlPropertyValueIntegerData)changed.PropertyItemData).Value);
                Assert.True(changed.Changed);
                Assert.Equal(2, changedCount);
                Assert.Equal(0, unchangedCount);
                Assert.True(callbacks.OfType<UserControlElementTreeMgrProperty.OnOkEventArgs>().Single().Clicked);

                form.PressButtons(1);
                Assert.Single(callbacks.OfType<UserControlElementTreeMgrProperty.OnCancelEventArgs>());
            }
        }

        [Fact]
        public void PropertyRowsHoldTheirEditorData()
        {
            using (var owner = Owner())
            {
                Program.Open("MgrProperty", owner);
                var form = ((MgrProperty)CadUIDllEntries.Managers["MgrProperty"]).GetFormMgrProperty();
                var rows = form.Tree.AllItemList.OfType<UserControlElementTreeMgrPropertyItemData>().Where(r => r.PropertyItemData != null).ToList();
                var kinds = rows.Select(r => r.PropertyItemData.GetType()).ToList();
                Assert.Equal(14, kinds.Distinct().Count());
                // Each editor is a control in its row, right of the row's name; a container's fields sit in its control.
                foreach (var row in rows)
                {
                    var editor = row.PropertyItemData.Control;
                    Assert.True(editor != null && editor.Visible && editor.Parent == row.Control && editor.Left > row.GetTextItem(0).Left, row.Text);
                }
                var surface = (UserControlPropertyContainerBaseData)rows.First(r => r.Text == "Oberfläche").PropertyItemData;
                Assert.All(surface.Items, i => Assert.Same(surface.Control, i.Item.Control.Parent));
                Assert.True(surface.Items.Count(i => i.Item.Control.Visible) > 0);
                var value = new UserControlPropertyValueFloatData { FloatingLength = 2, FillingZeros = 2 };
                value.ValueAsString = " 2.345 ";
                Assert.Equal(2.345, value.Value);
                Assert.Equal("2.35", value.ValueAsString.Replace(',', '.'));
                var number = new UserControlPropertyValueIntegerData { MaxValue = 10 };
                number.ValueAsString = "12";
                Assert.False(number.Valid);
                Assert.Equal(0, number.Value);
            }
        }

        [Fact]
        public void PropertyRowsTakeTheMouse()
        {
            using (var owner = Owner())
            {
                Program.Open("MgrProperty", owner);
                var form = ((MgrProperty)CadUIDllEntries.Managers["MgrProperty"]).GetFormMgrProperty();
                foreach (var row in form.Tree.AllItemList.OfType<UserControlElementTreeMgrPropertyItemData>())
                {
                    TestUtil.Call(row.Control, "OnMouseEnter", EventArgs.Empty);
                    TestUtil.Call(row.Control, "OnMouseLeave", EventArgs.Empty);
                }
            }
        }

        [Fact]
        public void DataSetPickerFiltersByNameAndReturnsTheChosenNodes()
        {
            var tree = new PropertyDataSetTree();
            var walls = new PropertyDataSetNode { Name = "Wände" };
            walls.Items.Add(new PropertyDataSetNode { Name = "Außenwand" });
            tree.Items.Add(walls);
            tree.Items.Add(new PropertyDataSetNode { Name = "Decke" });
            using (var form = new FormSelectDataSet())
            {
                form.Show();
                form.LoadData(tree);
                var view = TestUtil.Field<TreeView>(form, "controlTreeViewDataSet");
                Assert.Equal(2, view.Nodes.Count);
                TestUtil.Field<TextBox>(form, "controlTextBoxFilter").Text = "außen";
                Assert.Equal("Wände", view.Nodes.Cast<TreeNode>().Single().Text);
                Assert.Equal("Außenwand", view.Nodes[0].Nodes[0].Text);
            }
        }

        [Fact]
        public void SaveAsPromptReturnsTheNameOrNothingOnCancel()
        {
            using (var form = new FormFilesSave("Speichern", "Name", "OK", "Abbrechen", "Plan", false))
            {
                form.Show();
                TestUtil.Field<TextBox>(form, "controlTextBoxSave").Text = "Plan 2";
                TestUtil.Field<Button>(form, "buttonOk").PerformClick();
                Assert.Equal("Plan 2", form.FileText);
            }
            using (var form = new FormFilesSave("Speichern", "Name", "OK", "Abbrechen", "Plan", false))
            {
                form.Show();
                TestUtil.Field<Button>(form, "buttonCancel").PerformClick();
                Assert.Equal("", form.FileText);
            }
        }

        [Fact]
        public void ShortcutPageAsksTheProgramForTheKeyText()
        {
            using (var owner = Owner())
            {
                Program.Open("Customize", owner);
                var page = Find<UserControlCustomizePageAccelerator>(owner.OwnedForms.OfType<FormCustomizeTabControl>().Single());
                // The key as the page's key hook read it.
                page.GetType().GetField("accel", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(page, "Ctrl+S");
                page.TextBoxAccelTextChanged();
                Assert.Contains(CadUIDotNetEntries.Received, r => r.Args is UserControlCustomizePageAccelerator.AccelTextChangedEventArgs);
                Assert.Equal("Ctrl+S", TestUtil.Field<TextBox>(page, "controlTextBoxAccel").Text);
            }
        }

        [Fact]
        public void WelcomeScreenListsRecentFilesAndTemplatesOfTheLine()
        {
            string dir = Path.Combine(Path.GetTempPath(), "welcome_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string recent = Path.Combine(dir, "haus.d"), template = Path.Combine(dir, "vorlage.d");
            File.WriteAllText(recent, "");
            File.WriteAllText(template, "");
            using (var key = Registry.CurrentUser.CreateSubKey(@"Software\EVNEDEX\ELITECAD\1400\ar"))
                key.SetValue("RecentArg1", recent);
            var form = new FormWelcomeScreen { TemplatePath = dir, InstallPathU = dir };
            try
            {
                form.SetBranche("ar", "", false);
                form.Init();
                form.Show();
                var lists = new List<ListView>();
                foreach (var page in new[] { "tabPageRecentlyUsedFiles", "tabPageTemplate" })
                    lists.Add(TestUtil.Field<ListView>(TestUtil.Field<object>(form, page), "explorerListView"));
                Assert.Contains(lists[0].Items.Cast<ListViewItem>(), i => (string)i.Tag == recent);
                Assert.Contains(lists[1].Items.Cast<ListViewItem>(), i => (string)i.Tag == template);
                Assert.Equal("ar", form.Branche.ToString());
            }
            finally
            {
                form.DisposeWelcomeScreen();
                Registry.CurrentUser.DeleteSubKeyTree(@"Software\EVNEDEX\ELITECAD\1400\ar");
            }
        }

        [Fact]
        public void ProductLinesChooseTheirWelcomePages()
        {
            Assert.IsType<GEO>(BrancheFactory.GetBranche("GEO", "", false));
            Assert.False(BrancheFactory.GetBranche("geo", "", false).WelcomeScreenInitSettings.InitPageUpdate);
            var viewer = BrancheFactory.GetBranche("viewer", "free", true);
            Assert.Equal("viewer", viewer.ToString());
            Assert.Equal("free", viewer.Module);
            Assert.IsType<AR>(BrancheFactory.GetBranche("xyz", "", false));
        }

        [Fact]
        public void LicenceExpiredDialogOnlyInforms()
        {
            using (var form = new FormLicenseExpired())
            {
                form.Init("ar", true);
                form.Show();
                Assert.True(form.Visible);
            }
        }
    }
}
