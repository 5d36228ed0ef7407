/*
 * A dialog derived from FormDialog that offers four follow-up actions once a license has run out,
 * each made of a header, a text and a button. The constructor builds the designer layout and then
 * shrinks the top image panel. Init picks the texts and the four link strings by license kind.
 * Each button click hands its stored link to StartProcess. Init must run before any button is
 * clicked, because only Init sets the link fields.
 */
using System.Windows.Forms;
using utilUIDotNet.Forms;

namespace cadUIDotNet.Settings
{
    public partial class FormLicenseExpired : FormDialog
    {
        public FormLicenseExpired()
        {
            StartPosition = FormStartPosition.CenterParent;
            InitializeComponent();

            // The picture box fills panel1, so its height is the panel's designed height;
            // difference is how much taller that is than the image's own height.
            double difference = pictureBox1.Size.Height - pictureBox1.Image.Height;

            // Only a smaller image shrinks the panel; an image as tall as the box or taller leaves
            // the designed height unchanged.
            if (difference > 0)
            {
                // Half the gap is removed and the cast truncates, e.g. box 233, image 192:
                // difference 41, 20.5 becomes 20, so the panel becomes 213 tall and the stretched
                // image shrinks with it.
                panel1.Size = new System.Drawing.Size(panel1.Size.Width, panel1.Size.Height - (int)(difference / 2d));
            }
        }
        #region Method

