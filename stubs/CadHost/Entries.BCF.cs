// Stand-in of the native CAD program: how it opens the BCF Manager (015/016): the palette
// (JaltaTraView hosting DlgMain, bound to the program's JaltaTraInterface) and dialogs that run on
// their own. Most BCF classes are internal, so those are reached by name.
extern alias bcf;
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace CadHost
{
    static class BcfEntries
    {
        static readonly Assembly Bcf = typeof(bcf::BCF_Manager.App_Interface).Assembly;

        static Form Create(string typeName) => (Form)Activator.CreateInstance(Bcf.GetType(typeName, true), true);

        [Entry("015/016 BCF Manager", "BcfPalette")]
        static void Palette(Form owner)
        {
            new bcf::jaltaTraDotNet.JaltaTraView(bcf::jaltaTraDotNet.JaltaTraInterface.Instance).Show(owner);
        }

        [Entry("015/016 BCF Manager", "BcfSettings")]
        static void Settings(Form owner)
        {
            using (Form form = Create("SettingsUi.SettingsForm"))
                form.GetType().GetMethod("ShowSettingsDialog").Invoke(form, null);
        }

        [Entry("015/016 BCF Manager", "BcfSnapshotPreview")]
        static void SnapshotPreview(Form owner)
        {
            using (Form form = Create("ImagePreview.ImagePreviewForm"))
            using (var image = new Bitmap(640, 480))
            {
                using (Graphics g = Graphics.FromImage(image))
                    g.Clear(Color.White);
                // DisplayImage shows the preview modally.
                form.GetType().GetMethod("DisplayImage").Invoke(form, new object[] { image });
            }
        }
    }
}
