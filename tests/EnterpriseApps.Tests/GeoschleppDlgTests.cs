/*
 * Drives the geoschleppDlg dialogs without a user. The info dialog is shown against a temporary
 * GEODIR that holds two release documents. The other dialogs are shown and then closed through
 * their designer buttons, which TestUtil reads by reflection.
 */
using System;
using System.IO;
using System.Windows.Forms;
using geoschleppDlg;
using Xunit;

namespace EnterpriseApps.Tests
{
    public class GeoschleppDlgTests
    {
        [Fact]
        public unsafe void InfoDialogShowsModuleAndNewestRelease()
        {
            // A fresh directory for each run keeps release files from earlier runs out of the
            // version folder.
            var geodir = Path.Combine(Path.GetTempPath(), "geodir_" + Guid.NewGuid().ToString("N"));
            var versions = Directory.CreateDirectory(Path.Combine(geodir, "doc", "Version")).FullName;
            File.WriteAllText(Path.Combine(versions, "GEOPAC_2014-05_Service_Release.pdf"), "");
            File.WriteAllText(Path.Combine(versions, "GEOPAC_2014-09_Wartungsrelease.pdf"), "");
            Environment.SetEnvironmentVariable("GEODIR", geodir);
            string modul = "Schleppkurve", version = "1.2";

            // The constructor takes pointers to the two local strings, which is why the test
            // method is unsafe.
            using (var form = new InfodialogForm(&modul, &version))
            {
                form.Show();
                Assert.Equal("Schleppkurve", TestUtil.Field<TextBox>(form, "TextBox_Modul").Text);
                // The expected text comes from the later of the two release file names, not the
                // first one written, and is reformatted from that name.
                Assert.Equal("GEOPAC Wartungsrelease.pdf September 2014", TestUtil.Field<TextBox>(form, "textBox_GEOPAC").Text);
                // Clicking OK is expected to hide the form, which the Visible check then confirms.
                TestUtil.Field<Button>(form, "OK_Button").PerformClick();
                Assert.False(form.Visible);
            }
        }

        [Fact]
        public void ButtonDialogsAnswerCancel()
        {
            // the drag-curve dialog from its cancel button, the pens dialog from its help button too
            foreach ((Form form, string button) in new (Form, string)[] { (new SchleppkurveForm(), "butCancel"), (new StifteLinientypenForm(), "BUT_Help") })
                using (form)
                {
                    form.Show();
                    TestUtil.Field<Button>(form, button).PerformClick();
                    // Both buttons must leave DialogResult at Cancel, the pens dialog's help
                    // button included.
                    Assert.Equal(DialogResult.Cancel, form.DialogResult);
                }
        }
    }
}
