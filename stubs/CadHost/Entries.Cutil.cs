// Stand-in of the native CAD program: the update check of 011_CutilDotNet as the program starts it.
using System.Windows.Forms;
using CutilDotNet;
using CutilDotNet.InternetUpdate;

namespace CadHost
{
    static class CutilEntries
    {
        [Entry("011 CutilDotNet", "UpdateCheck")]
        static void UpdateCheck(Form owner)
        {
            var checker = UpdateChecker.GetInstance();
            checker.updateArguments = new UpdateChecker.UpdateArguments
            {
                InstallPathU = Cutil.HD_U,
                VersionNumber = Cutil.CadVersion,
                Branche = HostSettings.Get("UpdateBranche"),
                Language = Cutil.HD_LA,
            };
            var result = checker.CheckForUpdateSync();
            MessageBox.Show(owner, result.Status + (result.DownloadUri != null ? "\n" + result.DownloadUri : "") + "\n" + result.DevInfoString, "Update");
        }
    }
}
