// Stand-in of the native CAD program: how it opens the Planradar panel (020 PlanradarDotNet) and
// answers its requests: the credentials from the options ("Client"), the data of the current
// project ("Project") and messages to show ("Message"). The service's address, the credentials
// and the project data are settings (PlanradarUrl, PlanradarId, PlanradarToken, Project*).
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CutilDotNet.Util;
using PlanradarDotNet;

namespace CadHost
{
    public static class PlanradarEntries
    {
        /// <summary>The messages the panel asked the host to show, latest last.</summary>
        public static readonly List<string> Messages = new List<string>();

        static Form messageOwner;

        [Entry("020 PlanradarDotNet", "Planradar")]
        static void Planradar(Form owner)
        {
            Open(owner);
        }

        /// <summary>Uploads a file chosen by the user to the open panel (opened if need be).</summary>
        [Entry("020 PlanradarDotNet", "PlanradarUpload")]
        static void Upload(Form owner)
        {
            FormMgrPlanradar form = owner.OwnedForms.OfType<FormMgrPlanradar>().FirstOrDefault() ?? Open(owner);
            using (var dialog = new OpenFileDialog())
                if (dialog.ShowDialog(owner) == DialogResult.OK)
                    form.UploadFile(dialog.FileName);
        }

        /// <summary>The panel, shown; the host answers its requests from the first one on.</summary>
        public static FormMgrPlanradar Open(Form owner)
        {
            PR_Client.BaseAddress = HostSettings.Get("PlanradarUrl");
            messageOwner = owner;
            PlanradarInterface.Instance.handler -= Answer;
            PlanradarInterface.Instance.handler += Answer;
            var form = new FormMgrPlanradar();
            form.Init();
            form.Show(owner);
            return form;
        }

        static void Answer(object sender, DotNetCallbackArgs args)
        {
            if (args.GetParamByName("Client") != null)
            {
                args.AddParam(new DotNetCallbackArgsParamString("ID", HostSettings.Get("PlanradarId") ?? ""));
                args.AddParam(new DotNetCallbackArgsParamString("Token", HostSettings.Get("PlanradarToken") ?? ""));
            }
            else if (args.GetParamByName("Project") != null)
            {
                foreach (string name in new[] { "Name", "Street", "StreetNumber", "Zip", "City", "Description" })
                    args.AddParam(new DotNetCallbackArgsParamString(name, HostSettings.Get("Project" + name) ?? ""));
            }
            else if (args.GetStringParamByName("Message") is DotNetCallbackArgsParamString message)
            {
                Messages.Add(message.Value);
                if (messageOwner is HostWindow)
                    MessageBox.Show(messageOwner, message.Value, "Planradar");
            }
            args.Handled = true;
        }
    }
}
