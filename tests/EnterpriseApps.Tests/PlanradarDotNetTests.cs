/*
 * Opens the Planradar manager form through PlanradarEntries against a local PlanradarServer. It
 * checks the project list and the layer tree, creating a project from the CAD project data, and
 * where uploaded files land. Each test gets its own server and upload folder from the constructor,
 * and Dispose closes the server. A separate PR_Client seeds projects and layers and reads back
 * what the form did. The form's list and tree are designer fields reached through TestUtil, and a
 * project click is raised by calling OnClick directly.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using CadHost;
using cadUIDotNet.Manager;
using Newtonsoft.Json.Linq;
using PlanradarDotNet;
using utilUIDotNet.Controls;
using utilUIDotNet.Controls.Basic;
using Xunit;

namespace EnterpriseApps.Tests
{
    /// <summary>The Planradar panel as the host opens it, against the service's stand-in.</summary>
    public class PlanradarDotNetTests : IDisposable
    {
        /// <summary>
        /// One folder per test instance, so files the server stores under project and layer ids
        /// never mix between tests.
        /// </summary>
        readonly string uploads = Path.Combine(Path.GetTempPath(), "planradar_" + Guid.NewGuid().ToString("N"));
        readonly HttpListener server;
        readonly PR_Client client;
        readonly Form owner = new Form();
        string houseId, schoolId;

        public PlanradarDotNetTests()
        {
            // The server accepts the same id and token that the client and the form read from
            // HostSettings.
            server = PlanradarServer.Program.Start(HostSettings.Get("PlanradarId"), HostSettings.Get("PlanradarToken"), uploads);
            // The static base address is set before any client is created, both this one and the
            // one inside the form.
            PR_Client.BaseAddress = HostSettings.Get("PlanradarUrl");
            client = new PR_Client(HostSettings.Get("PlanradarId"), HostSettings.Get("PlanradarToken"));
        }

        public void Dispose()
        {
            owner.Dispose();
            server.Close();
        }

        /// <summary>
        /// Two projects, the school first (under Mono the list's focus stays on its first row); the
        /// school has layer EG with Wände under it, and OG.
        /// </summary>
        void AddProjects()
        {
            Assert.True(client.CreateProject("Schule", "", "", "", ""));
            Assert.True(client.CreateProject(HostSettings.Get("ProjectName"), "", "", "", ""));
            // The house is found as the one project not named Schule, whatever name the settings
            // give it.
            houseId = client.GetProjects().Single(p => p.Name != "Schule").ID;
            schoolId = client.GetProjects().Single(p => p.Name == "Schule").ID;
            Assert.True(client.UploadComponent(schoolId, File("EG.pdf", "eg"), schoolId, null));
            Assert.True(client.UploadComponent(schoolId, File("OG.pdf", "og"), schoolId, null));
            // GetComponents lists layers in upload order, so index 0 is EG and Wände becomes its
            // child.
            Assert.True(client.UploadComponent(schoolId, File("Wände.pdf", "w"), client.GetComponents(schoolId)[0].ID, null));
        }

        string File(string name, string text)
        {
            // CreateDirectory does nothing if the folder already exists, so every call can go
            // through it.
            string path = Path.Combine(Directory.CreateDirectory(Path.Combine(uploads, "files")).FullName, name);
            // Fully qualified because the method named File hides System.IO.File inside this
            // class.
            System.IO.File.WriteAllText(path, text);
            return path;
        }

        UserControlElementTreeMgrPlanradar Panel(FormMgrPlanradar form) => TestUtil.Field<UserControlElementTreeMgrPlanradar>(form, "userControlElementTreeMgrPlanradar1");

        static ControlListBox Projects(UserControlElementTreeMgrPlanradar panel) => TestUtil.Field<ControlListBox>(panel, "listBoxProjects");

        static ControlTreeView Tree(UserControlElementTreeMgrPlanradar panel) => TestUtil.Field<ControlTreeView>(panel, "treeComponents");

        static void Select(UserControlElementTreeMgrPlanradar panel, string name)
        {
            ListViewItem item = Projects(panel).Items.Cast<ListViewItem>().Single(i => i.Text == name);
            item.Selected = true;
            // The focused item is set as well as the selection, and the click handler then loads
            // that project's layer tree.
            Projects(panel).FocusedItem = item;
            TestUtil.Call(Projects(panel), "OnClick", EventArgs.Empty);
        }

        [Fact]
        public void ListsProjectsAndLoadsTheTreeOfTheSelectedOne()
        {
            AddProjects();
            var panel = Panel(PlanradarEntries.Open(owner));
            // Projects appear in creation order, and no tree is loaded before a project is picked.
            Assert.Equal(new[] { "Schule", HostSettings.Get("ProjectName") }, Projects(panel).Items.Cast<ListViewItem>().Select(i => i.Text));
            Assert.Equal(0, Tree(panel).Nodes.Count);

            Select(panel, "Schule");
            TreeNode root = Tree(panel).Nodes.Cast<TreeNode>().Single();
            Assert.Equal("Schule", root.Text);
            // After the click the root is expanded, with Wände one level below EG.
            Assert.True(root.IsExpanded);
            Assert.Equal(new[] { "EG", "OG" }, root.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal("Wände", root.Nodes[0].Nodes.Cast<TreeNode>().Single().Text);
        }

        [Fact]
        public void CreatesAProjectFromTheCadProjectDataOnce()
        {
            var panel = Panel(PlanradarEntries.Open(owner));
            TestUtil.Field<ControlButton>(panel, "buttonNewProject").PerformClick();

            // With no project on the server, one click adds a project named like the CAD project.
            Assert.Equal(HostSettings.Get("ProjectName"), Projects(panel).Items.Cast<ListViewItem>().Single().Text);
            // Reads the server's project list with a raw request carrying the same API key header,
            // so the stored street, zip code, city and description are checked without PR_Client.
            var request = (HttpWebRequest)WebRequest.Create(HostSettings.Get("PlanradarUrl") + HostSettings.Get("PlanradarId") + "/projects");
            request.Headers["X-PlanRadar-API-Key"] = HostSettings.Get("PlanradarToken");
            JObject project;
            using (var response = request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream()))
                project = (JObject)JObject.Parse(reader.ReadToEnd())["data"].Single()["attributes"];
            Assert.Equal("Lindenweg 12", (string)project["street"]);
            Assert.Equal("4020", (string)project["zipcode"]);
            Assert.Equal("Linz", (string)project["city"]);
            Assert.Equal("Neubau; 3 Geschosse", (string)project["description"]);

            TestUtil.Field<ControlButton>(panel, "buttonNewProject").PerformClick();
            // A second click makes no second project and leaves a message containing bereits
            // vorhanden.
            Assert.Single(client.GetProjects());
            Assert.Contains("bereits vorhanden", PlanradarEntries.Messages.Last());
        }

        [Fact]
        public void UploadReplacesTheLayerOfTheSameNameOrAddsOne()
        {
            AddProjects();
            FormMgrPlanradar form = PlanradarEntries.Open(owner);
            var panel = Panel(form);

            // Nothing selected: the project of the same name as the CAD project takes the file.
            Assert.True(form.UploadFile(File("Plan.pdf", "1")));
            // The last message names the project that matched the CAD project name.
            Assert.Contains(HostSettings.Get("ProjectName"), PlanradarEntries.Messages.Last());
            Assert.Equal("Plan", client.GetComponents(houseId).Single().Name);

            Select(panel, "Schule");
            // EG.pdf replaces the content of the existing EG layer, which stays first, while
            // DG.pdf is appended as a new layer.
            Assert.True(form.UploadFile(File("EG.pdf", "eg, second issue")));
            Assert.True(form.UploadFile(File("DG.pdf", "dg")));
            var layers = client.GetComponents(schoolId);
            Assert.Equal(new[] { "EG", "OG", "Wände", "DG" }, layers.Select(c => c.Name));
            Assert.Equal("eg, second issue", System.IO.File.ReadAllText(Path.Combine(uploads, schoolId, layers[0].ID, "EG.pdf")));
            // The tree's top level lists only direct layers, so Wände, which sits under EG, does
            // not appear there.
            Assert.Equal(new[] { "EG", "OG", "DG" }, Tree(panel).Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));

            // Under a selected layer, a file of a top layer's name is a new layer there.
            Tree(panel).SelectedNode = Tree(panel).Nodes[0].Nodes[0];
            Assert.True(form.UploadFile(File("OG.pdf", "og below eg")));
            // OG.pdf did not replace the top-level OG layer; it was added under EG, after Wände.
            Assert.Equal(new[] { "Wände", "OG" }, Tree(panel).Nodes[0].Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
        }

        [Fact]
        public void UploadWithNoProjectSelectedGoesToTheMatchedProjectNotTheOneViewedBefore()
        {
            AddProjects();
            FormMgrPlanradar form = PlanradarEntries.Open(owner);
            var panel = Panel(form);
            Assert.True(form.UploadFile(File("Plan.pdf", "1")));

            // The school is viewed and a layer of it picked, then the list selection is cleared.
            Select(panel, "Schule");
            Tree(panel).SelectedNode = Tree(panel).Nodes[0].Nodes[0];
            // Only the list selection is cleared, so the school's layer stays selected in the
            // tree.
            Projects(panel).SelectedItems.Clear();
            Assert.True(form.UploadFile(File("EG.pdf", "eg of the house")));
            // The file went to the house as a top-level layer, and the school's EG kept its first
            // content.
            Assert.Equal(new[] { "Plan", "EG" }, client.GetComponents(houseId).Select(c => c.Name));
            Assert.All(client.GetComponents(houseId), c => Assert.Equal(houseId, c.ParentId));
            Assert.Equal("eg", System.IO.File.ReadAllText(Path.Combine(uploads, schoolId, client.GetComponents(schoolId)[0].ID, "EG.pdf")));
        }

        [Fact]
        public void ProjectRowsCanBeSeenAndPickedAfterAReload()
        {
            AddProjects();
            var panel = Panel(PlanradarEntries.Open(owner));
            TestUtil.Field<ControlButton>(panel, "buttonUpdate").PerformClick();
            ControlListBox list = Projects(panel);
            // After the reload the second row must have non-empty bounds, and a hit test just
            // inside its corner must return that same item.
            System.Drawing.Rectangle row = list.Items[1].Bounds;
            Assert.True(row.Width > 0 && row.Height > 0);
            Assert.Same(list.Items[1], list.GetItemAt(row.X + 2, row.Y + 2));
        }

        [Fact]
        public void ExpandsAndCollapsesAllLayers()
        {
            AddProjects();
            var panel = Panel(PlanradarEntries.Open(owner));
            Select(panel, "Schule");
            TreeNode root = Tree(panel).Nodes[0];
            var openClose = TestUtil.Field<ControlButton>(panel, "buttonOpenClose");

            // The first click expands every layer, and the second collapses all of them below the
            // root, which stays open.
            openClose.PerformClick();
            Assert.True(root.Nodes[0].IsExpanded);
            openClose.PerformClick();
            Assert.False(root.Nodes[0].IsExpanded);
            Assert.True(root.IsExpanded);
        }
    }
}
