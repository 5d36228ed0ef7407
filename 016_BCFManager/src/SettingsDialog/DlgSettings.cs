/*
 * Runs the settings dialog. ShowSettingsDialog loads stored values into the controls, hides the
 * zoom and view groups, shrinks the form, fills the language list, then shows the form modally; on
 * any result but Cancel it saves the tracking flag to the registry. The designer wires OK's Click
 * to btnOK_Click, which passes the e-mail and proxy fields to ProxyConfigStore before the dialog
 * closes. Choosing a particular entry in the language combo can open a file picker and import a
 * language file. That file is checked against the core language file's keys and then copied to the
 * custom language folder. Most state lives in static AppSettings fields shared with the rest of
 * the program.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using AppConfiguration;
using SSK3ZL80NRs3cOaqgjD;

namespace SettingsDialog
{
    internal partial class DlgSettings : Form
    {

        public DlgSettings()
        {
            Launcher.AppStartup.jsmF25bz1pmQM();
            R6VTbBAoLMAPYHbR8di(this);
            InitializeComponent();

            // This runs after InitializeComponent, so the localized texts replace the
            // resource-table texts the designer code set on the same controls.
            ApplyLocalizedTexts();
        }

        /// <summary>
        /// Sets the localized texts of the dialog and its controls.
        /// </summary>
        public void ApplyLocalizedTexts()
        {
            // The caption is a fixed resource string with the localized settings title appended.
            Text = GetResourceText(16100) + PRIVIVEX.Localization.GetText(AppSettings.GUI_SETTINGS);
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
            // The tooltip is a localized format filled with the same address that
            // btnTestConnect_Click tests against.
            toolTip1.SetToolTip(btnTestConnect, PRIVIVEX.Localization.GetText(AppSettings.GUI_TLTP_TEST_CONNECTION, new object[] { AppSettings.TEXT_EMPTY_JALTATRA_ADDRESS }));
        }

        /// <summary>
        /// Looks up a string by numeric id in the shared string table. The designer code uses it
        /// for names and captions, and this file uses it for titles and fixed separators.
        /// </summary>
        internal static string GetResourceText(int id)
        {
            return MessageCatalog.StringTable.K33uONRDcH(id);
        }

        /// <summary>
        /// This handler also runs when ShowSettingsDialog sets SelectedIndex while filling the
        /// list, so the registry save at the end happens then too.
        /// </summary>
        private void cmbLanguages_SelectedIndexChanged(object sender, EventArgs e)
        {
            string newLanguage = null;

            try
            {
                string oldLanguage = AppSettings.sLanguage;
                string oldLanguageName = BCF_Manager.SettingsLanguage.GetLanguageName(oldLanguage);

                newLanguage = BCF_Manager.SettingsLanguage.GetLanguageCode(cmbLanguages.Text);

                // An import is attempted only when the stored language differs from the code
                // compared here and the user picks the entry for that code. If the stored language
                // already equals it, picking it again imports nothing.
                if (!string.IsNullOrEmpty(newLanguage) && !oldLanguage.Equals(GetResourceText(12648)) && newLanguage.Equals(GetResourceText(12648)))
                {
                    // Cancelling the file picker or a failed import restores the previous name in
                    // the combo and resets newLanguage, so the check below sees no change.
                    if (openFileImportLanguage.ShowDialog() != DialogResult.OK)
                    {
                        cmbLanguages.Text = oldLanguageName;
                        newLanguage = oldLanguage;
                    }
                    else if (!ImportLanguage(openFileImportLanguage.FileName))
                    {
                        cmbLanguages.Text = oldLanguageName;
                        newLanguage = oldLanguage;
                    }
                }

                // The message and the assignment happen only for a real change; the save below
                // runs even when nothing changed.
                if (!string.IsNullOrEmpty(newLanguage) && !newLanguage.Equals(oldLanguage))
                {
                    MessageBox.Show(PRIVIVEX.Localization.GetText(AppSettings.TEXT_LANGUAGE_HAS_CHANGED_HOST), GetResourceText(16200), MessageBoxButtons.OK, MessageBoxIcon.Information);

                    AppSettings.sLanguage = newLanguage;
                }

                AppSettings.SaveSettingsToRegistry();
            }
            catch(Exception ex)
            {
                AppSettings.N4qig6XsfY(ex);
            }
        }

        /// <summary>
        /// Shows the settings dialog.
        /// </summary>
        /// <returns>DialogResult</returns>
        public DialogResult ShowSettingsDialog()
        {
            AppSettings.DXCW91cLHY();
            // The fields are filled before the OK state is decided, because that state depends on
            // the loaded e-mail.
            LoadControlValues();

            // This follows the same rule as tb_Email_TextChanged, where blank or whitespace-only
            // text disables OK. That handler runs only when the text actually changes, so the
            // state is set here as well.
            if (tb_Email.Text.Trim().Equals(""))
            {
                btnOK.Enabled = false; //the user can't apply without entering an email

            }
            
            else
            {
                btnOK.Enabled = true;

            }

            // The zoom and view groups are hidden and the form is shortened by the vertical gap
            // between them and the proxy group: at 96 DPI, 271 - 82 = 189 pixels. Because the
            // proxy group, system group and buttons are anchored to the bottom, they move up into
            // the freed space.
            chkStayInOrtho.Checked = false;
            grpZoomTo.Visible = false;
            grpViewName.Visible = false;
            Height = Height - (grpAdvProxy.Location.Y - grpZoomTo.Location.Y);

            chkAllowStatisticsTracking.Visible = false;
            chkAllowStatisticsTracking.Visible = true;

            //Set tracking and languages

            chkAllowStatisticsTracking.Checked = AppSettings.bAllowStatisticsTracking;

            List<string> availableLanguages = new List<string>();

            // languageIndex stays -1 unless the stored language's name is found;
            // defaultLanguageIndex stays 0 unless the fixed default name is found.
            int languageIndex = -1;
            int defaultLanguageIndex = 0;

            try
            {
                availableLanguages = BCF_Manager.SettingsLanguage.GetSortedApplicationLanguageNames();

                cmbLanguages.Items.Clear();
                cmbLanguages.Enabled = true;

                for (int i = 0; i < availableLanguages.Count; i++)
                {
                    cmbLanguages.Items.Add(availableLanguages[i]);

                    // If a name occurs more than once, the last match sets the index.
                    if (availableLanguages[i].Equals(GetResourceText(12720)))
                    {
                        defaultLanguageIndex = i;
                    }

                    if (availableLanguages[i].Equals(BCF_Manager.SettingsLanguage.GetLanguageName(AppSettings.sLanguage)))
                    {
                        languageIndex = i;
                    }
                }

                // Example: with names [A, B, C], the stored language named C and the default name
                // B, SelectedIndex becomes 2. If the stored language's name were not listed, it
                // would be 1.
                if (languageIndex > -1)
                {
                    cmbLanguages.SelectedIndex = languageIndex;
                }
                else
                {
                    cmbLanguages.SelectedIndex = defaultLanguageIndex;
                }
            }
            catch (Exception)
            {

            }

            // A null list from the lookup throws inside the loop and is swallowed above, so both a
            // null and an empty list reach this message. The dialog still opens afterwards with an
            // empty combo.
            if (availableLanguages == null || availableLanguages.Count <= 0)
            {
                MessageBox.Show(GetResourceText(31304), GetResourceText(16200), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            // Only the tracking flag is written here. The e-mail and proxy values were already
            // passed on by btnOK_Click before the form closed.
            if (ShowDialog() != DialogResult.Cancel)
            {
                AppSettings.bAllowStatisticsTracking = chkAllowStatisticsTracking.Checked;
                AppSettings.SaveSettingsToRegistry();

                return DialogResult.OK;
            }

            return DialogResult.Cancel;
        }

        /// <summary>
        /// Fills the controls with the stored settings.
        /// </summary>
        private void LoadControlValues()
        {
            // The proxy fields' enabled state is refreshed explicitly after chkProxyEnabled is
            // set, because CheckedChanged does not fire when the stored value equals the current
            // check state.
            tb_Email.Text = AppSettings.mWS_Params.User_email_OFFLINE;
            txtProxyServer.Text = AppSettings.sProxyServer;
            txtProxyPort.Text = AppSettings.iProxyPort.ToString();
            txtProxyName.Text = AppSettings.sProxyName;
            txtProxyPassword.Text = AppSettings.sProxyPass;
            chkProxyEnabled.Checked = AppSettings.bProxyEnabled;
            CHcKqPEIBe();
            chckProxy.Checked = AppSettings.bProxyUse;
        }

        /// <summary>
        /// Imports a language from a file
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        private bool ImportLanguage(string filePath)
        {
            // Returns false without importing when the file is missing, when either file fails to
            // parse, or when any step throws. The bare catch shows no message.
            if (!File.Exists(filePath))
            {
                MessageBox.Show(PRIVIVEX.Localization.GetText(AppSettings.SETTINGS_IMPORT_LANGUAGE_FILE_DOESNT_EXIST), GetResourceText(16200), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            try
            {
                Dictionary<string, string> coreKeysDIC = new Dictionary<string, string>();
                Dictionary<string, string> importedKeysDIC = new Dictionary<string, string>();

                List<string> missingKeysList;
                List<string> addedKeysList;

                // The core file in the default language folder supplies the reference set of keys.
                // Both files are parsed into key/value dictionaries.
                string[] coreLang = File.ReadAllLines(BCF_Manager.SettingsLanguage.DEFAULT_LANGUAGE_PATH + GetResourceText(12446));

                bool bOK = PRIVIVEX.Localization.LoadText(ref coreLang, ref coreKeysDIC);

                string[] lines = File.ReadAllLines(filePath);

                // The non-short-circuit & parses the imported file even when the core file failed;
                // a failure in either one rejects the import.
                if (!(PRIVIVEX.Localization.LoadText(ref lines, ref importedKeysDIC) & bOK))
                {
                    MessageBox.Show(PRIVIVEX.Localization.GetText(AppSettings.SETTINGS_IMPORT_LANGUAGE_INVALID_FILE), GetResourceText(16200), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // Example: core keys {a, b, c} and imported keys {b, c, d} give missing [a] and
                // added [d].
                missingKeysList = contrastKeys(coreKeysDIC, importedKeysDIC);
                addedKeysList = contrastKeys(importedKeysDIC, coreKeysDIC);

                if (!Directory.Exists(BCF_Manager.SettingsLanguage.CUSTOM_LANGUAGE_PATH))
                {
                    Directory.CreateDirectory(BCF_Manager.SettingsLanguage.CUSTOM_LANGUAGE_PATH);
                }
                
                // The copy overwrites an earlier custom file of the same name. Key differences are
                // only reported and never block the import.
                File.Copy(filePath, BCF_Manager.SettingsLanguage.CUSTOM_LANGUAGE_PATH + GetResourceText(31374), true);

                ShowImportedKeysReview(missingKeysList, addedKeysList, 5);

                // The imported language is stored as active here, so the caller sees it as a
                // change from the old language.
                AppSettings.sLanguage = GetResourceText(12648);

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Builds one warning with a count, a localized caption and up to maxKeys names for each
        /// non-empty list. Nothing is shown when both lists are empty.
        /// </summary>
        private void ShowImportedKeysReview(List<string> missingKeysList, List<string> addedKeysList, uint maxKeys = 5)
        {

            if (missingKeysList.Count > 0 || addedKeysList.Count > 0)
            {
                string strMessageBox = PRIVIVEX.Localization.GetText(AppSettings.SETTINGS_IMPORT_LANGUAGE_REVIEW_KEYS_TITLE) + GetResourceText(22478);

                if (missingKeysList.Count > 0)
                {
                    strMessageBox += missingKeysList.Count.ToString() + GetResourceText(16304);
                    strMessageBox += PRIVIVEX.Localization.GetText(AppSettings.SETTINGS_IMPORT_LANGUAGE_REVIEW_KEYS_MISSING) + GetResourceText(22008);

                    strMessageBox += extractKeysAsString(missingKeysList, maxKeys);
                }

                if (addedKeysList.Count > 0)
                {
                    strMessageBox += addedKeysList.Count.ToString() + GetResourceText(16304);
                    strMessageBox += PRIVIVEX.Localization.GetText(AppSettings.SETTINGS_IMPORT_LANGUAGE_REVIEW_KEYS_NOT_FOUND) + GetResourceText(22008);

                    strMessageBox += extractKeysAsString(addedKeysList, maxKeys);
                }

                strMessageBox += PRIVIVEX.Localization.GetText(AppSettings.SETTINGS_IMPORT_LANGUAGE_REVIEW_KEYS_FOOT_NOTE) + GetResourceText(31398);

                MessageBox.Show(strMessageBox, GetResourceText(16200), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }

        private string extractKeysAsString(List<string> keysList, uint maxKeys)
        {
            string keysString = "";

            // iMax is the smaller of the list size and maxKeys. Example: with 7 keys and maxKeys
            // 5, the first five are listed, each with a fixed prefix and separator. An extra
            // resource string follows because 7 > 5. With 3 keys, all three appear and the extra
            // string is left out.
            uint iMax = keysList.Count < maxKeys ? (uint)keysList.Count : maxKeys;

            for (int i = 0; i < iMax; i++)
            {
                keysString += GetResourceText(31418) + keysList[i] + GetResourceText(22008);
            }

            if (keysList.Count > iMax)
            {
                keysString += GetResourceText(31426);
            }

            keysString += GetResourceText(22008);
            return keysString;
        }

        /// <summary>
        /// Compared keys that are unique in the master dictionary
        /// </summary>
        /// <param name="masterDictionary"></param>
        /// <param name="secondaryDictionary"></param>
        /// <returns></returns>
        private List<string> contrastKeys(Dictionary<string, string> masterDictionary, Dictionary<string, string> secondaryDictionary)
        {
            // Returns the keys of masterDictionary that are absent from secondaryDictionary, in
            // the master's enumeration order; values are ignored. The dictionaries built in
            // ImportLanguage use the default comparer, so keys are matched case-sensitively.
            List<string> uniqueKeysList = new List<string>();

            foreach (KeyValuePair<string, string >keyvaluepair in masterDictionary)
            {
                if (!secondaryDictionary.ContainsKey(keyvaluepair.Key))
                {
                    uniqueKeysList.Add(keyvaluepair.Key);
                }
            }
            return uniqueKeysList;
        }

        /// <summary>
        /// Stores the e-mail address and the proxy settings.
        /// </summary>
        private void updateOptions()
        {
            // The e-mail is trimmed and lower-cased, while the proxy fields, including the port
            // text, are passed exactly as typed.
            ProxyConfigStore.nuPK71LUc9(tb_Email.Text.Trim().ToLower(), txtProxyServer.Text, txtProxyPort.Text, txtProxyName.Text, txtProxyPassword.Text, chkProxyEnabled.Checked);
        }

        #region "Events"

        private void tb_Email_TextChanged(object sender, EventArgs e)
        {
            if (tb_Email.Text.Trim().Equals(""))
            {
                btnOK.Enabled = false;
            }
            else
            {
                btnOK.Enabled = true;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // This runs before the form closes with OK, so the values are passed on before
            // ShowSettingsDialog resumes.
            updateOptions();
        }

        private void txtProxyPort_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != '\b')
            {
                e.Handled = true;
            }
        }

        private void btnTestConnect_Click(object sender, EventArgs e)
        {
            // The typed values are passed on first. The proxy calls below then read their values
            // from AppSettings, not from the text boxes.
            Cursor.Current = Cursors.WaitCursor;

            // iResult stays -1 if any step throws, which leads to the general failure message.
            int iResult = -1;

            try
            {
                updateOptions();

                AppSettings.mDataModel.FEO4LoRayC();

                AppSettings.mDataModel.AFF4xKwThB(AppSettings.sProxyServer, (uint)AppSettings.iProxyPort, AppSettings.sProxyName, AppSettings.sProxyPass);

                // This second proxy call is made only when bProxyUse is set.
                if (AppSettings.bProxyUse)
                {
                    AppSettings.mDataModel.aNP4QXlixV(AppSettings.sProxyServer, (uint)AppSettings.iProxyPort, AppSettings.sProxyName, AppSettings.sProxyPass);
                }

                iResult = AppSettings.mDataModel.V7j4y5ORYW(AppSettings.TEXT_EMPTY_JALTATRA_ADDRESS); 
            }
            catch (Exception ex)
            {
                AppSettings.N4qig6XsfY(ex);
            }

            // The cursor is restored before the result message is shown.
            Cursor.Current = Cursors.Default;

            // 0 gets the success message and 2 gets its own message; every other value, including
            // -1, gets the general connection error.
            switch (iResult)
            {
                case 0:
                    {
                        MessageBox.Show(PRIVIVEX.Localization.GetText(AppSettings.TEXT_CONNECT_TEXT_OK), GetResourceText(16200), MessageBoxButtons.OK, MessageBoxIcon.Information);

                        break;
                    }
                case 2:
                    {
                        MessageBox.Show(PRIVIVEX.Localization.GetText(AppSettings.TEXT_COULD_NOT_CONNECT_AUTH_1), GetResourceText(16200), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    }
                default:
                    {
                        MessageBox.Show(PRIVIVEX.Localization.GetText(AppSettings.ERROR_JALTATRA_CONNECT_JOIN), GetResourceText(16200), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    }
            }
        }

        private void chkStayInOrtho_Click(object sender, EventArgs e)
        {
            // The explanation label follows the check box. ShowSettingsDialog unchecks the box and
            // hides its group, and the designer starts the label hidden.
            lblZoomToExplanation.Visible = chkStayInOrtho.Checked;
        }


        private void chkAllowStatisticsTracking_Click(object sender, EventArgs e)
        {
            // The flag changes in AppSettings as soon as the box is clicked, even if the dialog is
            // later cancelled. It reaches the registry only when a later save runs.
            AppSettings.bAllowStatisticsTracking = chkAllowStatisticsTracking.Checked;
        }

        private void chkProxyEnabled_CheckedChanged(object sender, EventArgs e)
        {
            CHcKqPEIBe();
        }

        /// <summary>
        /// this method enables or disables the panel for the advanced proxy settings 
        /// </summary>
        private void CHcKqPEIBe()
        {
            // Every proxy label and field and the test button follow chkProxyEnabled. The enable
            // box itself, the note label and chckProxy are not touched.
            bool state = chkProxyEnabled.Checked;

            lblProxyHost.Enabled = state;
            lblProxyPort.Enabled = state;
            lblProxyName.Enabled = state;
            lblProxyPassword.Enabled = state;

            txtProxyServer.Enabled = state;
            txtProxyPort.Enabled = state;
            txtProxyName.Enabled = state;
            txtProxyPassword.Enabled = state;
            btnTestConnect.Enabled = state;
        }
        #endregion
    }
}