        /// <summary>
        /// branche is put into the action 3 link in place of "%s"; a null branche makes Replace
        /// drop the marker.
        /// </summary>
        public void Init(string branche, bool isStudent)
        {
            // The student branch overwrites the window title and most texts. The action 4 header
            // and text and the action 1 button keep their designer values.
            if (isStudent)
            {
                Text = CutilDotNet.Translation.TrtMsg.Get(CutilDotNet.Translation.TrtMsg.Group.CAD, 12099, "Ausbildungsversion abgelaufen");
                tbHeader.Text = CutilDotNet.Translation.TrtMsg.Get(CutilDotNet.Translation.TrtMsg.Group.CAD, 12090, "Deine PELVOLIN Ausbildungsversion ist abgelaufen");
                tbMainText.Text = CutilDotNet.Translation.TrtMsg.Get(CutilDotNet.Translation.TrtMsg.Group.CAD, 12091, "Vielen Dank, dass du PELVOLIN in deiner Ausbildung verwendet hast. Wir hoffen, du konntest die umfangreichen Funktionen ausgiebig nutzen und deine Ideen damit schnell und einfach in professionelle digitale Modelle verwandeln. Dürfen wir dich auch auf deinem weiteren Weg begleiten?");

                tbAction1Header.Text = CutilDotNet.Translation.TrtMsg.Get(CutilDotNet.Translation.TrtMsg.Group.CAD, 12092, "Du willst mit PELVOLIN im Beruf durchstarten?");
                tbAction1.Text = CutilDotNet.Translation.TrtMsg.Get(CutilDotNet.Translation.TrtMsg.Group.CAD, 12093, "Hol dir die effizienteste 3D Planungssoftware mit attraktiven Berufseinsteiger-Konditionen für dein Startup oder für deinen Arbeitgeber.");
                LinkAction1 = CutilDotNet.Translation.TrtMsg.Get(CutilDotNet.Translation.TrtMsg.Group.CAD, 12102, "https://de.vendor.example/inquiry?utm_source=pelvolin&utm_medium=software&utm_campaign=sw-abgelaufen&utm_term=license-inquiry-education");

                tbAction2Header.Text = CutilDotNet.Translation.TrtMsg.Get(CutilDotNet.Translation.TrtMsg.Group.CAD, 12094, "Du willst für PELVOLIN arbeiten?");
                tbAction2.Text = CutilDotNet.Translation.TrtMsg.Get(CutilDotNet.Translation.TrtMsg.Group.CAD, 12095, "Unser Team wächst konstant. Schau dir unsere offenen Stellen an oder schick uns deine Initiativbewerbung.");
                btnAction2.Text = CutilDotNet.Translation.TrtMsg.Get(CutilDotNet.Translation.TrtMsg.Group.CAD, 12096, "PELVOLIN Team verstärken");
                LinkAction2 = CutilDotNet.Translation.TrtMsg.Get(CutilDotNet.Translation.TrtMsg.Group.CAD, 12100, "https://de.vendor.example/company#career");

                tbAction3Header.Text = CutilDotNet.Translation.TrtMsg.Get(CutilDotNet.Translation.TrtMsg.Group.CAD, 12097, "Du bist noch in Ausbildung?");
                tbAction3.Text = CutilDotNet.Translation.TrtMsg.Get(CutilDotNet.Translation.TrtMsg.Group.CAD, 12098, "Kontaktiere uns einfach und deine Ausbildungsversion wird gleich wieder freigeschalten.");
                btnAction3.Text = CutilDotNet.Translation.TrtMsg.Get(CutilDotNet.Translation.TrtMsg.Group.CAD, 12062, "Support kontaktieren");
                // The lookup result is read once and then Replace is applied, so the placeholder
                // is filled in both the default and any returned text that keeps "%s".
                LinkAction3 = CutilDotNet.Translation.TrtMsg.Get(CutilDotNet.Translation.TrtMsg.Group.CAD, 12101, "https://de.vendor.example/download-pelvolin-%s-student?utm_source=pelvolin&utm_medium=software&utm_campaign=sw-abgelaufen&utm_term=extend-education#help").Replace("%s", branche );

                LinkAction4 = CutilDotNet.Translation.TrtMsg.Get(CutilDotNet.Translation.TrtMsg.Group.CAD, 12103, "https://de.vendor.example/product-feedback?utm_source=pelvolin&utm_medium=software&utm_campaign=sw-abgelaufen&utm_term=product-feedback-education");

            }
            else
            {
                // The non-student branch keeps every designer text and only sets the four links,
                // using other message numbers than the student branch.
                LinkAction1 = CutilDotNet.Translation.TrtMsg.Get(CutilDotNet.Translation.TrtMsg.Group.CAD, 12086, "https://de.vendor.example/inquiry?utm_source=pelvolin&utm_medium=software&utm_campaign=sw-abgelaufen&utm_term=license-inquiry");
                LinkAction2 = CutilDotNet.Translation.TrtMsg.Get(CutilDotNet.Translation.TrtMsg.Group.CAD, 12087, "https://de.vendor.example/presentation-inquiry?utm_source=pelvolin&utm_medium=software&utm_campaign=sw-abgelaufen&utm_term=presentation-inquiry");
                LinkAction3 = CutilDotNet.Translation.TrtMsg.Get(CutilDotNet.Translation.TrtMsg.Group.CAD, 12088, "https://de.vendor.example/download-pelvolin-%s?utm_source=pelvolin&utm_medium=software&utm_campaign=sw-abgelaufen&utm_term=extend-trial#help").Replace("%s", branche);
                LinkAction4 = CutilDotNet.Translation.TrtMsg.Get(CutilDotNet.Translation.TrtMsg.Group.CAD, 12089, "https://de.vendor.example/product-feedback?utm_source=pelvolin&utm_medium=software&utm_campaign=sw-abgelaufen&utm_term=product-feedback");
            }
        }
        #endregion

        #region eventHandler
        /// <summary>
        /// Each click handler passes the link set by Init for its own action to
        /// FileHelper.StartProcess.
        /// </summary>
        private void btnAction1_Click(object sender, System.EventArgs e)
        {
            CutilDotNet.Helper.FileHelper.StartProcess(LinkAction1);
        }

        private void btnAction2_Click(object sender, System.EventArgs e)
        {
            CutilDotNet.Helper.FileHelper.StartProcess(LinkAction2);
        }

        private void btnAction3_Click(object sender, System.EventArgs e)
        {
            CutilDotNet.Helper.FileHelper.StartProcess(LinkAction3);
        }

        private void btnAction4_Click(object sender, System.EventArgs e)
        {
            CutilDotNet.Helper.FileHelper.StartProcess(LinkAction4);
        }
        #endregion

    }
}
