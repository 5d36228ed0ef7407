/*
 * Shows a modal settings dialog for an email address, proxy settings, the UI language and a
 * statistics-tracking flag, reading and writing them through the static AppSettings.
 * ShowSettingsDialog is the entry point. It loads current values into the controls, hides the zoom
 * and view-name groups and shrinks the form to match, fills the language list, runs the dialog,
 * and then commits or rolls back the tracking flag. Choosing the language entry that maps to a
 * particular resource code opens a file picker and imports a language file, whose keys are
 * compared against the default language file. Proxy values go through ProxyConnector on OK and
 * before each connection test.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using JaltaTraProxy;
using Messaging;
using Configuration;

namespace SettingsUi
{
    /// <summary>
    /// The constructor builds and localizes the controls. ShowSettingsDialog, not a bare
    /// ShowDialog, loads the stored values before display and restores the tracking flag on Cancel.
    /// </summary>
    internal class SettingsForm : Form
    {
        /// <summary>
        /// Owns the tooltip created in InitializeComponent and is disposed with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private GroupBox grpSettings;
        private TextBox tb_Email;
        private Label lblEmail;
        /// <summary>
        /// Never made visible, but LoadSettings still sets its checked state from
        /// AppSettings.bProxyUse.
        /// </summary>
        private CheckBox chckProxy;
        private CheckBox chkKeepProjection;
        private ToolTip toolTip1;
        private GroupBox grpZoomTo;
        private CheckBox chkStayInOrtho;
        private Label lblZoomToExplanation;
        private GroupBox grpAdvProxy;
        private Button btnTestConnect;
        private TextBox txtProxyPort;
        private Label lblProxyPort;
        private TextBox txtProxyPassword;
        private TextBox txtProxyName;
        private TextBox txtProxyServer;
        private Label lblProxyPassword;
        private Label lblProxyName;
        private Label lblProxyHost;
        private GroupBox grpViewName;
        private Label lblViewName;
        private TextBox txtViewName;
        private Label lblViewExtensionExplanation;
        private GroupBox grpSystem;
        private ComboBox cmbLanguages;
        private OpenFileDialog openFileImportLanguage;
        private Label lblLanguage;
        private Label lblProxy;
        private Label lblAssignedToExplanation;
        private CheckBox chkProxyEnabled;
        private CheckBox chkAllowStatisticsTracking;
        private ComboBox cmbCoordinateBase;
        private Label lblCoordinateBase;

        /// <summary>
        /// Replaces the designer's placeholder texts with localized ones, so it must run after
        /// InitializeComponent. The window title is a resource string followed by the localized
        /// settings caption. The Test tooltip is formatted with the same AppSettings value that
        /// btnTestConnect_Click passes to GetIndex.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ApplyLocalizedTexts()
        {
            Text = GetStringResource(16066) + PRIVIVEX.Localization.GetText(AppSettings.GUI_SETTINGS);
            lblEmail.Text = PRIVIVEX.Localization.GetText(AppSettings.STNG_EMAIL);
            lblAssignedToExplanation.Text = PRIVIVEX.Localization.GetText(AppSettings.STNG_EMAIL_NOTE);
            grpZoomTo.Text = PRIVIVEX.Localization.GetText(AppSettings.GUI_STNG_GROUP_ZOOMTO);
            chkStayInOrtho.Text = PRIVIVEX.Localization.GetText(AppSettings.GUI_LBL_STAY_ORTHO);
            lblZoomToExplanation.Text = PRIVIVEX.Localization.GetText(AppSettings.GUI_LBL_ZOOM_PROJECTION_MODE_EXPLANATION);
            grpViewName.Text = PRIVIVEX.Localization.GetText(AppSettings.GUI_STNG_VIEW);
            lblViewName.Text = PRIVIVEX.Localization.GetText(AppSettings.GUI_LBL_VIEW_EXTENSION);
            lblViewExtensionExplanation.Text = PRIVIVEX.Localization.GetText(AppSettings.GUI_LBL_VIEW_EXPLANATION);
            grpAdvProxy.Text = PRIVIVEX.Localization.GetText(AppSettings.STNG_PROXY_SERVER);
            chkProxyEnabled.Text = PRIVIVEX.Localization.GetText(AppSettings.STNG_ENABLE_PROXY_SERVER);
            lblProxyHost.Text = PRIVIVEX.Localization.GetText(AppSettings.STNG_ADDRESS);
            lblProxyPort.Text = PRIVIVEX.Localization.GetText(AppSettings.STNG_PORT);
            lblProxyName.Text = PRIVIVEX.Localization.GetText(AppSettings.STNG_USERNAME);
            lblProxyPassword.Text = PRIVIVEX.Localization.GetText(AppSettings.STNG_PASSWORD);
            btnTestConnect.Text = PRIVIVEX.Localization.GetText(AppSettings.STNG_TEST);
            lblProxy.Text = PRIVIVEX.Localization.GetText(AppSettings.STNG_PROXY_NOTE);
            grpSystem.Text = PRIVIVEX.Localization.GetText(AppSettings.GUI_GRP_SYSTEM);
            lblLanguage.Text = PRIVIVEX.Localization.GetText(AppSettings.GUI_LBL_LANGUAGE);
            chkAllowStatisticsTracking.Text = PRIVIVEX.Localization.GetText(AppSettings.GUI_LBL_ALLOWSTATISTICSTRACKING);
            chkKeepProjection.Text = PRIVIVEX.Localization.GetText(AppSettings.GUI_LBL_PROJECTION_MODE);
            btnOK.Text = PRIVIVEX.Localization.GetText(AppSettings.GUI_OK);
            btnCancel.Text = PRIVIVEX.Localization.GetText(AppSettings.GUI_CANCEL);
            lblCoordinateBase.Text = PRIVIVEX.Localization.GetText(AppSettings.GUI_LBL_COORDINATE_BASE);
            toolTip1.SetToolTip(btnTestConnect, PRIVIVEX.Localization.GetText(AppSettings.GUI_TLTP_TEST_CONNECTION, new object[] { AppSettings.TEXT_EMPTY_JALTATRA_ADDRESS }));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SettingsForm()
        {
            InitializeComponent();
            ApplyLocalizedTexts();
        }

        /// <summary>
        /// Runs on every selection change, including when ShowSettingsDialog preselects an entry,
        /// so each opening of the dialog also saves settings to the registry. The current language
        /// is captured before any import, so the later comparison still sees a change after
        /// ImportLanguageFile has already updated AppSettings.sLanguage.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cmbLanguages_SelectedIndexChanged(object sender, EventArgs e)
        {
            string languageCode = default(string);
            try
            {
                string currentLanguage = AppSettings.sLanguage;
                string currentLanguageName = BCF_Manager.SettingsLanguage.GetLanguageName(currentLanguage);
                languageCode = BCF_Manager.SettingsLanguage.GetLanguageCode(cmbLanguages.Text);
                // Import is attempted only when the picked entry maps to the resource code and the
                // current language is not already that code. Re-picking it while it is active
                // skips both the import and the change notice.
                if (!string.IsNullOrEmpty(languageCode)
                    && !currentLanguage.Equals(GetStringResource(12614))
                    && languageCode.Equals(GetStringResource(12614)))
                {
                    // Cancelling the picker or a failed import puts the combo back on the current
                    // language name and resets languageCode, so the change block below is skipped.
                    if (openFileImportLanguage.ShowDialog() != DialogResult.OK)
                    {
                        cmbLanguages.Text = currentLanguageName;
                        languageCode = currentLanguage;
                    }
                    else if (!ImportLanguageFile(openFileImportLanguage.FileName))
                    {
                        cmbLanguages.Text = currentLanguageName;
                        languageCode = currentLanguage;
                    }
                }
                // The notice is shown and the new code stored only for a real change. The registry
                // save after it runs in every case, including an unchanged selection.
                if (!string.IsNullOrEmpty(languageCode) && !languageCode.Equals(currentLanguage))
                {
                    MessageBox.Show(PRIVIVEX.Localization.GetText(AppSettings.TEXT_LANGUAGE_HAS_CHANGED_HOST), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    AppSettings.sLanguage = languageCode;
                }
                AppSettings.SaveSettingsToRegistry();
            }
            catch (Exception ex)
            {
                // Errors are passed to AppSettings.HandleIgnoredException and the dialog stays
                // open.
                AppSettings.HandleIgnoredException(ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DialogResult ShowSettingsDialog()
        {
            // Any dialog result other than Cancel is reported to the caller as OK.
            DialogResult result = DialogResult.OK;
            AppSettings.RefreshUserIdentity();
            LoadSettings();
            // The same rule as tb_Email_TextChanged applies. It is checked here because
            // LoadSettings raises TextChanged only when the text actually changes, so an empty
            // stored email would otherwise leave OK enabled.
            if (!tb_Email.Text.Trim().Equals(""))
            {
                btnOK.Enabled = true;
            }
            else
            {
                btnOK.Enabled = false;
            }
            // The zoom and view-name groups are always hidden here, and the stay-in-ortho box is
            // cleared so its explanation label stays hidden.
            chkStayInOrtho.Checked = false;
            grpZoomTo.Visible = false;
            grpViewName.Visible = false;
            // At design positions the zoom group starts at y=82 and the proxy group at y=271, so
            // the form loses 189 pixels. The proxy group, system group and buttons are
            // bottom-anchored, so they move up by the same amount and close the gap.
            Height = Height - (grpAdvProxy.Location.Y - grpZoomTo.Location.Y);
            chkAllowStatisticsTracking.Visible = false;
            chkAllowStatisticsTracking.Visible = true;
            // The checkbox's click handler writes straight into AppSettings, which is why the
            // original value is kept aside before ShowDialog.
            chkAllowStatisticsTracking.Checked = AppSettings.bAllowStatisticsTracking;

            List<string> languages = new List<string>();
            int defaultIndex = 0;
            try
            {
                languages = BCF_Manager.SettingsLanguage.GetSortedApplicationLanguageNames();
                cmbLanguages.Items.Clear();
                cmbLanguages.Enabled = true;
                // selectedIndex marks the entry whose name matches the current language.
                // defaultIndex marks the entry matching a resource name and stays 0 if none does.
                // Example: with items [A, B, C], no match for the current language and C matching
                // the resource name, index 2 is selected.
                int selectedIndex = -1;
                for (int n = 0; n < languages.Count; n++)
                {
                    cmbLanguages.Items.Add(languages[n]);
                    if (languages[n].Equals(GetStringResource(12686)))
                    {
                        defaultIndex = n;
                    }
                    if (languages[n].Equals(BCF_Manager.SettingsLanguage.GetLanguageName(AppSettings.sLanguage)))
                    {
                        selectedIndex = n;
                    }
                }
                // Setting SelectedIndex raises cmbLanguages_SelectedIndexChanged, which saves
                // settings to the registry.
                if (selectedIndex > -1)
                {
                    cmbLanguages.SelectedIndex = selectedIndex;
                }
                else
                {
                    cmbLanguages.SelectedIndex = defaultIndex;
                }
            }
            catch (Exception)
            {
            }
            // Also reached when the language query returns null, since the loop then throws, the
            // exception is swallowed above, and languages stays null.
            if (languages == null || languages.Count <= 0)
            {
                MessageBox.Show("Could not load any Language.", "", MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
            }
            // The OK path stores the checkbox value and saves. Cancel puts back the value captured
            // before the dialog, undoing any writes made by the click handler.
            bool originalStatisticsTracking = AppSettings.bAllowStatisticsTracking;
            if (ShowDialog() != DialogResult.Cancel)
            {
                AppSettings.bAllowStatisticsTracking = chkAllowStatisticsTracking.Checked;
                AppSettings.SaveSettingsToRegistry();
                return result;
            }
            AppSettings.bAllowStatisticsTracking = originalStatisticsTracking;
            result = DialogResult.Cancel;
            return result;
        }

        /// <summary>
        /// Returns true only after the file has been copied into the custom language folder and
        /// AppSettings.sLanguage has been set. A missing file or an unparsable file shows a message
        /// and returns false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ImportLanguageFile(string filePath)
        {
            bool imported = false;
            if (!File.Exists(filePath))
            {
                MessageBox.Show(PRIVIVEX.Localization.GetText(AppSettings.SETTINGS_IMPORT_LANGUAGE_FILE_DOESNT_EXIST), "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            try
            {
                Dictionary<string, string> defaultTexts = new Dictionary<string, string>();
                Dictionary<string, string> importedTexts = new Dictionary<string, string>();
                string[] defaultLines = new string[0];
                // The default language file is read from DEFAULT_LANGUAGE_PATH plus a resource
                // file name. Both files are parsed by LoadText into key-to-text dictionaries.
                defaultLines = File.ReadAllLines(BCF_Manager.SettingsLanguage.DEFAULT_LANGUAGE_PATH + GetStringResource(12412));
                bool defaultLoaded = PRIVIVEX.Localization.LoadText(ref defaultLines, ref defaultTexts);
                string[] importedLines = new string[0];
                importedLines = File.ReadAllLines(filePath);
                // Both parses must succeed. If either fails, the invalid-file message is shown and
                // nothing is copied.
                if (!(PRIVIVEX.Localization.LoadText(ref importedLines, ref importedTexts) & defaultLoaded))
                {
                    MessageBox.Show(PRIVIVEX.Localization.GetText(AppSettings.SETTINGS_IMPORT_LANGUAGE_INVALID_FILE), "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                // Missing keys are those in the default file but absent from the import; unknown
                // keys are the reverse. Neither list blocks the import; both are only reported
                // afterwards.
                List<string> missingKeys = GetMissingKeys(defaultTexts, importedTexts);
                List<string> unknownKeys = GetMissingKeys(importedTexts, defaultTexts);
                if (!Directory.Exists(BCF_Manager.SettingsLanguage.CUSTOM_LANGUAGE_PATH))
                {
                    Directory.CreateDirectory(BCF_Manager.SettingsLanguage.CUSTOM_LANGUAGE_PATH);
                }
                // The import is copied under a fixed resource name with overwrite on, so a new
                // import replaces the previous one. The folder is created first if it is absent.
                File.Copy(filePath, BCF_Manager.SettingsLanguage.CUSTOM_LANGUAGE_PATH + GetStringResource(31538), true);
                ShowReviewKeysMessage(missingKeys, unknownKeys, 5u);
                AppSettings.sLanguage = GetStringResource(12614);
                imported = true;
            }
            catch
            {
                imported = false;
            }
            return imported;
        }

        /// <summary>
        /// Shows nothing when both lists are empty. Otherwise one message is built from a title,
        /// then, for each non-empty list, its count, a localized heading and up to maxKeys entries
        /// from FormatKeyList, then a footnote.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowReviewKeysMessage(List<string> missingKeys, List<string> unknownKeys, uint maxKeys = 5u)
        {
            if (missingKeys.Count > 0 || unknownKeys.Count > 0)
            {
                string message = PRIVIVEX.Localization.GetText(AppSettings.SETTINGS_IMPORT_LANGUAGE_REVIEW_KEYS_TITLE) + GetStringResource(22642);
                if (missingKeys.Count > 0)
                {
                    message = message + missingKeys.Count.ToString() + "\r";
                    message = message + PRIVIVEX.Localization.GetText(AppSettings.SETTINGS_IMPORT_LANGUAGE_REVIEW_KEYS_MISSING) + "\n\r";
                    message += FormatKeyList(missingKeys, maxKeys);
                }
                if (unknownKeys.Count > 0)
                {
                    message = message + unknownKeys.Count.ToString() + "\r";
                    message = message + PRIVIVEX.Localization.GetText(AppSettings.SETTINGS_IMPORT_LANGUAGE_REVIEW_KEYS_NOT_FOUND) + "\n\r";
                    message += FormatKeyList(unknownKeys, maxKeys);
                }
                message = message + PRIVIVEX.Localization.GetText(AppSettings.SETTINGS_IMPORT_LANGUAGE_REVIEW_KEYS_FOOT_NOTE) + "\r\r";
                MessageBox.Show(message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Lists at most maxCount keys in list order, appends " more..." when keys were cut, and
        /// always ends with a line break. Example: 7 keys with maxCount 5 give five entries plus "
        /// more..."; 3 keys give three entries and no suffix.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string FormatKeyList(List<string> keys, uint maxCount)
        {
            string text = "";
            uint count = (uint)keys.Count < maxCount ? (uint)keys.Count : maxCount;
            for (int p = 0; p < count; p++)
            {
                text = text + " -" + keys[p] + "\n\r";
            }
            if (keys.Count > count)
            {
                text += " more...";
            }
            text += "\n\r";
            return text;
        }

        /// <summary>
        /// Returns the keys of source that target lacks, in source enumeration order. Values are
        /// not compared, so a key with different text counts as present.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<string> GetMissingKeys(Dictionary<string, string> source, Dictionary<string, string> target)
        {
            List<string> keys = new List<string>();
            foreach (KeyValuePair<string, string> p in source)
            {
                if (!target.ContainsKey(p.Key))
                {
                    keys.Add(p.Key);
                }
            }
            return keys;
        }

        /// <summary>
        /// btnOK has DialogResult.OK, so after this handler applies the proxy settings the form
        /// closes and ShowSettingsDialog commits and saves.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnOK_Click(object sender, EventArgs e)
        {
            SaveProxySettings();
        }

        /// <summary>
        /// Keeps OK disabled while the email is empty or only whitespace.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void tb_Email_TextChanged(object sender, EventArgs e)
        {
            if (!tb_Email.Text.Trim().Equals(""))
            {
                btnOK.Enabled = true;
            }
            else
            {
                btnOK.Enabled = false;
            }
        }

        /// <summary>
        /// UpdateProxyControls is called explicitly because assigning Checked raises CheckedChanged
        /// only when the value changes. Without the call, the proxy fields could keep their
        /// designer enabled state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadSettings()
        {
            tb_Email.Text = AppSettings.mWS_Params.User_email_OFFLINE;
            txtProxyServer.Text = AppSettings.sProxyServer;
            txtProxyPort.Text = AppSettings.iProxyPort.ToString();
            txtProxyName.Text = AppSettings.sProxyName;
            txtProxyPassword.Text = AppSettings.sProxyPass;
            chkProxyEnabled.Checked = AppSettings.bProxyEnabled;
            UpdateProxyControls();
            chckProxy.Checked = AppSettings.bProxyUse;
        }

        /// <summary>
        /// Shared by OK and Test. The email is trimmed and lower-cased, and the port is passed as
        /// raw text; KeyPress limits typed characters to digits.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SaveProxySettings()
        {
            ProxyConnector.ApplyProxySettings(tb_Email.Text.Trim().ToLower(), txtProxyServer.Text, txtProxyPort.Text,
                txtProxyName.Text, txtProxyPassword.Text,
                chkProxyEnabled.Checked);
        }

        /// <summary>
        /// Every key except digits and Backspace is marked handled, so it never reaches the box.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtProxyPort_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)Keys.Back)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Applies the typed settings first so the test uses them. It then calls Interrupt and
        /// BindValue on the session with the AppSettings proxy values, calls BindOutput only when
        /// bProxyUse is set, and finally calls GetIndex. status starts at -1, so an exception falls
        /// through to the generic failure message; 0 means success and 2 shows the authentication
        /// message.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnTestConnect_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            int status = -1;
            try
            {
                SaveProxySettings();
                ((Session)AppSettings.mDataModel).Interrupt();
                ((Session)AppSettings.mDataModel).BindValue(AppSettings.sProxyServer, (uint)AppSettings.iProxyPort,
                    AppSettings.sProxyName, AppSettings.sProxyPass);
                if (AppSettings.bProxyUse)
                {
                    ((Session)AppSettings.mDataModel).BindOutput(AppSettings.sProxyServer, (uint)AppSettings.iProxyPort,
                        AppSettings.sProxyName, AppSettings.sProxyPass);
                }
                status = ((Session)AppSettings.mDataModel).GetIndex(AppSettings.TEXT_EMPTY_JALTATRA_ADDRESS);
            }
            catch (Exception ex)
            {
                AppSettings.HandleIgnoredException(ex);
            }
            // Placed after the try block, so the cursor is restored even when an exception was
            // caught.
            Cursor.Current = Cursors.Default;
            switch (status)
            {
            case 0:
                MessageBox.Show(PRIVIVEX.Localization.GetText(AppSettings.TEXT_CONNECT_TEXT_OK), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                break;
            case 2:
                MessageBox.Show(PRIVIVEX.Localization.GetText(AppSettings.TEXT_COULD_NOT_CONNECT_AUTH_1), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                break;
            default:
                MessageBox.Show(PRIVIVEX.Localization.GetText(AppSettings.ERROR_JALTATRA_CONNECT_JOIN), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                break;
            }
        }

        /// <summary>
        /// The explanation label is visible only while the box is checked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void chkStayInOrtho_Click(object sender, EventArgs e)
        {
            lblZoomToExplanation.Visible = chkStayInOrtho.Checked;
        }

        /// <summary>
        /// Writes immediately, before the dialog closes; ShowSettingsDialog restores the earlier
        /// value on Cancel.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void chkAllowStatisticsTracking_Click(object sender, EventArgs e)
        {
            AppSettings.bAllowStatisticsTracking = chkAllowStatisticsTracking.Checked;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void chkProxyEnabled_CheckedChanged(object sender, EventArgs e)
        {
            UpdateProxyControls();
        }

        /// <summary>
        /// Every proxy field, its label and the Test button follow chkProxyEnabled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateProxyControls()
        {
            bool enabled = chkProxyEnabled.Checked;
            lblProxyHost.Enabled = enabled;
            txtProxyServer.Enabled = enabled;
            lblProxyPort.Enabled = enabled;
            txtProxyPort.Enabled = enabled;
            lblProxyName.Enabled = enabled;
            txtProxyName.Enabled = enabled;
            lblProxyPassword.Enabled = enabled;
            txtProxyPassword.Enabled = enabled;
            btnTestConnect.Enabled = enabled;
        }

        /// <summary>
        /// The component container, which holds the tooltip, is disposed only on explicit disposal,
        /// before the base cleanup.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The buttons, the proxy and system groups, and both hidden checkboxes are
        /// bottom-anchored, which the height reduction in ShowSettingsDialog relies on.
        /// CancelButton makes Escape close the form with Cancel, and the language picker is
        /// filtered to .lan files.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpSettings = new System.Windows.Forms.GroupBox();
            this.lblAssignedToExplanation = new System.Windows.Forms.Label();
            this.tb_Email = new System.Windows.Forms.TextBox();
            this.lblEmail = new System.Windows.Forms.Label();
            this.chckProxy = new System.Windows.Forms.CheckBox();
            this.chkKeepProjection = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnTestConnect = new System.Windows.Forms.Button();
            this.grpZoomTo = new System.Windows.Forms.GroupBox();
            this.lblZoomToExplanation = new System.Windows.Forms.Label();
            this.chkStayInOrtho = new System.Windows.Forms.CheckBox();
            this.grpAdvProxy = new System.Windows.Forms.GroupBox();
            this.chkProxyEnabled = new System.Windows.Forms.CheckBox();
            this.lblProxy = new System.Windows.Forms.Label();
            this.txtProxyPort = new System.Windows.Forms.TextBox();
            this.lblProxyPort = new System.Windows.Forms.Label();
            this.txtProxyPassword = new System.Windows.Forms.TextBox();
            this.txtProxyName = new System.Windows.Forms.TextBox();
            this.txtProxyServer = new System.Windows.Forms.TextBox();
            this.lblProxyPassword = new System.Windows.Forms.Label();
            this.lblProxyName = new System.Windows.Forms.Label();
            this.lblProxyHost = new System.Windows.Forms.Label();
            this.grpViewName = new System.Windows.Forms.GroupBox();
            this.lblViewExtensionExplanation = new System.Windows.Forms.Label();
            this.txtViewName = new System.Windows.Forms.TextBox();
            this.lblViewName = new System.Windows.Forms.Label();
            this.grpSystem = new System.Windows.Forms.GroupBox();
            this.chkAllowStatisticsTracking = new System.Windows.Forms.CheckBox();
            this.cmbLanguages = new System.Windows.Forms.ComboBox();
            this.lblLanguage = new System.Windows.Forms.Label();
            this.openFileImportLanguage = new System.Windows.Forms.OpenFileDialog();
            this.lblCoordinateBase = new System.Windows.Forms.Label();
            this.cmbCoordinateBase = new System.Windows.Forms.ComboBox();
            this.grpSettings.SuspendLayout();
            this.grpZoomTo.SuspendLayout();
            this.grpAdvProxy.SuspendLayout();
            this.grpViewName.SuspendLayout();
            this.grpSystem.SuspendLayout();
            this.SuspendLayout();
            this.btnOK.AccessibleName = "btnOK";
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(301, 594);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 23);
            this.btnOK.TabIndex = 50;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnCancel.AccessibleName = "btnCancel";
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(387, 594);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 23);
            this.btnCancel.TabIndex = 60;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.grpSettings.AccessibleName = "grpSettings";
            this.grpSettings.Controls.Add(this.lblAssignedToExplanation);
            this.grpSettings.Controls.Add(this.tb_Email);
            this.grpSettings.Controls.Add(this.lblEmail);
            this.grpSettings.Location = new System.Drawing.Point(12, 6);
            this.grpSettings.Name = "grpSettings";
            this.grpSettings.Size = new System.Drawing.Size(454, 70);
            this.grpSettings.TabIndex = 0;
            this.grpSettings.TabStop = false;
            this.lblAssignedToExplanation.AccessibleName = "lblAssignedToExplanation";
            this.lblAssignedToExplanation.BackColor = System.Drawing.Color.Transparent;
            this.lblAssignedToExplanation.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAssignedToExplanation.Location = new System.Drawing.Point(10, 45);
            this.lblAssignedToExplanation.Name = "lblAssignedToExplanation";
            this.lblAssignedToExplanation.Size = new System.Drawing.Size(434, 28);
            this.lblAssignedToExplanation.TabIndex = 11;
            this.lblAssignedToExplanation.Text = "JaltaTra Manager needs your email adress to work properly with offline-files.";
            this.tb_Email.AccessibleName = "tb_Email";
            this.tb_Email.Location = new System.Drawing.Point(136, 19);
            this.tb_Email.Margin = new System.Windows.Forms.Padding(12);
            this.tb_Email.Name = "tb_Email";
            this.tb_Email.Size = new System.Drawing.Size(305, 20);
            this.tb_Email.TabIndex = 10;
            this.tb_Email.TextChanged += new System.EventHandler(this.tb_Email_TextChanged);
            this.lblEmail.AccessibleName = "lblEmail";
            this.lblEmail.Location = new System.Drawing.Point(9, 21);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(120, 13);
            this.lblEmail.TabIndex = 0;
            this.lblEmail.Text = "Email";
            this.chckProxy.AccessibleName = "chckProxy";
            this.chckProxy.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.chckProxy.AutoSize = true;
            this.chckProxy.Location = new System.Drawing.Point(182, 598);
            this.chckProxy.Name = "chckProxy";
            this.chckProxy.Size = new System.Drawing.Size(101, 17);
            this.chckProxy.TabIndex = 30;
            this.chckProxy.Text = "Use Proxy Server";
            this.chckProxy.UseVisualStyleBackColor = true;
            this.chckProxy.Visible = false;
            this.chkKeepProjection.AccessibleName = "chkKeepProjection";
            this.chkKeepProjection.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.chkKeepProjection.Location = new System.Drawing.Point(12, 598);
            this.chkKeepProjection.Name = "chkKeepProjection";
            this.chkKeepProjection.Size = new System.Drawing.Size(237, 17);
            this.chkKeepProjection.TabIndex = 25;
            this.chkKeepProjection.Text = "Keep Current Projection Mode";
            this.chkKeepProjection.UseVisualStyleBackColor = true;
            this.chkKeepProjection.Visible = false;
            this.btnTestConnect.AccessibleName = "btnTestConnect";
            this.btnTestConnect.Location = new System.Drawing.Point(386, 178);
            this.btnTestConnect.Name = "btnTestConnect";
            this.btnTestConnect.Size = new System.Drawing.Size(55, 23);
            this.btnTestConnect.TabIndex = 10;
            this.btnTestConnect.Text = "Test";
            this.btnTestConnect.UseVisualStyleBackColor = true;
            this.btnTestConnect.Click += new System.EventHandler(this.btnTestConnect_Click);
            this.grpZoomTo.AccessibleName = "grpZoomTo";
            this.grpZoomTo.Controls.Add(this.cmbCoordinateBase);
            this.grpZoomTo.Controls.Add(this.lblCoordinateBase);
            this.grpZoomTo.Controls.Add(this.lblZoomToExplanation);
            this.grpZoomTo.Controls.Add(this.chkStayInOrtho);
            this.grpZoomTo.Location = new System.Drawing.Point(12, 82);
            this.grpZoomTo.Name = "grpZoomTo";
            this.grpZoomTo.Size = new System.Drawing.Size(454, 99);
            this.grpZoomTo.TabIndex = 1;
            this.grpZoomTo.TabStop = false;
            this.grpZoomTo.Text = "Zoom To Settings";
            this.lblZoomToExplanation.AccessibleName = "lblZoomToExplanation";
            this.lblZoomToExplanation.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblZoomToExplanation.Location = new System.Drawing.Point(10, 66);
            this.lblZoomToExplanation.Name = "lblZoomToExplanation";
            this.lblZoomToExplanation.Size = new System.Drawing.Size(434, 28);
            this.lblZoomToExplanation.TabIndex = 2;
            this.lblZoomToExplanation.Text = "Note: This option does not always work when navigating to issues created with oth" +
    "er approaches or added inside ";
            this.lblZoomToExplanation.Visible = false;
            this.chkStayInOrtho.AccessibleName = "chkStayInOrtho";
            this.chkStayInOrtho.Location = new System.Drawing.Point(12, 48);
            this.chkStayInOrtho.Name = "chkStayInOrtho";
            this.chkStayInOrtho.Size = new System.Drawing.Size(429, 17);
            this.chkStayInOrtho.TabIndex = 1;
            this.chkStayInOrtho.Text = "Stay in orthographic projection mode while Zooming";
            this.chkStayInOrtho.UseVisualStyleBackColor = true;
            this.chkStayInOrtho.Click += new System.EventHandler(this.chkStayInOrtho_Click);
            this.grpAdvProxy.AccessibleName = "grpAdvProxy";
            this.grpAdvProxy.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.grpAdvProxy.Controls.Add(this.chkProxyEnabled);
            this.grpAdvProxy.Controls.Add(this.lblProxy);
            this.grpAdvProxy.Controls.Add(this.btnTestConnect);
            this.grpAdvProxy.Controls.Add(this.txtProxyPort);
            this.grpAdvProxy.Controls.Add(this.lblProxyPort);
            this.grpAdvProxy.Controls.Add(this.txtProxyPassword);
            this.grpAdvProxy.Controls.Add(this.txtProxyName);
            this.grpAdvProxy.Controls.Add(this.txtProxyServer);
            this.grpAdvProxy.Controls.Add(this.lblProxyPassword);
            this.grpAdvProxy.Controls.Add(this.lblProxyName);
            this.grpAdvProxy.Controls.Add(this.lblProxyHost);
            this.grpAdvProxy.Location = new System.Drawing.Point(12, 271);
            this.grpAdvProxy.Name = "grpAdvProxy";
            this.grpAdvProxy.Size = new System.Drawing.Size(454, 215);
            this.grpAdvProxy.TabIndex = 3;
            this.grpAdvProxy.TabStop = false;
            this.grpAdvProxy.Text = "Advanced Internet Settings";
            this.chkProxyEnabled.AccessibleName = "chkProxyEnabled";
            this.chkProxyEnabled.Location = new System.Drawing.Point(12, 22);
            this.chkProxyEnabled.Name = "chkProxyEnabled";
            this.chkProxyEnabled.Size = new System.Drawing.Size(429, 17);
            this.chkProxyEnabled.TabIndex = 0;
            this.chkProxyEnabled.Text = "Enable Proxy Server";
            this.chkProxyEnabled.UseVisualStyleBackColor = true;
            this.chkProxyEnabled.CheckedChanged += new System.EventHandler(this.chkProxyEnabled_CheckedChanged);
            this.lblProxy.AccessibleName = "lblProxy";
            this.lblProxy.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblProxy.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProxy.Location = new System.Drawing.Point(12, 48);
            this.lblProxy.Name = "lblProxy";
            this.lblProxy.Size = new System.Drawing.Size(429, 49);
            this.lblProxy.TabIndex = 1;
            this.txtProxyPort.Location = new System.Drawing.Point(386, 100);
            this.txtProxyPort.Name = GetStringResource(32516);
            this.txtProxyPort.Size = new System.Drawing.Size(55, 20);
            this.txtProxyPort.TabIndex = 5;
            this.txtProxyPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtProxyPort_KeyPress);
            this.lblProxyPort.AccessibleName = GetStringResource(32544);
            this.lblProxyPort.Location = new System.Drawing.Point(289, 103);
            this.lblProxyPort.Name = GetStringResource(32544);
            this.lblProxyPort.Size = new System.Drawing.Size(91, 13);
            this.lblProxyPort.TabIndex = 4;
            this.lblProxyPort.Text = GetStringResource(32572);
            this.lblProxyPort.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.txtProxyPassword.AccessibleName = GetStringResource(32584);
            this.txtProxyPassword.Location = new System.Drawing.Point(136, 152);
            this.txtProxyPassword.Name = GetStringResource(32584);
            this.txtProxyPassword.PasswordChar = '•';
            this.txtProxyPassword.Size = new System.Drawing.Size(305, 20);
            this.txtProxyPassword.TabIndex = 9;
            this.txtProxyName.AccessibleName = GetStringResource(32620);
            this.txtProxyName.Location = new System.Drawing.Point(136, 126);
            this.txtProxyName.Name = GetStringResource(32620);
            this.txtProxyName.Size = new System.Drawing.Size(305, 20);
            this.txtProxyName.TabIndex = 7;
            this.txtProxyServer.AccessibleName = GetStringResource(32648);
            this.txtProxyServer.Location = new System.Drawing.Point(136, 100);
            this.txtProxyServer.Name = GetStringResource(32648);
            this.txtProxyServer.Size = new System.Drawing.Size(140, 20);
            this.txtProxyServer.TabIndex = 3;
            this.lblProxyPassword.AccessibleName = GetStringResource(32680);
            this.lblProxyPassword.Location = new System.Drawing.Point(9, 155);
            this.lblProxyPassword.Name = GetStringResource(32680);
            this.lblProxyPassword.Size = new System.Drawing.Size(120, 13);
            this.lblProxyPassword.TabIndex = 8;
            this.lblProxyPassword.Text = GetStringResource(32716);
            this.lblProxyName.AccessibleName = GetStringResource(32736);
            this.lblProxyName.Location = new System.Drawing.Point(9, 129);
            this.lblProxyName.Name = GetStringResource(32736);
            this.lblProxyName.Size = new System.Drawing.Size(120, 13);
            this.lblProxyName.TabIndex = 6;
            this.lblProxyName.Text = GetStringResource(32764);
            this.lblProxyHost.AccessibleName = GetStringResource(32784);
            this.lblProxyHost.Location = new System.Drawing.Point(9, 103);
            this.lblProxyHost.Name = GetStringResource(32784);
            this.lblProxyHost.Size = new System.Drawing.Size(120, 13);
            this.lblProxyHost.TabIndex = 2;
            this.lblProxyHost.Text = GetStringResource(32812);
            this.grpViewName.AccessibleName = "grpViewName";
            this.grpViewName.Controls.Add(this.lblViewExtensionExplanation);
            this.grpViewName.Controls.Add(this.txtViewName);
            this.grpViewName.Controls.Add(this.lblViewName);
            this.grpViewName.Location = new System.Drawing.Point(12, 186);
            this.grpViewName.Name = "grpViewName";
            this.grpViewName.Size = new System.Drawing.Size(454, 81);
            this.grpViewName.TabIndex = 2;
            this.grpViewName.TabStop = false;
            this.grpViewName.Text = GetStringResource(32856);
            this.lblViewExtensionExplanation.AccessibleName = "lblViewExtensionExplanation";
            this.lblViewExtensionExplanation.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblViewExtensionExplanation.Location = new System.Drawing.Point(10, 49);
            this.lblViewExtensionExplanation.Name = "lblViewExtensionExplanation";
            this.lblViewExtensionExplanation.Size = new System.Drawing.Size(434, 29);
            this.lblViewExtensionExplanation.TabIndex = 3;
            this.lblViewExtensionExplanation.Text = "New Views will be created with the name \"Issue Video Viewpoint-\" extended by this" +
    " string.";
            this.txtViewName.AccessibleName = GetStringResource(33082);
            this.txtViewName.Location = new System.Drawing.Point(280, 24);
            this.txtViewName.MaxLength = 50;
            this.txtViewName.Name = GetStringResource(33082);
            this.txtViewName.Size = new System.Drawing.Size(164, 20);
            this.txtViewName.TabIndex = 1;
            this.lblViewName.AccessibleName = "lblViewName";
            this.lblViewName.Location = new System.Drawing.Point(9, 27);
            this.lblViewName.Name = "lblViewName";
            this.lblViewName.Size = new System.Drawing.Size(267, 13);
            this.lblViewName.TabIndex = 0;
            this.lblViewName.Text = GetStringResource(33134);
            this.grpSystem.AccessibleName = GetStringResource(33176);
            this.grpSystem.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.grpSystem.Controls.Add(this.chkAllowStatisticsTracking);
            this.grpSystem.Controls.Add(this.cmbLanguages);
            this.grpSystem.Controls.Add(this.lblLanguage);
            this.grpSystem.Location = new System.Drawing.Point(12, 494);
            this.grpSystem.Name = "grpSystem";
            this.grpSystem.Size = new System.Drawing.Size(453, 85);
            this.grpSystem.TabIndex = 4;
            this.grpSystem.TabStop = false;
            this.grpSystem.Text = "System Settings";
            this.chkAllowStatisticsTracking.AccessibleName = "chkAllowStatisticsTracking";
            this.chkAllowStatisticsTracking.Location = new System.Drawing.Point(12, 53);
            this.chkAllowStatisticsTracking.Name = "chkAllowStatisticsTracking";
            this.chkAllowStatisticsTracking.Size = new System.Drawing.Size(429, 17);
            this.chkAllowStatisticsTracking.TabIndex = 11;
            this.chkAllowStatisticsTracking.Text = "Allow usage statistics tracking";
            this.chkAllowStatisticsTracking.UseVisualStyleBackColor = true;
            this.chkAllowStatisticsTracking.Click += new System.EventHandler(this.chkAllowStatisticsTracking_Click);
            this.cmbLanguages.AccessibleName = "cmbLanguages";
            this.cmbLanguages.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLanguages.FormattingEnabled = true;
            this.cmbLanguages.Location = new System.Drawing.Point(280, 22);
            this.cmbLanguages.Name = "cmbLanguages";
            this.cmbLanguages.Size = new System.Drawing.Size(164, 21);
            this.cmbLanguages.TabIndex = 1;
            this.cmbLanguages.SelectedIndexChanged += new System.EventHandler(this.cmbLanguages_SelectedIndexChanged);
            this.lblLanguage.AccessibleName = "lblLanguage";
            this.lblLanguage.Location = new System.Drawing.Point(9, 25);
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.Size = new System.Drawing.Size(262, 13);
            this.lblLanguage.TabIndex = 0;
            this.lblLanguage.Text = "Language";
            this.openFileImportLanguage.Filter = "JaltaTra Manager Language File (*.lan)|*.lan";
            this.openFileImportLanguage.ReadOnlyChecked = true;
            this.openFileImportLanguage.ShowReadOnly = true;
            this.openFileImportLanguage.Title = "Load Language File";
            this.lblCoordinateBase.AccessibleName = "lblCoordinateBase";
            this.lblCoordinateBase.Location = new System.Drawing.Point(9, 22);
            this.lblCoordinateBase.Name = "lblCoordinateBase";
            this.lblCoordinateBase.Size = new System.Drawing.Size(267, 13);
            this.lblCoordinateBase.TabIndex = 3;
            this.lblCoordinateBase.Text = "Coordinate Base";
            this.lblCoordinateBase.Visible = false;
            this.cmbCoordinateBase.AccessibleName = "cmbCoordinateBase";
            this.cmbCoordinateBase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCoordinateBase.FormattingEnabled = true;
            this.cmbCoordinateBase.Location = new System.Drawing.Point(280, 19);
            this.cmbCoordinateBase.Name = "cmbCoordinateBase";
            this.cmbCoordinateBase.Size = new System.Drawing.Size(164, 21);
            this.cmbCoordinateBase.Sorted = false;
            this.cmbCoordinateBase.TabIndex = 4;
            this.cmbCoordinateBase.Visible = false;
            this.AccessibleName = GetStringResource(33702);
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(478, 628);
            this.Controls.Add(this.chckProxy);
            this.Controls.Add(this.grpSystem);
            this.Controls.Add(this.grpViewName);
            this.Controls.Add(this.grpAdvProxy);
            this.Controls.Add(this.grpZoomTo);
            this.Controls.Add(this.chkKeepProjection);
            this.Controls.Add(this.grpSettings);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(BcfManagerResources.Resources.Icon));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = GetStringResource(33702);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.grpSettings.ResumeLayout(false);
            this.grpSettings.PerformLayout();
            this.grpZoomTo.ResumeLayout(false);
            this.grpAdvProxy.ResumeLayout(false);
            this.grpAdvProxy.PerformLayout();
            this.grpViewName.ResumeLayout(false);
            this.grpViewName.PerformLayout();
            this.grpSystem.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Static forwarder to ResourceLookup.GetString, used for control names and texts
        /// throughout the form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetStringResource(int id)
        {
            return ResourceLookup.ResourceLookup.GetString(id);
        }
    }
}
