/*
 * Tests the host's dialogs and manager windows by opening each one through the program with a
 * shown owner form and then working its controls. Controls are reached through properties, through
 * private fields read by name, or by calling their protected or private handlers by reflection, as
 * a user's click or key would. The tests then check what the form shows or what it sent back to
 * the program. Windows opened by entry name are found among the owner's owned forms or in the
 * registry of open managers. Callbacks that reach the program are read from the last recorded
 * entry.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using cadUIDll;
using cadUIDotNet.Dialogs.Customize;
using cadUIDotNet.Dialogs.Files;
using cadUIDotNet.InputAssistant;
using cadUIDotNet.Manager;
using cadUIDotNet.Property;
using cadUIDotNet.Settings;
using CadHost;
using CutilDotNet.Types;
using CutilDotNet.Util;
using Microsoft.Win32;
using utilUIDotNet.Controls.Basic;
using utilUIDotNet.UserControls;
using utilUIDotNet.UserControls.Basic;
using Xunit;

namespace EnterpriseApps.Tests
{
    public class cadUIDotNetTests
    {
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so the program is started before
        /// every test.
        /// </summary>
        public cadUIDotNetTests() => Program.Start();

        /// <summary>
        /// A depth-first search over the control tree: each child is tested itself before its own
        /// children, and the first match in Controls order wins. Returns null when no nested
        /// control is a T.
        /// </summary>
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

        /// <summary>
        /// The owner is shown before any window is opened with it as owner. The tests dispose it
        /// through using.
        /// </summary>
        static Form Owner()
        {
            var owner = new Form();
            owner.Show();
            return owner;
        }

        /// <summary>Opens the entry as the program does and returns its window.</summary>
        static T Open<T>(string entry, Form owner) where T : Form
        {
            Program.Open(entry, owner);
            // Single fails when the entry opened no window of type T or more than one, so the
            // lookup also checks that exactly one window was opened.
            return owner.OwnedForms.OfType<T>().Single();
        }

        /// <summary>
        /// The args of the most recent call the program received, so reading it right after a click
        /// gives what that click sent.
        /// </summary>
        static DotNetCallbackArgs LastReceived => CadUIDotNetEntries.Received.Last().Args;

        /// <summary>
        /// The third link's text contains the regular download query after opening. After
        /// Init("ar", true) it contains the student download query instead.
        /// </summary>
        [Fact]
        public void LicenceExpiredDialogLinksToThePagesOfTheLine()
        {
            using (var owner = Owner())
            {
                var form = Open<FormLicenseExpired>("LicenseExpired", owner);
                Assert.Contains("download-pelvolin-ar?", TestUtil.Field<string>(form, "LinkAction3"));
                form.Init("ar", true);
                Assert.Contains("download-pelvolin-ar-student?", TestUtil.Field<string>(form, "LinkAction3"));
            }
        }

        [Fact]
        public void InputAssistantShowsDistanceAndAngleOfThePointGiven()
        {
            using (var owner = Owner())
            {
                var form = Open<FormInputAssistant>("InputAssistant", owner);
                // The window is expected to show a point 100 across and 50 up: distance √(100² +
                // 50²) ≈ 111.8034 and angle atan2(50, 100) ≈ 0.4636 radians, both compared to six
                // decimals.
                Assert.Equal(Math.Sqrt(100 * 100 + 50 * 50), form.Distance, 6);
                Assert.Equal(Math.Atan2(50, 100), form.Angle, 6);
            }
        }

        [Fact]
        public void TextAssistantPutsItsRulerAboveTheText()
        {
            using (var owner = Owner())
            {
                var form = Open<FormTextAssistant>("TextAssistant", owner);
                // text at 40, 80 and 400 wide: the ruler and its border of 1 end where the text starts
                Assert.Equal(new Size(402, form.RulerHeight + 3), form.Size);
                // The x position is 39 because the ruler's one-pixel border starts one pixel left
                // of the text at 40. For y, the form top plus the panel's bottom equals 80 − 1, so
                // the border row lies at 79, directly above the text at 80. The width of 402 is
                // the text's 400 plus a border on each side.
                Assert.Equal(new Point(39, 80 - 1 - TestUtil.Field<Panel>(form, "panelRuler").Bottom), form.RelLocation);
            }
        }

        [Fact]
        public void CommandsWindowHandsTheClickedCommandToTheProgram()
        {
            using (var owner = Owner())
            {
                var form = Open<FormCommands>("Commands", owner);
                // Each command is a child control named after the command. Its inner button is
                // clicked, and the command name must arrive in the "Command" parameter.
                TestUtil.Field<Button>(form.Controls.Find("arc", true).Single(), "buttonCommand").PerformClick();
                Assert.Equal("arc", LastReceived.GetStringParamByName("Command").Value);
            }
        }

        [Fact]
        public void CommandsWindowTakesANewListWithFewerImagesAndTipsThanCommands()
        {
            using (var owner = Owner())
            {
                var form = Open<FormCommands>("Commands", owner);
                // Three commands come with one image name and no tips, and SetCommandList must
                // still accept the list.
                Assert.True(form.SetCommandList(new List<string> { "line", "arc", "circle" }, new List<string> { "draw_line_" }, new List<string>(), 2));
                // "circle" has neither an image nor a tip, yet a click on it must still send its
                // name.
                TestUtil.Field<Button>(form.Controls.Find("circle", true).Single(), "buttonCommand").PerformClick();
                Assert.Equal("circle", LastReceived.GetStringParamByName("Command").Value);
            }
        }

        [Fact]
        public void InputAssistantKeepsTheExactValueOfAFieldLeftUnchanged()
        {
            using (var owner = Owner())
            {
                var form = Open<FormInputAssistant>("InputAssistant", owner);
                // The point's x is 12.3456. Leaving the field without an edit must keep that exact
                // value, whatever the field displays.
                form.UpdateContent(new Point3DF(12.3456, 50, 0), new Point3DF(0, 0, 0), new Point3DF(0, 0, 0), 0);
                var x = form.Controls.OfType<UserControlProperty>().Single(p => p.Name == "x");
                // Calls the field's LostFocus handler by name with the field as sender, as if
                // focus had left the field without a change.
                TestUtil.Call(x, "textBoxValue_LostFocus", x, EventArgs.Empty);
                // DeltaUserH must still be 12.3456 to six decimals.
                Assert.Equal(12.3456, form.DeltaUserH, 6);
            }
        }

        [Fact]
        public void AttributeWindowClosedWithSaveAsksTheProgramToStoreIt()
        {
            using (var owner = Owner())
            {
                var form = Open<FormAttribute>("Attribute", owner);
                TestUtil.Field<Button>(form, "buttonSave").PerformClick();
                Assert.IsType<FormAttribute.AttrWindowClosedEventArgs>(LastReceived);
                // Save sends one callback of the attribute window's closed-event type, with both
                // Save and Add set to true.
                Assert.True(LastReceived.GetBoolParamByName("Save").Value && LastReceived.GetBoolParamByName("Add").Value);
            }
        }

        [Fact]
        public void ExternalReferencesAreMarkedByTheirState()
        {
            using (var owner = Owner())
            {
                var form = Open<FormMgrExtAssembly>("ExtAssembly", owner);
                // The rows are taken in display order, and the second column, SubItems[1], holds
                // each reference's state text.
                ListViewItem[] rows = TestUtil.Field<ListView>(form, "controlListView").Items.Cast<ListViewItem>().ToArray();
                Assert.Equal(new[] { "Externe Referenz ist aktuell", "Externe Referenz ist nicht mehr aktuell", "Zeichnung nicht gefunden ( Keine Aktion möglich )" },
                             rows.Select(r => r.SubItems[1].Text));
                // A reference that is no longer current is drawn in dark orange, and one whose
                // drawing is missing is struck through.
                Assert.Equal(Color.DarkOrange, rows[1].ForeColor);
                Assert.True(rows[2].Font.Strikeout);
            }
        }

        [Fact]
        public void LayerManagerAddsRenamesAndSwitchesLayersOfTheDrawing()
        {
            using (var owner = Owner())
            {
                Program.Open("MgrLayer", owner);
                // Managers is keyed by the entry name given to Program.Open.
                var mgr = (HostLayerMgr)CadUIDllEntries.Managers["MgrLayer"];
                var form = (FormMgrLayer)mgr.GetFormMgrBase();
                // The items are read anew at each call, so every assertion sees the tree's current
                // items.
                Func<List<UserControlElementTreeMgrLayerItemData>> rows = () => form.TreeLayer.AllItemList.Cast<UserControlElementTreeMgrLayerItemData>().ToList();
                Assert.Equal(new[] { "Wände", "Außenwände", "Innenwände", "Decken" }, rows().Select(i => i.Text));

                // the tool bar's "Neu": the program adds a layer and hands the list back
                form.Controls.OfType<ControlToolStrip>().First().Items[0].PerformClick();
                // The new layer is expected under the name "Layer 1"; Single fails if it is
                // missing or doubled.
                var added = rows().Single(r => r.Text == "Layer 1");

                // "Umbenennen" starts the row's own renaming; Enter hands the name to the program, which keeps it
                var rename = form.TreeLayer.ContextMenuStripElementItem.Items.OfType<ToolStripMenuItem>().Single(i => Equals(i.Tag, UserControlElementTreeMgrLayerItem.ConstCommandRename));
                // Runs the row's rename command as the context menu would. The tree's idle step is
                // run next, before the edit box is looked up.
                added.Control.ExecuteToolStripDropDownItem(rename);
                TestUtil.Call(form.TreeLayer, "OnIdle");
                var box = added.Control.Controls.OfType<TextBox>().Single();
                box.Text = "Dach";
                // OnKeyDown is protected on Control, so it is invoked by reflection; Return hands
                // the typed name over.
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { new KeyEventArgs(Keys.Return) });
                // "Dach" is expected in fourth place, before "Decken", and the other layers keep
                // their names.
                Assert.Equal(new[] { "Wände", "Außenwände", "Innenwände", "Dach", "Decken" }, rows().Select(i => i.Text));

                // a double click makes the layer the current one
                var walls = rows().Single(r => r.Text == "Außenwände");
                // A left double click (click count 2) one pixel inside the row's first text item.
                // The current layer is shown in bold.
                TestUtil.Call(walls.Control, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, walls.GetTextItem(0).Left + 1, 1, 0));
                Assert.True(rows().Single(r => r.Text == "Außenwände").TextFont.Bold);
            }
        }

        [Fact]
        public void StoreyManagerSwitchesBetweenTableAndTree()
        {
            using (var owner = Owner())
            {
                Program.Open("MgrStorey", owner);
                var mgr = (HostStoreyMgr)CadUIDllEntries.Managers["MgrStorey"];
                var form = (FormMgrStorey)mgr.GetFormMgrBase();
                // the panel's menu, Einstellungen > "Zur Baumansicht wechseln": the program answers with the tree, the command arrives once
                TestUtil.Call(form.Table, "OnMouseClick", new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
                var settings = form.MgrStoreyContextMenu.ControlContextMenuStrip.Items.OfType<ToolStripMenuItem>().Single(i => Equals(i.Tag, MgrStoreyContextMenuCommand.DisplayMenu));
                var tree = settings.DropDownItems.OfType<ToolStripMenuItem>().Single(i => Equals(i.Tag, MgrStoreyContextMenuCommand.TreeView));
                // OnItemClicked is called on the settings submenu with the tree item, as a click
                // in that menu would.
                TestUtil.Call(settings.DropDown, "OnItemClicked", new ToolStripItemClickedEventArgs(tree));
                Assert.True(form.Tree.Visible && !form.Table.Visible);
                // Exactly one drop-down command is recorded by the manager, with the value 1021.
                Assert.Equal(new[] { 1021 }, mgr.Received.Select(r => r.Args).OfType<UserControlElement.ToolStripDropDownItemEventArgs>().Select(a => a.Command));
                // Setting DisplayStyle back to Table switches the views directly, hiding the tree.
                form.DisplayStyle = FormMgrStorey.DisplayStyleType.Table;
                Assert.True(form.Table.Visible && !form.Tree.Visible);
                // the storeys of the drawing's buildings (setting Buildings "Haus:EG,OG")
                Assert.Equal(new[] { "EG", "OG" }, form.Table.Items.Cast<UserControlElementTableMgrStoreyItemData>().Select(i => i.Text));
                // The tree lists the building as an item before its storeys, while the table lists
                // the storeys only.
                Assert.Equal(new[] { "Haus", "EG", "OG" }, form.Tree.AllItemList.Cast<UserControlElementTreeMgrStoreyItemData>().Select(i => i.Text));
            }
        }

        [Fact]
        public void InputAssistantTakesTheTypedValuesAsTheProgramEvaluatesThem()
        {
            using (var owner = Owner())
            {
                Program.Open("InputAssistant", owner);
                var form = owner.OwnedForms.OfType<FormInputAssistant>().Single();
                // Both fields are looked up by control name, x first, so index 0 feeds DeltaUserH
                // and index 1 feeds DeltaUserV.
                var fields = new[] { "x", "y" }.Select(n => form.Controls.OfType<UserControlProperty>().Single(p => p.Name == n)).ToList();
                Assert.All(fields, f => Assert.True(f.Editable));
                fields[0].StringValue = "30";
                fields[1].StringValue = "40";
                // UpdateValue passes the typed texts on, and the evaluated deltas are expected to
                // be 30 and 40.
                fields.ForEach(f => f.UpdateValue());
                Assert.Equal(30, form.DeltaUserH);
                Assert.Equal(40, form.DeltaUserV);
            }
        }

        [Fact]
        public void SelectionAssistantCountsThroughTheObjectsTheProgramChooses()
        {
            using (var owner = Owner())
            {
                Program.Open("SelectionAssistant", owner);
                var form = owner.OwnedForms.OfType<FormSelectionAssistant>().Single();
                var click = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
                // The mouse-up handlers are called directly, with the form as sender and a left
                // click at 0,0.
                TestUtil.Call(form, "controlFlatButtonNext_MouseUp", form, click);
                Assert.Equal(1, form.ChoicedItemIndex);
                TestUtil.Call(form, "controlFlatButtonPrev_MouseUp", form, click);
                // The footer is read from the form's private field after stepping back.
                Assert.Equal("Auswahl 3 von 3", TestUtil.Field<string>(form, "choicedFooter"));
            }
        }

        [Fact]
        public void LibraryManagerShowsTheFoldersAndFilesOfTheLibrary()
        {
            using (var owner = Owner())
            {
                Program.Open("MgrBib", owner);
                var form = (FormMgrBib)CadUIDllEntries.Managers["MgrBib"].GetFormMgrBase();
                // The library root comes from the host's LibraryPath setting, and "Sanitaer" is a
                // folder below it.
                string folder = Path.Combine(Program.HostPath("LibraryPath"), "Sanitaer");
                // Selecting the folder in the folder view must make it the tree's first root and
                // fill the file list with its two entries.
                TestUtil.Field<UserControlFolderView>(form.GetItem(), "userControlFolderView").SelectPath(folder, true);
                Assert.Equal(folder, ((UserControlElementTreeMgrBibItemData)form.Tree.Items[0]).RootPath);
                var files = TestUtil.Field<ControlFileListView>(form.GetItem(), "controlFileListView");
                Assert.Equal(new[] { "Dusche", "Waschbecken" }, files.Items.Cast<ListViewItem>().Select(i => i.Text));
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
                // Counting ValueChanged on both rows shows that only the edited row reports
                // changes.
                changed.PropertyItemData.ValueChanged += d => changedCount++;
                unchanged.PropertyItemData.ValueChanged += d => unchangedCount++;

                // Return on the row's field opens its text box; OK keeps the typed value and sends the change once more.
                var editor = changed.PropertyItemData.Control;
                // Return on the editor opens its text box; the protected OnKeyDown is invoked by
                // reflection.
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(editor, new object[] { new KeyEventArgs(Keys.Return) });
                Find<ControlTextBox>(editor).Text = "7";
                // Index 0 acts as OK here and index 1 as Cancel below, as the callbacks checked
                // after each call show.
                form.PressButtons(0);
                Assert.Equal(7, ((UserControlPropertyValueIntegerData)changed.PropertyItemData).Value);
                Assert.True(changed.Changed);
                // The edited row raises two change events, and the untouched row raises none.
                Assert.Equal(2, changedCount);
                Assert.Equal(0, unchangedCount);
                Assert.True(callbacks.OfType<UserControlElementTreeMgrProperty.OnOkEventArgs>().Single().Clicked);

                form.PressButtons(1);
                // Cancel sends exactly one cancel callback.
                Assert.Single(callbacks.OfType<UserControlElementTreeMgrProperty.OnCancelEventArgs>());
            }
        }

        [Fact]
        public void PropertyEditorDropsTheTypedValueOnEscape()
        {
            using (var owner = Owner())
            {
                Program.Open("MgrProperty", owner);
                var form = ((MgrProperty)CadUIDllEntries.Managers["MgrProperty"]).GetFormMgrProperty();
                var row = form.Tree.AllItemList.OfType<UserControlElementTreeMgrPropertyItemData>().First(r => r.Text == "Anzahl");
                int changedCount = 0;
                row.PropertyItemData.ValueChanged += d => changedCount++;
                var editor = row.PropertyItemData.Control;
                var onKeyDown = typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance);
                onKeyDown.Invoke(editor, new object[] { new KeyEventArgs(Keys.Return) });
                var box = Find<ControlTextBox>(editor);
                box.Text = "7";
                // Escape is sent to the text box itself, not to the editor around it.
                onKeyDown.Invoke(box, new object[] { new KeyEventArgs(Keys.Escape) });
                // the edit would have been taken once the typing paused
                System.Threading.Thread.Sleep(utilUIDotNet.utilUI.Times.AutoCommitValue + 100);
                TestUtil.Call(editor, "OnIdle");
                Assert.Equal(3, ((UserControlPropertyValueIntegerData)row.PropertyItemData).Value);
                Assert.Equal(0, changedCount);
            }
        }

        [Fact]
        public void OptionRowTakesBackAnEarlierText()
        {
            var option = new UserControlPropertyOptionData();
            option.propertyOptionList.AddRange(new[] { "Beton", "Ziegel" });
            option.Text = "Beton";
            option.SelectedIndex = 1;
            // Setting a text that is in the list selects its index. After index 1 was chosen, the
            // text "Beton" moves the selection back to 0.
            option.Text = "Beton";
            Assert.Equal(0, option.SelectedIndex);
            Assert.Equal("Beton", option.Text);
            // the program empties the list: nothing is selected, the text stays
            option.OptionCount = 0;
            // After OptionCount is set to 0, SelectedIndex is −1 and the text stays "Beton".
            Assert.Equal((-1, "Beton"), (option.SelectedIndex, option.Text));
        }

        [Fact]
        public void ObjectDetailKeepsItsViewDepthNamesInStepWithTheProgram()
        {
            using (var owner = Owner())
            {
                Program.Open("MgrObjectDetail", owner);
                var form = (FormMgrObjectDetail)CadUIDllEntries.Managers["MgrObjectDetail"].GetFormMgrBase();
                // The name list is the form's private type control, read by field name.
                var names = TestUtil.Field<UserControlTypeControl>(form, "userControlTypeControlDarstellungsName");
                // the global name, last in the list, is removed: the others are still chosen by name
                form.ViewDepthNameAdd("Entwurf");
                form.GlobalViewDepthName = "Entwurf";
                form.ViewDepthNameDelete("Entwurf");
                form.ViewDepthNameSelect("Standard");
                // "Standard" is the only name left, so it sits at index 0.
                Assert.Equal(0, names.SelectedIndex);
                // the first name can be removed
                form.ViewDepthNameDelete("Standard");
                Assert.Empty(names.Items);
                // the program refills the list
                form.ViewDepthNameAdd("Entwurf");
                // Clear empties the list before "Standard" is added, so "Standard" ends up at
                // index 0 again.
                form.ViewDepthNameClear();
                form.ViewDepthNameAdd("Standard");
                form.ViewDepthNameSelect("Standard");
                Assert.Equal(0, names.SelectedIndex);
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
                // The rows must hold fourteen distinct editor data types, so every kind of editor
                // is placed at least once.
                Assert.Equal(14, kinds.Distinct().Count());
                // Each editor is a control in its row, right of the row's name; a container's fields sit in its control.
                foreach (var row in rows)
                {
                    var editor = row.PropertyItemData.Control;
                    // row.Text is the assertion message, so a failure names the row.
                    Assert.True(editor != null && editor.Visible && editor.Parent == row.Control && editor.Left > row.GetTextItem(0).Left, row.Text);
                }
                var surface = (UserControlPropertyContainerBaseData)rows.First(r => r.Text == "Oberfläche").PropertyItemData;
                // Every field of the container has the container's own control as its parent.
                Assert.All(surface.Items, i => Assert.Same(surface.Control, i.Item.Control.Parent));
                Assert.True(surface.Items.Count(i => i.Item.Control.Visible) > 0);
                var value = new UserControlPropertyValueFloatData { FloatingLength = 2, FillingZeros = 2 };
                // The surrounding spaces are trimmed: Value becomes 2.345, while the text shows
                // two decimals, 2.35.
                value.ValueAsString = " 2.345 ";
                Assert.Equal(2.345, value.Value);
                // A comma is turned into a dot before comparing, so the check holds in cultures
                // that write a decimal comma.
                Assert.Equal("2.35", value.ValueAsString.Replace(',', '.'));
                var number = new UserControlPropertyValueIntegerData { MaxValue = 10 };
                number.ValueAsString = "12";
                Assert.False(number.Valid);
                // 12 exceeds MaxValue 10, so the data is marked invalid and Value stays 0.
                Assert.Equal(0, number.Value);
            }
        }

        /// <summary>
        /// Entering and leaving every row with the mouse must run without an exception; nothing
        /// else is asserted.
        /// </summary>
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
            // The tree has two top nodes: "Wände", holding "Außenwand", and "Decke".
            tree.Items.Add(new PropertyDataSetNode { Name = "Decke" });
            using (var form = new FormSelectDataSet())
            {
                form.Show();
                form.LoadData(tree);
                var view = TestUtil.Field<TreeView>(form, "controlTreeViewDataSet");
                Assert.Equal(2, view.Nodes.Count);
                // The filter "außen" matches "Außenwand" regardless of case. Its parent "Wände"
                // remains as the only top node, and "Decke" drops out.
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
                // Cancel leaves FileText empty even though "Plan" was given to the constructor.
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
                // the key the program gave "Öffnen" (selected first), in the program's key text
                Assert.Equal(new[] { "Ctrl+O" }, TestUtil.Field<ControlListBox>(page, "controlListBoxHotkeys").Items.Cast<ListViewItem>().Select(i => i.Text));
                // The key as the page's key hook read it.
                page.GetType().GetField("accel", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(page, "Ctrl+S");
                page.TextBoxAccelTextChanged();
                Assert.Equal("Ctrl+S", TestUtil.Field<TextBox>(page, "controlTextBoxAccel").Text);
            }
        }

        [Fact]
        public void WelcomeScreenListsRecentFilesAndTemplatesOfTheLine()
        {
            // A unique temp folder for this test; both files are created empty, since only their
            // paths are checked.
            string dir = Path.Combine(Path.GetTempPath(), "welcome_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string recent = Path.Combine(dir, "haus.d"), template = Path.Combine(dir, "vorlage.d");
            File.WriteAllText(recent, "");
            File.WriteAllText(template, "");
            // The recent file is written into the current user's registry key for the line "ar",
            // the line the screen is set to below.
            using (var key = Registry.CurrentUser.CreateSubKey(@"Software\EVNEDEX\ELITECAD\1400\ar"))
                key.SetValue("RecentArg1", recent);
            // The template and install paths point at the temp folder, where the template file
            // lies.
            var form = new FormWelcomeScreen { TemplatePath = dir, InstallPathU = dir };
            try
            {
                form.SetBranche("ar", "", false);
                form.Init();
                form.Show();
                var lists = new List<ListView>();
                foreach (var page in new[] { "tabPageRecentlyUsedFiles", "tabPageTemplate" })
                    lists.Add(TestUtil.Field<ListView>(TestUtil.Field<object>(form, page), "explorerListView"));
                // Each list item carries its full path in Tag. The recent file must be on the
                // recent page, and the template on the template page.
                Assert.Contains(lists[0].Items.Cast<ListViewItem>(), i => (string)i.Tag == recent);
                Assert.Contains(lists[1].Items.Cast<ListViewItem>(), i => (string)i.Tag == template);
            }
            finally
            {
                // The finally block disposes the screen and deletes the registry key even when an
                // assertion fails, so later runs start without the entry.
                form.DisposeWelcomeScreen();
                Registry.CurrentUser.DeleteSubKeyTree(@"Software\EVNEDEX\ELITECAD\1400\ar");
            }
        }
    }
}
