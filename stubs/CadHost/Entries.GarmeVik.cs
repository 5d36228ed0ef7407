// Stand-in of the CAD program: how it docks the BIM panel of 012_GarmeVik, hands it the selected
// object and takes the adopted parameters back (the service: stubs/BimServiceServer).
using System.Windows.Forms;
using GarmeVik;

namespace CadHost
{
    static class GarmeVikEntries
    {
        static FormMgrBELNOROBim form;

        [Entry("012 GarmeVik", "BELNOROBim")]
        static void BelnoroBim(Form owner)
        {
            if (form == null)
            {
                form = new FormMgrBELNOROBim();
                BELNOROBimServiceModel.Instance.eAdoptParameters += (sender, args) =>
                    MessageBox.Show(owner, args.ToString(), "eAdoptParameters");
            }
            form.Show(owner);
        }

        /// <summary>A selected wall, with the DIN SPEC features the CAD object carries.</summary>
        [Entry("012 GarmeVik", "BELNOROBimSelectWall")]
        static void SelectWall(Form owner)
        {
            BelnoroBim(owner);
            var wall = new BELNOROBimObject("Innenwand", "3b1f0c52-6a43-4d8e-9c1e-0a5d2e7f1101");
            wall.AddDinSpecIdAttr("7d2e9a10-1c3b-4f5a-8e6d-2b4c6a8e0201", "5e0c3a14-2b6d-4c8e-9a1f-3d5b7c9e0301");
            wall.AddDinSpecNumericAttr("9a4c2e61-5b7d-4f9a-8c1e-4d6f8a0c0202", 115);
            BELNOROBimServiceModel.Instance.ArObjectSelected(wall);
        }
    }
}
