/*
 * Checks for a program update through the shared UpdateChecker singleton, shows the result in an
 * embedded browser and downloads the update file into the parent form's temp folder. The update
 * button fills the checker's arguments from the parent form, gives it a scheduler for the UI
 * thread, subscribes handleUpdateCheckResult and starts a check unless one is already running. The
 * handler renders the status and, when the result carries a link, stores it and enables the
 * download button. A download runs asynchronously on ControlWebClient; its progress and completion
 * events are passed to the UI thread with Invoke. After a successful download, the user is asked
 * whether to proceed, and a yes calls the parent form's CallDoEndCad. DownloadStatus and
 * GetUpdateExePath expose the download state to the outside.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;
using CutilDotNet.InternetUpdate;
using CutilDotNet.Translation;
using CutilDotNet.Util;
using utilUIDotNet.Controls;

namespace cadUIDotNet.Settings
{
    public class UserControlWelcomePageUpdate : utilUIDotNet.UserControls.UserControlBase
    {
        /// <summary>
        /// Set to NotActive at construction and Active when a download starts. It becomes
        /// FinishedFail or FinishedSuccess on completion, but stays Active if completion reports no
        /// error and FileDownloadSuccessful is false.
        /// </summary>
        public eDownloadStatus DownloadStatus { get; private set; }
        #region Member

        private readonly FormWelcomeScreen parentForm;
        /// <summary>
        /// Set only by handleUpdateCheckResult, when a result carries a download URI.
        /// </summary>
        private Uri downloadLink;
        private ControlWebClient webClient;
        /// <summary>
        /// Temp path of the downloaded file; null until the first download has been started.
        /// </summary>
        private string downloadTempFile;

        private System.ComponentModel.IContainer components = null;
        private ControlWebBrowser browserUpdatePage;
        private ControlPanel controlPanelButtons;
        private ControlFlatButton controlFlatButtonUpdate;
        private ControlFlatButton controlFlatButtonDownload;
        private System.Windows.Forms.ProgressBar downloadProgressBar;

        #endregion

        #region Class Methods

        public UserControlWelcomePageUpdate(FormWelcomeScreen parentForm)
        {
            this.parentForm = parentForm;
            this.InitializeComponent();
            // Stays disabled until a check result supplies a download link.
            this.controlFlatButtonDownload.Enabled = false;
            this.downloadProgressBar.Visible = false;
            this.downloadProgressBar.Maximum = 100;
            this.DownloadStatus = eDownloadStatus.NotActive;
            this.browserUpdatePage.DisplayHtml = this.GetEmptyPage();
            this.webClient = new ControlWebClient();
            // Both handlers are attached once and stay attached for the control's lifetime.
            this.webClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(this.WebClientDownloadProgressChanged);
            this.webClient.DownloadFileCompleted += new AsyncCompletedEventHandler(this.WebClientDownloadCompleted);
            this.browserUpdatePage.AllowWebBrowserDrop = false;
        }

        protected override void Dispose(bool disposing)
        {
            // The singleton outlives this control, so the handler must be removed here or the
            // checker would keep calling into a disposed control.
            UpdateChecker.GetInstance().UpdateCheckFinished -= this.handleUpdateCheckResult;
            if (disposing)
                this.components?.Dispose();

            base.Dispose(disposing);
        }

        private void updateButton_Click(object sender, EventArgs e)
        {
            // Disabled to stop repeated clicks; handleUpdateCheckResult turns it back on when a
            // result arrives.
            this.controlFlatButtonUpdate.Enabled = false;

            UpdateChecker checker = UpdateChecker.GetInstance();
            checker.updateArguments = this.GetUpdateCheckArguments();
            // Captured from the click handler's UI-thread context so the checker can deliver its
            // result on that thread.
            checker.TaskScheduler = TaskScheduler.FromCurrentSynchronizationContext();
            // Removing before adding keeps exactly one subscription, however often the button is
            // clicked.
            checker.UpdateCheckFinished -= this.handleUpdateCheckResult;
            checker.UpdateCheckFinished += this.handleUpdateCheckResult;

            // If a check is already running, none is started; the handler just subscribed receives
            // that check's result.
            if (!checker.UpdateCheckInProgress)
                checker.CheckForUpdateAsync();
        }

        public void DisplayUpdateInformation()
        {
            // Replays the result the singleton has already stored, with no sender.
            this.handleUpdateCheckResult(null, UpdateChecker.GetInstance().UpdateCheckResult);
        }

        private void handleUpdateCheckResult(object updateSender, UpdateChecker.UpdateCheckResultEventArgs updateCheckResult)
        {
            switch (updateCheckResult.Status)
            {
                case UpdateChecker.UpdateStatus.DevEdition:
                    string msg = TrtMsg.Get(TrtMsg.Group.Std, 11672, "Internetupdate in Entwicklungsversion nicht möglich");
                    this.browserUpdatePage.DisplayHtml = this.parentForm.TextToHtml(msg);
                    break;
                case UpdateChecker.UpdateStatus.NotFound:
                    // Even with no release update found, a development update can still enable the
                    // download, while the development info text is shown.
                    if (updateCheckResult.IsDevUpdateAvailable)
                    {
                        this.downloadLink = updateCheckResult.DownloadUri;
                        this.controlFlatButtonDownload.Enabled = true;
                    }

                    this.browserUpdatePage.DisplayHtml = this.parentForm.TextToHtml(updateCheckResult.DevInfoString);
                    break;
                case UpdateChecker.UpdateStatus.Found:
                    this.downloadLink = updateCheckResult.DownloadUri;
                    // A found update shows its info page by navigating to its URL instead of
                    // rendering text.
                    this.browserUpdatePage.Navigate(updateCheckResult.InfoPage);
                    this.controlFlatButtonDownload.Enabled = true;
                    break;
                case UpdateChecker.UpdateStatus.Unknown:
                    this.browserUpdatePage.DisplayHtml = this.parentForm.TextToHtml(TrtMsg.Get(TrtMsg.Group.Std, 11504, "Unbekannte Version"));
                    break;
                case UpdateChecker.UpdateStatus.Error:
                    this.browserUpdatePage.DisplayHtml = this.GetErrorPage();
                    break;
                // Any status not handled above is treated as no update available.
                default:
                    this.browserUpdatePage.DisplayHtml = this.GetNoUpdatesAvailablePage();
                    break;
            }

            // Re-enabled whatever the outcome, so the user can check again.
            this.controlFlatButtonUpdate.Enabled = true;
        }

        private UpdateChecker.UpdateArguments GetUpdateCheckArguments()
        {
            return new UpdateChecker.UpdateArguments()
            {
                InstallPathU = this.parentForm.InstallPathU,
                VersionNumber = this.parentForm.EliteVersion,
                Branche = this.parentForm.Branche.ToString(),
                Language = this.parentForm.Language,
                System = this.parentForm.SystemString,
                UseTestPage = this.parentForm.UseTestPage,
            };
        }

        private void downloadButton_Click(object sender, EventArgs e)
        {
            // A download starts only if none is running and a well-formed link is known.
            if (!this.webClient.IsBusy && this.downloadLink != null && this.downloadLink.IsWellFormedOriginalString())
            {
                this.downloadTempFile = this.parentForm.TempPath + this.downloadLink.ToString().Substring(this.downloadLink.ToString().LastIndexOf('/'));
                this.downloadTempFile = this.downloadTempFile.Replace("&file=", "");
                this.DownloadStatus = eDownloadStatus.Active;
                this.webClient.DownloadFileAsync(this.downloadLink, this.downloadTempFile);
            }
        }

        // Event is called during download of the update
        private void WebClientDownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            // WebClient events may arrive off the UI thread, so Invoke runs the progress-bar
            // update on the control's own thread.
            this.Invoke((Action)(() =>
            {
                this.DownloadProgress(e);
            }));
        }

        private void DownloadProgress(DownloadProgressChangedEventArgs e)
        {
            if (!this.downloadProgressBar.Visible)
                this.downloadProgressBar.Visible = true;
            // ProgressPercentage runs from 0 to 100, which matches the Maximum set in the
            // constructor.
            this.downloadProgressBar.Value = e.ProgressPercentage;
        }

        // Event is called after Download is finished
        private void WebClientDownloadCompleted(object sender, AsyncCompletedEventArgs e)
        {
            this.Invoke((Action)(() =>
            {
                this.OnDownloadCompleted(e);
            }));
        }

        /// <summary>
        /// Checks if the download of the update has completed without errors and if so
        /// asks the user whether the update should be installed.
        /// </summary>
        private void OnDownloadCompleted(AsyncCompletedEventArgs e)
        {
            // The bar is hidden on every outcome, whether success, error or neither.
            this.downloadProgressBar.Visible = false;

            // Check for error
            if (e.Error != null)
            {
                this.DownloadStatus = eDownloadStatus.FinishedFail;
                // The inner exception's message is shown when it is non-empty; otherwise the outer
                // error's message is shown.
                MessageBox.Show((e.Error.InnerException != null && !string.IsNullOrEmpty(e.Error.InnerException.Message)) ? e.Error.InnerException.Message : e.Error.Message, TrtMsg.Get(TrtMsg.Group.Std, 936, "ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                if (this.webClient.FileDownloadSuccessful)
                {
                    this.DownloadStatus = eDownloadStatus.FinishedSuccess;
                    if (MessageBox.Show(TrtMsg.Get(TrtMsg.Group.Std, 11817, "Update installieren?"), TrtMsg.Get(TrtMsg.Group.Std, 11816, "Download erfolgreich"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // Only a yes calls the parent form; the downloaded file's path stays
                        // available through GetUpdateExePath.
                        this.parentForm.CallDoEndCad();
                    }
                }
            }
        }

        public string GetUpdateExePath()
        {
            // Set as soon as a download starts, before it completes, so callers should check
            // DownloadStatus first.
            return this.downloadTempFile;
        }

        private string GetNoUpdatesAvailablePage()
        {
            string htmlString = TrtMsg.Get(TrtMsg.Group.Std, 9154, "Es stehen keine neuen Updates zur Verfügung");
            return this.parentForm.TextToHtml(htmlString);
        }

        private string GetEmptyPage()
        {
            // Empty text passed through TextToHtml gives the blank initial page.
            string htmlString = "";
            return this.parentForm.TextToHtml(htmlString);
        }

        private string GetErrorPage()
        {
            string htmlString = TrtMsg.Get(TrtMsg.Group.Std, 9232, "Fehler bei Verbindungsaufbau!");
            return this.parentForm.TextToHtml(htmlString);
        }

        #endregion Class Methods

        #region Component Designer generated code

        /// <summary>
        /// Lays out the browser to fill the control above a bottom-docked panel holding the
        /// progress bar and the two buttons anchored bottom-right, and wires the buttons' Click
        /// handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.browserUpdatePage = new utilUIDotNet.Controls.ControlWebBrowser();
            this.controlPanelButtons = new utilUIDotNet.Controls.ControlPanel();
            this.downloadProgressBar = new System.Windows.Forms.ProgressBar();
            this.controlFlatButtonDownload = new utilUIDotNet.Controls.ControlFlatButton();
            this.controlFlatButtonUpdate = new utilUIDotNet.Controls.ControlFlatButton();
            this.controlPanelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // browserUpdatePage
            // 
            this.browserUpdatePage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.browserUpdatePage.IsWebBrowserContextMenuEnabled = false;
            this.browserUpdatePage.Location = new System.Drawing.Point(0, 4);
            this.browserUpdatePage.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.browserUpdatePage.MinimumSize = new System.Drawing.Size(18, 15);
            this.browserUpdatePage.Name = "browserUpdatePage";
            this.browserUpdatePage.Size = new System.Drawing.Size(678, 187);
            this.browserUpdatePage.TabIndex = 3;
            this.browserUpdatePage.WebBrowserShortcutsEnabled = false;
            // 
            // controlPanelButtons
            // 
            this.controlPanelButtons.BorderColor = System.Drawing.Color.Empty;
            this.controlPanelButtons.BorderStyle = utilUIDotNet.Controls.BorderStyle.None;
            this.controlPanelButtons.Controls.Add(this.downloadProgressBar);
            this.controlPanelButtons.Controls.Add(this.controlFlatButtonDownload);
            this.controlPanelButtons.Controls.Add(this.controlFlatButtonUpdate);
            this.controlPanelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.controlPanelButtons.Location = new System.Drawing.Point(0, 191);
            this.controlPanelButtons.Name = "controlPanelButtons";
            this.controlPanelButtons.Size = new System.Drawing.Size(678, 30);
            this.controlPanelButtons.TabIndex = 4;
            // 
            // downloadProgressBar
            // 
            this.downloadProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.downloadProgressBar.Location = new System.Drawing.Point(3, 4);
            this.downloadProgressBar.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.downloadProgressBar.Name = "downloadProgressBar";
            this.downloadProgressBar.Size = new System.Drawing.Size(319, 22);
            this.downloadProgressBar.TabIndex = 5;
            // 
            // controlFlatButtonDownload
            // 
            this.controlFlatButtonDownload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.controlFlatButtonDownload.CheckedState = utilUIDotNet.Controls.ControlFlatButton.CheckedStates.Unchecked;
            this.controlFlatButtonDownload.HorizontalOffset = 0;
            this.controlFlatButtonDownload.Image = null;
            this.controlFlatButtonDownload.Location = new System.Drawing.Point(327, 4);
            this.controlFlatButtonDownload.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.controlFlatButtonDownload.Name = "controlFlatButtonDownload";
            this.controlFlatButtonDownload.Size = new System.Drawing.Size(171, 22);
            this.controlFlatButtonDownload.TabIndex = 4;
            this.controlFlatButtonDownload.Text = "CAD#11815#Herunterladen";
            this.controlFlatButtonDownload.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.controlFlatButtonDownload.TooltipText = "";
            this.controlFlatButtonDownload.TransparentColor = System.Drawing.Color.Empty;
            this.controlFlatButtonDownload.Click += new System.EventHandler(this.downloadButton_Click);
            // 
            // controlFlatButtonUpdate
            // 
            this.controlFlatButtonUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.controlFlatButtonUpdate.CheckedState = utilUIDotNet.Controls.ControlFlatButton.CheckedStates.Unchecked;
            this.controlFlatButtonUpdate.HorizontalOffset = 0;
            this.controlFlatButtonUpdate.Image = null;
            this.controlFlatButtonUpdate.Location = new System.Drawing.Point(503, 4);
            this.controlFlatButtonUpdate.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.controlFlatButtonUpdate.Name = "controlFlatButtonUpdate";
            this.controlFlatButtonUpdate.Size = new System.Drawing.Size(171, 22);
            this.controlFlatButtonUpdate.TabIndex = 3;
            this.controlFlatButtonUpdate.Text = "CAD#11401#Updates prüfen";
            this.controlFlatButtonUpdate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.controlFlatButtonUpdate.TooltipText = "";
            this.controlFlatButtonUpdate.TransparentColor = System.Drawing.Color.Empty;
            this.controlFlatButtonUpdate.Click += new System.EventHandler(this.updateButton_Click);
            // 
            // UserControlWelcomePageUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.browserUpdatePage);
            this.Controls.Add(this.controlPanelButtons);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "UserControlWelcomePageUpdate";
            this.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.Size = new System.Drawing.Size(678, 221);
            this.controlPanelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
