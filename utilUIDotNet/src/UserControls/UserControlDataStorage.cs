/*
 * A named-settings strip in which a combo box lists the names the host put into Names, and buttons
 * or a committed choice in the box ask the host to save, load, delete or export a setting. Each
 * request is a DataStorageEventArgs passed to Callback. Only when the host answers true does Raise
 * change Names itself (adding on Save, removing on Delete) and rebuild the box through
 * UpdateNames. An empty name is shown as EmptyText in the box and read back as "" through
 * SelectedText.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CutilDotNet.Translation;
using CutilDotNet.Util;
using utilUIDotNet.Controls;
using utilUIDotNet.Util;

namespace utilUIDotNet.UserControls
{
    /// <summary>
    /// Named stored settings: a box of the names the host gives, and buttons to store the current
    /// settings under the typed name, to load, delete (asked first with ConfirmDelete) and export
    /// the chosen one. Each action reaches the host as DataStorageEventArgs callback.
    /// </summary>
    public class UserControlDataStorage : UserControlBase
    {
        public enum StorageAction
        {
            Save,
            Load,
            Delete,
            Export,
        }

        private readonly ComboBox comboBox = new ComboBox();
        private readonly ControlButton buttonSave = new ControlButton();
        private readonly ControlButton buttonDelete = new ControlButton();
        private readonly ControlButton buttonExport = new ControlButton();
        private string emptyText = "";

        public UserControlDataStorage() : base(false)
        {
            System.Drawing.Size size = utilUI.DpiScale.ScaledSize(utilUI.TinyButtonSize + utilUI.ToolBorderSize);
            foreach (ControlButton button in new[] { buttonExport, buttonDelete, buttonSave })
            {
                button.Dock = DockStyle.Right;
                // The scaled button size plus 4 pixels, so the image has room inside the button
                // border.
                button.Width = size.Width + 4;
                button.ButtonStyle = ButtonStyles.ImageOnly;
                Controls.Add(button);
            }
            buttonSave.Image = utilUI.ResourceImageList.GetBitmap("store_16_", size);
            buttonSave.TooltipText = TrtMsg.Get(TrtMsg.Group.CAD, 2012, "Speichern");
            buttonDelete.Image = utilUI.ResourceImageList.GetBitmap("del_16_", size);
            buttonDelete.TooltipText = TrtMsg.Get(TrtMsg.Group.CAD, 2176, "Löschen");
            buttonExport.Image = utilUI.ResourceImageList.GetBitmap("save_24_", size);
            buttonExport.Visible = false;
            comboBox.Dock = DockStyle.Fill;
            Controls.Add(comboBox);
            // The strip is made exactly one combo box tall.
            Height = comboBox.PreferredHeight;
            // Save passes the raw typed text, not SelectedText, so EmptyText typed into the box is
            // not mapped back to "" here.
            buttonSave.Click += (s, e) => Raise(StorageAction.Save, comboBox.Text);
            buttonDelete.Click += (s, e) => Delete();
            buttonExport.Click += (s, e) => Raise(StorageAction.Export, SelectedText);
            // SelectionChangeCommitted fires only on a choice by the user, so setting Text in code
            // (as UpdateNames does) raises no Load.
            comboBox.SelectionChangeCommitted += (s, e) => Raise(StorageAction.Load, SelectedText);
        }

        /// <summary>The stored names.</summary>
        public List<string> Names { get; } = new List<string>();

        /// <summary>Shown as name of unnamed settings.</summary>
        public string EmptyText
        {
            get { return emptyText; }
            // A null translation becomes "", so emptyText is never null and the comparisons in
            // SelectedText stay simple.
            set { emptyText = TrtMsg.TranslateText(value) ?? ""; }
        }

        public bool ConfirmDelete { get; set; }

        public bool IsExportAvailable
        {
            get { return buttonExport.Visible; }
            set { buttonExport.Visible = value; }
        }

        /// <summary>The chosen name.</summary>
        public string SelectedText
        {
            // With EmptyText "(none)", a box showing "(none)" yields "", and setting "" or null
            // shows "(none)".
            get { return comboBox.Text == emptyText ? "" : comboBox.Text; }
            set { comboBox.Text = string.IsNullOrEmpty(value) ? emptyText : value; }
        }

        /// <summary>Shows the names anew.</summary>
        public void UpdateNames()
        {
            // The shown text is kept across Items.Clear, which can reset it, and is put back
            // afterwards even if the name is no longer listed.
            string selected = comboBox.Text;
            comboBox.Items.Clear();
            foreach (string name in Names)
                comboBox.Items.Add(string.IsNullOrEmpty(name) ? emptyText : name);
            comboBox.Text = selected;
        }

        private void Delete()
        {
            string name = SelectedText;
            // Without ConfirmDelete the delete is raised at once; with it, any answer but Yes
            // cancels.
            if (ConfirmDelete && MessageControl.ShowYesNo(name, TrtMsg.Get(TrtMsg.Group.CAD, 2176, "Löschen")) != DialogResult.Yes)
                return;
            Raise(StorageAction.Delete, name);
        }

        private void Raise(StorageAction action, string name)
        {
            // A false answer from the host leaves Names and the box unchanged.
            if (Callback(new DataStorageEventArgs(action, name)))
            {
                // Saving a name already in Names does not add it twice; Load and Export only
                // refresh the box.
                if (action == StorageAction.Save && !Names.Contains(name))
                    Names.Add(name);
                else if (action == StorageAction.Delete)
                    Names.Remove(name);
                UpdateNames();
            }
        }

        /// <summary>A stored-settings action: what to do with which name.</summary>
        public class DataStorageEventArgs : DotNetCallbackArgs
        {
            public DataStorageEventArgs(StorageAction action, string name)
            {
                Action = action;
                Name = name;
                // A null name is passed to the callback parameter as "", while Name keeps the
                // null.
                AddParam(new DotNetCallbackArgsParamString("Name", name ?? ""));
            }

            public StorageAction Action { get; }
            public string Name { get; }
        }
    }
}
