using System.Net;
using System.ServiceModel;
using GarmeVik;
using GarmeVik.BELNOROBimServiceReference;
using Xunit;

namespace EnterpriseApps.Tests
{
    /// <summary>
    /// The BIM panel's service calls against the stand-in catalogue service (stubs/BimServiceServer)
    /// at the address of the host's setting. The model and its WPF view do not load under Mono, so
    /// the tests make the calls the model makes.
    /// </summary>
    public class GarmeVikTests
    {
        static BIMServiceSoapClient Client() =>
            new BIMServiceSoapClient(new BasicHttpBinding(), new EndpointAddress(CadHost.HostSettings.Get(BELNOROBimAppConstants.ServiceAddressSetting)));

        static BIMSession LogIn(BIMServiceSoapClient client, string password) =>
            client.BeginSession("demo", password, BELNOROBimAppConstants.ApplicationGuid, BELNOROBimAppConstants.DefaultLanguage).Session;

        [Fact]
        public void LogInOpensTheServiceGui()
        {
            using (BimServiceServer.Program.Start(BimServiceServer.Program.DefaultRoot))
            {
                var client = Client();
                Assert.Null(LogIn(client, "wrong"));

                BIMSession session = LogIn(client, "demo");
                client.InitializeGui(session.Id, "", false);
                string url = client.PresetGuiHome(session.Id).GuiUrl;
                Assert.Contains("IW-115-GK", new WebClient().DownloadString(url));
            }
        }

        [Fact]
        public void DinSpecFeaturesOfASelectedObjectGiveItsBimKey()
        {
            using (BimServiceServer.Program.Start(BimServiceServer.Program.DefaultRoot))
            {
                var client = Client();
                BIMSession session = LogIn(client, "demo");

                // What the host hands over for a selected wall: its DIN SPEC element, a domain
                // feature (material) and a numeric one (thickness).
                var wall = new BELNOROBimObject("Wand", "3b1f0c52-6a43-4d8e-9c1e-0a5d2e7f1101");
                wall.AddDinSpecIdAttr("7d2e9a10-1c3b-4f5a-8e6d-2b4c6a8e0201", "5e0c3a14-2b6d-4c8e-9a1f-3d5b7c9e0301");
                wall.AddDinSpecNumericAttr("9a4c2e61-5b7d-4f9a-8c1e-4d6f8a0c0202", 115);

                // LoadFromDINSpec, then "Parameter übernehmen" (AdoptParametersClicked)
                string key = client.SetDINSPECFeatures(session.Id, wall.GetFeatureSet(), "").BIMKey;
                Assert.Equal("IW-115-GK", key);
                Assert.NotEmpty(client.PresetGuiBIMKey(session.Id, key).GuiUrl);
                wall.BimKey = client.GetCurrentBIMKey(session.Id).BIMKey;

                var args = wall.CreateArgs();
                Assert.Equal("IW-115-GK", args.GetStringParamByName(BELNOROBimAttributeConstants.BimKey).Value);
                Assert.Equal("3b1f0c52-6a43-4d8e-9c1e-0a5d2e7f1101", args.GetStringParamByName(BELNOROBimAttributeConstants.ObjectDinSpecId).Value);
            }
        }
    }
}
