/*
 * Shows a fixed-size, topmost info dialog with a module name and version passed in by the caller,
 * plus a GEOPAC release line built from file names on disk. The constructor stores the two strings
 * in static fields, builds the controls and then copies those fields and the result of
 * GetGeopacVersion into the text boxes. GetGeopacVersion scans the folder named by the GEODIR
 * environment variable and turns the newest matching file name into display text.
 */
using System;
using System.IO;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace geoschleppDlg
{
    public class InfodialogForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Static, so every instance shares these two values; each new dialog overwrites them
        /// before Befuelle_Modul_und_Version copies them into the text boxes.
        /// </summary>
        public static string ModulName;
        public static string VersionName;

        private System.Windows.Forms.Button OK_Button;
        private System.Windows.Forms.TextBox TextBox_Modul;
        private System.Windows.Forms.TextBox TextBox_Version;
        private System.Windows.Forms.TextBox TextBox_Copyright;
        private System.Windows.Forms.TextBox TextBox_Firma;
        private System.Windows.Forms.TextBox TextBox_Strasse;
        private System.Windows.Forms.TextBox TextBox_Ort;
        private System.Windows.Forms.TextBox textBox_GEOPAC;
        private System.Windows.Forms.PictureBox PictureBox_Links;
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.Container components;

        public unsafe InfodialogForm(string* szModul, string* szVersion)
        {
            //
            // Erforderlich für Windows Form-Designer-Unterstützung
            //
            bool bFehler = false;
            try
            {
                ModulName = *szModul;
                VersionName = *szVersion;
                this.InitializeComponent();
                Befuelle_Modul_und_Version();

                // Reached only when construction and filling succeeded; if either throws, the flag
                // stays false, the finally block disposes the half-built form, and the exception
                // still propagates.
                bFehler = true;
            }
            finally
            {
                if (bFehler == false)
                {

                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Die verwendeten Ressourcen bereinigen.
        /// </summary>
        private void Komponenten_freigeben()
        {
            if (null != components)
            {
                components.Dispose();
            }
            GC.KeepAlive(this);
        }

        #region Vom Windows Form-Designer generierter Code
        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(geoschleppDlg.InfodialogForm));
            this.OK_Button = new System.Windows.Forms.Button();
            this.TextBox_Modul = new System.Windows.Forms.TextBox();
            this.TextBox_Version = new System.Windows.Forms.TextBox();
            this.TextBox_Copyright = new System.Windows.Forms.TextBox();
            this.TextBox_Firma = new System.Windows.Forms.TextBox();
            this.TextBox_Strasse = new System.Windows.Forms.TextBox();
            this.TextBox_Ort = new System.Windows.Forms.TextBox();
            this.textBox_GEOPAC = new System.Windows.Forms.TextBox();
            this.PictureBox_Links = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox_Links)).BeginInit();
            this.SuspendLayout();
            // 
            // OK_Button
            // 
            this.OK_Button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.OK_Button.Location = new System.Drawing.Point(12, 275);
            this.OK_Button.Margin = new System.Windows.Forms.Padding(4);
            this.OK_Button.Name = "OK_Button";
            this.OK_Button.Size = new System.Drawing.Size(500, 31);
            this.OK_Button.TabIndex = 1;
            this.OK_Button.Text = "OK";
            this.OK_Button.UseVisualStyleBackColor = true;
            this.OK_Button.Click += new System.EventHandler(this.OK_Button_Click);
            // 
            // TextBox_Modul
            // 
            this.TextBox_Modul.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TextBox_Modul.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TextBox_Modul.Location = new System.Drawing.Point(269, 54);
            this.TextBox_Modul.Margin = new System.Windows.Forms.Padding(4);
            this.TextBox_Modul.Name = "TextBox_Modul";
            this.TextBox_Modul.ReadOnly = true;
            this.TextBox_Modul.Size = new System.Drawing.Size(250, 23);
            this.TextBox_Modul.TabIndex = 9;
            this.TextBox_Modul.Text = "Modul";
            this.TextBox_Modul.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TextBox_Version
            // 
            this.TextBox_Version.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TextBox_Version.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TextBox_Version.Location = new System.Drawing.Point(269, 91);
            this.TextBox_Version.Margin = new System.Windows.Forms.Padding(4);
            this.TextBox_Version.Name = "TextBox_Version";
            this.TextBox_Version.ReadOnly = true;
            this.TextBox_Version.Size = new System.Drawing.Size(250, 23);
            this.TextBox_Version.TabIndex = 10;
            this.TextBox_Version.Text = "Version";
            this.TextBox_Version.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TextBox_Copyright
            // 
            this.TextBox_Copyright.BackColor = System.Drawing.SystemColors.Control;
            this.TextBox_Copyright.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TextBox_Copyright.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TextBox_Copyright.Location = new System.Drawing.Point(269, 141);
            this.TextBox_Copyright.Margin = new System.Windows.Forms.Padding(4);
            this.TextBox_Copyright.Multiline = true;
            this.TextBox_Copyright.Name = "TextBox_Copyright";
            this.TextBox_Copyright.ReadOnly = true;
            this.TextBox_Copyright.Size = new System.Drawing.Size(250, 25);
            this.TextBox_Copyright.TabIndex = 11;
            this.TextBox_Copyright.Text = "Copyright © by";
            this.TextBox_Copyright.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TextBox_Firma
            // 
            this.TextBox_Firma.BackColor = System.Drawing.SystemColors.Control;
            this.TextBox_Firma.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TextBox_Firma.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TextBox_Firma.Location = new System.Drawing.Point(269, 191);
            this.TextBox_Firma.Margin = new System.Windows.Forms.Padding(4);
            this.TextBox_Firma.Multiline = true;
            this.TextBox_Firma.Name = "TextBox_Firma";
            this.TextBox_Firma.ReadOnly = true;
            this.TextBox_Firma.Size = new System.Drawing.Size(250, 25);
            this.TextBox_Firma.TabIndex = 12;
            this.TextBox_Firma.Text = "Musterfirma AG";
            this.TextBox_Firma.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TextBox_Strasse
            // 
            this.TextBox_Strasse.BackColor = System.Drawing.SystemColors.Control;
            this.TextBox_Strasse.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TextBox_Strasse.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TextBox_Strasse.Location = new System.Drawing.Point(269, 219);
            this.TextBox_Strasse.Margin = new System.Windows.Forms.Padding(4);
            this.TextBox_Strasse.Multiline = true;
            this.TextBox_Strasse.Name = "TextBox_Strasse";
            this.TextBox_Strasse.ReadOnly = true;
            this.TextBox_Strasse.Size = new System.Drawing.Size(250, 25);
            this.TextBox_Strasse.TabIndex = 13;
            this.TextBox_Strasse.Text = "Musterstraße 1";
            this.TextBox_Strasse.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TextBox_Ort
            // 
            this.TextBox_Ort.BackColor = System.Drawing.SystemColors.Control;
            this.TextBox_Ort.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TextBox_Ort.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TextBox_Ort.Location = new System.Drawing.Point(269, 246);
            this.TextBox_Ort.Margin = new System.Windows.Forms.Padding(4);
            this.TextBox_Ort.Multiline = true;
            this.TextBox_Ort.Name = "TextBox_Ort";
            this.TextBox_Ort.ReadOnly = true;
            this.TextBox_Ort.Size = new System.Drawing.Size(250, 25);
            this.TextBox_Ort.TabIndex = 14;
            this.TextBox_Ort.Text = "12345 Musterstadt";
            this.TextBox_Ort.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox_GEOPAC
            // 
            this.textBox_GEOPAC.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_GEOPAC.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_GEOPAC.Location = new System.Drawing.Point(15, 14);
            this.textBox_GEOPAC.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_GEOPAC.Multiline = true;
            this.textBox_GEOPAC.Name = "textBox_GEOPAC";
            this.textBox_GEOPAC.ReadOnly = true;
            this.textBox_GEOPAC.Size = new System.Drawing.Size(495, 28);
            this.textBox_GEOPAC.TabIndex = 15;
            this.textBox_GEOPAC.Text = "GEOPAC Wartungsrelease September 2018";
            this.textBox_GEOPAC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // PictureBox_Links
            // 
            this.PictureBox_Links.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PictureBox_Links.ErrorImage = null;
            this.PictureBox_Links.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox_Links.Image")));
            this.PictureBox_Links.InitialImage = null;
            this.PictureBox_Links.Location = new System.Drawing.Point(22, 68);
            this.PictureBox_Links.Margin = new System.Windows.Forms.Padding(4);
            this.PictureBox_Links.Name = "PictureBox_Links";
            this.PictureBox_Links.Size = new System.Drawing.Size(246, 174);
            this.PictureBox_Links.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBox_Links.TabIndex = 0;
            this.PictureBox_Links.TabStop = false;
            // 
            // InfodialogForm
            // 
            this.AcceptButton = this.OK_Button;
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.OK_Button;
            this.ClientSize = new System.Drawing.Size(525, 315);
            this.Controls.Add(this.textBox_GEOPAC);
            this.Controls.Add(this.TextBox_Ort);
            this.Controls.Add(this.TextBox_Strasse);
            this.Controls.Add(this.TextBox_Firma);
            this.Controls.Add(this.TextBox_Copyright);
            this.Controls.Add(this.TextBox_Version);
            this.Controls.Add(this.TextBox_Modul);
            this.Controls.Add(this.OK_Button);
            this.Controls.Add(this.PictureBox_Links);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InfodialogForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "GEOPAC Modulinfo";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox_Links)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private void Befuelle_Modul_und_Version()
        {
            TextBox_Modul.Text = ModulName;
            TextBox_Version.Text = VersionName;
            textBox_GEOPAC.Text = GetGeopacVersion();
            GC.KeepAlive(this);
        }

        static InfodialogForm()
        {
        }

        /// <summary>
        /// OK_Button is both AcceptButton and CancelButton and carries DialogResult Cancel, so
        /// Enter, Esc and a click all end the dialog with Cancel.
        /// </summary>
        private void OK_Button_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private string GetGeopacVersion()
        {
            //
            // liest GEOPAC-Version aus dem Verzeichnis /doc/Version
            // es wird die aktuellste Version ausgegeben.
            //
            // $GEODIR/doc/Version/GEOPAC_2014-05_Service_Release_Mai_2014.pdf
            // $GEODIR/doc/Version/GEOPAC_2014-09_Wartungsrelease_September_2014.pdf

            string sDatum = "";
            string szResult = "";
            string szVersion = "";

            string szRelease = "";
            string szMonat = "";

            string szVerDir = "";
            bool bVerDirExists = false;

            // If GEODIR is unset, the lookup returns null, which concatenates as empty and leaves
            // just "/doc/Version/".
            szVerDir = System.Environment.GetEnvironmentVariable("GEODIR") + "/doc/Version/";



            bVerDirExists = System.IO.Directory.Exists(szVerDir);
            if (bVerDirExists)
            {
                string[] szFileList = System.IO.Directory.GetFiles(szVerDir, "GEOPAC_*", SearchOption.TopDirectoryOnly);

                foreach (string szFile in szFileList)
                {
                    string szFileName = System.IO.Path.GetFileName(szFile);

                    // Only names with a four-digit year and a two-digit month after the prefix
                    // count; other GEOPAC_ files are ignored.
                    if (Regex.IsMatch(szFileName, @"GEOPAC_[0-9][0-9][0-9][0-9]-[0-9][0-9]_.*") == true)
                    {
                        // Every nonempty name sorts above the starting empty string, so the first
                        // match is taken, and a later name replaces it only if it sorts higher.
                        // Year and month have fixed width, so 2014-09 sorts above 2014-05 and the
                        // newest release is kept.
                        if (string.Compare(szVersion, szFileName) < 0)
                        {
                            szVersion = szFileName;
                        }
                    }
                }
                if (szVersion != "")
                {


                    // The offsets assume the name starts with GEOPAC_: positions 7-10 hold the
                    // year, 12-13 the month, and everything from 15 on, extension included, is the
                    // release text. For GEOPAC_2014-09_Wartungsrelease_September_2014.pdf this
                    // gives 2014, 09 and Wartungsrelease_September_2014.pdf.
                    sDatum = szVersion.Substring(7, 4);  // Jahr
                    szMonat = szVersion.Substring(12, 2);   // Monat
                    szRelease = szVersion.Substring(15, (szVersion.Length - 15));   // Servicerelease oder Wartungsrelease

                    // A month outside 01 to 12 keeps its two digits unchanged.
                    if (szMonat == "01") szMonat = "Januar";
                    else if (szMonat == "02") szMonat = "Februar";
                    else if (szMonat == "03") szMonat = "März";
                    else if (szMonat == "04") szMonat = "April";
                    else if (szMonat == "05") szMonat = "Mai";
                    else if (szMonat == "06") szMonat = "Juni";
                    else if (szMonat == "07") szMonat = "Juli";
                    else if (szMonat == "08") szMonat = "August";
                    else if (szMonat == "09") szMonat = "September";
                    else if (szMonat == "10") szMonat = "Oktober";
                    else if (szMonat == "11") szMonat = "November";
                    else if (szMonat == "12") szMonat = "Dezember";


                    String szAbst = " ";
                    // Continuing the example, the result is "GEOPAC
                    // Wartungsrelease_September_2014.pdf September 2014".
                    szResult = "GEOPAC" + szAbst + szRelease + szAbst + szMonat + szAbst + sDatum;
                }
                else
                {
                    // Without a matching file, or without the folder, only the product name is
                    // shown.
                    szResult = "GEOPAC";
                }

            }
            else
            {
                szResult = "GEOPAC";
            }


            GC.KeepAlive(this);

            return szResult;
        }

        /// <summary>
        /// Die verwendeten Ressourcen bereinigen.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // The finally block lets the base form dispose itself even if releasing the
                // components throws.
                try
                {
                    this.Komponenten_freigeben();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

    }
}
