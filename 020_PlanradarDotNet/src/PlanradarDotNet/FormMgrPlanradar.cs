/*
 * Hosts the project and layer tree control in a manager form, sets a translated window title, and
 * passes file uploads to that control after rejecting a null or empty path.
 */
using System.Windows.Forms;
using CutilDotNet.Translation;

namespace PlanradarDotNet
{
    public partial class FormMgrPlanradar : cadUIDotNet.Manager.FormMgrBase
    {
        public FormMgrPlanradar()
        {
            InitializeComponent();
            this.Text = TrtMsg.Get(TrtMsg.Group.Base, 12426, "Planradar Plugin");
        }

        public bool UploadFile(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return false;
            }
            return userControlElementTreeMgrPlanradar1.UploadFile(path);
        }
    }
}
