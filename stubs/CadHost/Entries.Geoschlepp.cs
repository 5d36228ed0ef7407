// Stand-in of the native CAD program: how it opens the dialogs of 017_geoschleppDlg.
using System;
using System.Windows.Forms;
using geoschleppDlg;

namespace CadHost
{
    static class GeoschleppEntries
    {
        [Entry("017 geoschleppDlg", "GeoInfo")]
        static unsafe void Info(Form owner)
        {
            string modul = "Schleppkurve", version = "1.0";
            using (var dlg = new InfodialogForm(&modul, &version))
                dlg.ShowDialog(owner);
        }

        [Entry("017 geoschleppDlg", "GeoDragCurve")]
        static void DragCurve(Form owner)
        {
            using (var dlg = new SchleppkurveForm())
                dlg.ShowDialog(owner);
        }

        [Entry("017 geoschleppDlg", "GeoPensLineTypes")]
        static void PensLineTypes(Form owner)
        {
            using (var dlg = new StifteLinientypenForm())
                dlg.ShowDialog(owner);
        }
    }
}
