/*
 * Lists the server's projects in a list view, shows the selected project's components as a layer
 * tree, and uploads files into a chosen place in that tree. Credentials, the host's current
 * project name and new-project details come from the host through PlanradarInterface callbacks:
 * the control adds one named string parameter, fires the callback, then reads reply parameters
 * back by name. The client, project list and component list are caches shared by all methods.
 * GetProjects refills the project list and, while a list item is focused, also the components and
 * the tree. Methods that talk to the server call GetClient first and stop when it fails.
 */
using PlanradarDotNet;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using utilUIDotNet;
using utilUIDotNet.Controls;
using utilUIDotNet.Util;
using utilUIDotNet.UserControls;
using utilUIDotNet.Controls.Basic;
using System.Text.RegularExpressions;
using CutilDotNet.Util;
using CutilDotNet.Translation;
using utilUIDotNet.Forms;

namespace cadUIDotNet.Manager
{
    [ToolboxItem(true)]
    public partial class UserControlElementTreeMgrPlanradar : UserControlElementTreeMgrDefault
    {
        /// <summary>
        /// Created once by GetClient with empty credentials, which GetClient then overwrites from
        /// the host on every call.
        /// </summary>
        private PR_Client                    pr_client;
        /// <summary>
        /// Project list from the last successful GetProjects; LookForProject and AddProject_Click
        /// search it by exact name, and it stays null until GetProjects succeeds.
        /// </summary>
        private List<PR_Project>             pr_projects;
        /// <summary>
        /// Flat component list of one project, which FillComponents turns into the tree and
        /// UploadFile searches for a component with the same name as the file.
        /// </summary>
        private List<PR_Component>           pr_components;
        private utilUIDotNet.Util.ResourceImageList imageList;

        /// <summary>
        /// Gives the Tag, which is the project ID, of the first selected list item, or "" when
        /// nothing is selected or the list does not exist yet.
        /// </summary>
        private string SelectedProject
        {
            get
            {
                string result = "";

                if (listBoxProjects?.SelectedItems.Count > 0)
                {
                    result = listBoxProjects.SelectedItems[0].Tag.ToString();
                }
                return result;
            }
        }

        /// <summary>
        /// ID of the last project matched by the host's project name, so LookForProject announces a
        /// match only when it differs from the previous upload.
        /// </summary>
        private string                       lastSuggestedProject = "";

        public UserControlElementTreeMgrPlanradar(): base()
        {
            // InitializeComponent must run first, because GetProjects fills listBoxProjects and
            // treeComponents.
            InitializeComponent();
            GetProjects();

            imageList = utilUI.ResourceImageList;
            // Icons are drawn at the DPI-scaled tiny button size; a button whose bitmap is not
            // found keeps no image.
            Size size = utilUI.DpiScale.ScaledSize(utilUI.TinyButtonSize);

            Bitmap bitmap = imageList.GetBitmap("ass_update_", size.Width, size.Height, utilUI.Colors.TransparencyImage);
            if (bitmap != null)
            {
                buttonUpdate.Image = bitmap;
            }

            bitmap = imageList.GetBitmap("add_", size.Width, size.Height, utilUI.Colors.TransparencyImage);
            if (bitmap != null)
            {
                buttonNewProject.Image = bitmap;
            }

            bitmap = imageList.GetBitmap("arrow_open_close_all_", size.Width, size.Height, utilUI.Colors.TransparencyImage);
            if (bitmap != null)
            {
                buttonOpenClose.Image = bitmap;
            }

            buttonUpdate.TooltipText      = TrtMsg.Get(TrtMsg.Group.Base,       2807, "Aktualisieren");
            buttonNewProject.TooltipText  = TrtMsg.Get(TrtMsg.Group.Base,      12529, "Planradar") + ": " + TrtMsg.Get(TrtMsg.Group.Dlg,       976, "Neues Projekt erstellen");
            buttonOpenClose.TooltipText   = TrtMsg.Get(TrtMsg.Group.Base,      12120, "Alle auf-/zuklappen");
            labelProjekte.Text            = TrtMsg.Get(TrtMsg.Group.Base,       6082, "Projekte:");
            labelComponents.Text          = TrtMsg.Get(TrtMsg.Group.Base,       4534, "Layer##singular") + ":";
        }

        /// <summary>
        /// Rebuilds the tree from pr_components under a root named after the focused list item.
        /// Depth-2 components go straight under the root; any other component is hung under the
        /// node whose Tag equals its ParentId, searched in the tree built so far. A component
        /// listed before its parent is therefore dropped: for the order [C with parent B, B at
        /// depth 2], C finds no parent and is skipped.
        /// </summary>
        private void FillComponents()
        {
            // merke geöffnete Ebenen
            Dictionary <string, bool>   expandedStates = new Dictionary<string, bool>();

            // Expansion is keyed by FullPath, the node texts joined along the path, so it survives
            // the rebuild while names stay the same; siblings with equal names share one entry.
            SaveExpandedState(treeComponents.Nodes, expandedStates);
            // The selection is remembered by Tag, because every node object is recreated below.
            object selected = treeComponents.SelectedNode?.Tag;

            treeComponents.SelectedNode = null;
            treeComponents.Nodes?.Clear();

            // The root's Tag is the project ID, so FindParentNode also attaches to the root any
            // component whose ParentId is the project ID.
            TreeNode rootNode = new TreeNode(listBoxProjects.FocusedItem.Text) { Tag = SelectedProject };
            treeComponents.Nodes.Add(rootNode);

            foreach (var component in pr_components)
            {
                if (component.Depth == 2)
                {
                    rootNode.Nodes.Add(new TreeNode(component.Name) { Tag = component.ID });
                }
                else
                {
                    TreeNode parentNode = FindParentNode(treeComponents.Nodes, component.ParentId);

                    if (parentNode != null)
                    {
                        parentNode.Nodes.Add(new TreeNode(component.Name) { Tag = component.ID });
                    }
                }
            }

            // restore geöffnete Ebenen
            RestoreExpandedState(treeComponents.Nodes, expandedStates);

            // versuche vorher bestehenden SelectedNode wieder auszuwählen
            if (selected != null)
            {
                // Matching uses Equals on the saved Tag, so a selected root is found again through
                // its project ID string.
                TreeNode found = FindNodeById(treeComponents.Nodes, selected);

                if (found != null)
                {
                    treeComponents.SelectedNode = found;
                    treeComponents.SelectedNode.EnsureVisible();
                }
            }
        }

        /// <summary>
        /// Searches depth-first, checking each node before its children, and returns the first node
        /// whose Tag equals the ID, or null.
        /// </summary>
        TreeNode FindNodeById(TreeNodeCollection nodes, object id)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.Tag != null && node.Tag.Equals(id))
                    return node;

                TreeNode found = FindNodeById(node.Nodes, id);
                if (found != null)
                    return found;
            }

            return null;
        }

        private void SaveExpandedState(TreeNodeCollection nodes, Dictionary<string, bool> expandedStates)
        {
            foreach (TreeNode node in nodes)
            {
                // A duplicate path overwrites the earlier entry, so the last node visited decides.
                expandedStates[node.FullPath] = node.IsExpanded;
                SaveExpandedState(node.Nodes, expandedStates);
            }
        }

        private void RestoreExpandedState(TreeNodeCollection nodes, Dictionary<string, bool> expandedStates)
        {
            foreach (TreeNode node in nodes)
            {
                // Only expands: nodes missing from the dictionary or saved as collapsed keep the
                // collapsed state of a new node.
                if (expandedStates.TryGetValue(node.FullPath, out bool expanded) && expanded)
                {
                    node.Expand();
                }
                RestoreExpandedState(node.Nodes, expandedStates);
            }
        }

        /// <summary>
        /// Depth-first search by Tag; the cast relies on every Tag set by FillComponents being a
        /// string.
        /// </summary>
        private TreeNode FindParentNode(TreeNodeCollection nodes, string parentId)
        {
            foreach (TreeNode node in nodes)
            {
                if ((string)node.Tag == parentId)
                {
                    return node;
                }

                TreeNode foundNode = FindParentNode(node.Nodes, parentId);
                if (foundNode != null)
                    return foundNode;
            }

            return null;
        }

        /// <summary>
        /// Credentials are fetched again from the host on every call through the "Client" request
        /// and its "ID" and "Token" replies, so changed options take effect without recreating the
        /// control. If either value is empty, a translated message names the options path and the
        /// method returns false.
        /// </summary>
        private bool GetClient()
        {
            if (pr_client == null)
            {
                pr_client = new PR_Client("", "");
            }

            DotNetCallbackArgs args = new DotNetCallbackArgs();
            args.AddParam(new DotNetCallbackArgsParamString("Client", "", DotNetCallbackArgsParamString.UT_ET_ELITE_OS_DEFAULT));
            PlanradarInterface.Instance.Callback(args);

            DotNetCallbackArgsParamString result = args.GetStringParamByName("ID");
            pr_client.CustomerId = result.Value;
            result = args.GetStringParamByName("Token");
            pr_client.ApiToken = result.Value;

            if (pr_client.CustomerId.Length == 0 || pr_client.ApiToken.Length == 0)
            {
                string msg = TrtMsg.Get(TrtMsg.Group.Base, 10037, "Fehlende Referenzen") + ":\n" +
                TrtMsg.Get(TrtMsg.Group.Base,11950,"ID##IFC Identifier")+"/"+TrtMsg.Get(TrtMsg.Group.Base, 12530, "API Schlüssel") + "\n(" +
                    TrtMsg.Get(TrtMsg.Group.Base,  2164, "Optionen") + "->" +
                    TrtMsg.Get(TrtMsg.Group.Base,  5386, "Speichern/Laden") + "\n->" +
                    TrtMsg.Get(TrtMsg.Group.Base,  2057, "Schnittstellen") + "->" +
                    TrtMsg.Get(TrtMsg.Group.Base, 12426, "Planradar Plugin") + ")";

                SendMessage(msg);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Prefixes the translated product name and hands the text to the host as the "Message"
        /// parameter.
        /// </summary>
        private void SendMessage(string message)
        {
            DotNetCallbackArgs messageArgs = new DotNetCallbackArgs();
            messageArgs.AddParam(new DotNetCallbackArgsParamString("Message", TrtMsg.Get(TrtMsg.Group.Base, 12529, "Planradar") + ": " + message, DotNetCallbackArgsParamString.UT_ET_ELITE_OS_DEFAULT));
            PlanradarInterface.Instance.Callback(messageArgs);
        }

        /// <summary>
        /// Returns false when credentials are missing or the upload fails. Returns true after an
        /// upload, and also when no project could be found, in which case only a message is sent.
        /// </summary>
        public bool UploadFile(string path)
        {
            if (!GetClient())
                return false;

            // Loads the list on demand when the constructor's GetProjects stopped early for lack
            // of credentials.
            if (pr_projects == null)
            {
                GetProjects();
            }

            string selectedProject = SelectedProject;

            if (SelectedProject == "")
            {
                // With nothing selected in the list, the project is matched by the host's project
                // name. Components are fetched for that match on every upload, because the cached
                // list may belong to a project opened in the list meanwhile.
                selectedProject = LookForProject();

                if (selectedProject != "")
                {
                    lastSuggestedProject = selectedProject;
                    pr_components = pr_client.GetComponents(selectedProject);
                }
            }

            // Returns true although nothing was uploaded.
            if (selectedProject == "")
            {
                SendMessage(TrtMsg.Get(TrtMsg.Group.Base, 8911, "Kein Projekt ausgewählt!"));
                return true;
            }

            string             parentId = null;
            string             componentId = null;
            string             name = Path.GetFileNameWithoutExtension(path);

            // A tree node counts as the target only for a project chosen in the list; for a
            // project matched by name the tree belongs to another project or is empty, so the
            // project root is used.
            if (SelectedProject != "" && treeComponents.SelectedNode != null)
            {
                parentId = treeComponents.SelectedNode.Tag.ToString();
            }
            else
            {
                parentId = selectedProject;
            }

            // A component with the file's base name under the target parent supplies componentId;
            // otherwise componentId stays null. Depth-2 components count as lying under the
            // project root. For example, uploading "Plan.pdf" with the root as target matches a
            // depth-2 component named "Plan".
            foreach (PR_Component component in pr_components)
            {
                if (component.Name == name)
                {
                    if (component.ParentId == parentId || (component.Depth == 2 && parentId == selectedProject))
                    {
                        componentId = component.ID;
                        break;
                    }
                }
            }

            if (!pr_client.UploadComponent(selectedProject, path, parentId, componentId))
            {
                return false;
            }

            TreeNode                  treeNode = treeComponents.SelectedNode;

            // The list is fetched again so a component created by the upload appears.
            pr_components?.Clear();
            pr_components = pr_client.GetComponents(selectedProject);

            // The tree is rebuilt only for a list-selected project, because FillComponents names
            // its root after the focused list item.
            if (SelectedProject != "")
            {
                FillComponents();
            }

            treeComponents.SelectedNode = treeNode;
            treeComponents.SelectedNode?.Expand();
            return true;
        }

        /// <summary>
        /// Reloads the projects, selects the previously selected project again by ID, then either
        /// clears the tree when no item is focused or fetches the components and rebuilds the tree.
        /// Returns false only when GetClient fails.
        /// </summary>
        public bool GetProjects()
        {
            if (!GetClient())
                return false;

            // Read before the list is cleared, since clearing loses the selection.
            string                   projectId = SelectedProject;

            pr_projects?.Clear();
            pr_projects = pr_client.GetProjects();
            listBoxProjects?.Clear();

            foreach (PR_Project project in pr_projects)
            {
                ListViewItem  lvi = new ListViewItem(project.Name) { Tag = project.ID };

                listBoxProjects.Items.Add(lvi);
            }

            if (projectId.Length > 0)
            {
                foreach (ListViewItem lvi in listBoxProjects.Items)
                {
                    if (lvi.Tag.ToString() == projectId)
                    {
                        listBoxProjects.FocusedItem = lvi;
                        lvi.Selected = true;
                        break;
                    }
                }
            }

            if (listBoxProjects?.FocusedItem == null)
            {
                treeComponents.Nodes?.Clear();
                treeComponents.SelectedNode = null;
            }
            else
            {
                pr_components?.Clear();
                pr_components = pr_client.GetComponents(SelectedProject);
                FillComponents();
            }
            return true;
        }

        /// <summary>
        /// Returns true at the first expanded node found at any depth, searching depth-first.
        /// </summary>
        public bool IsAnyNodeExpanded(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.IsExpanded)
                {
                    return true;
                }

                if (IsAnyNodeExpanded(node.Nodes))
                {
                    return true;
                }
            }

            return false;
        }
        /// <summary>
        /// Asks the host for its project name through the "Project" request and the "Name" reply,
        /// and returns the ID of the first cached project with exactly that name, or "" when none
        /// matches. The caller stores the result in lastSuggestedProject.
        /// </summary>
        private string LookForProject()
        {
            string   projectId = "";
            DotNetCallbackArgs lookArgs = new DotNetCallbackArgs();

            lookArgs.AddParam(new DotNetCallbackArgsParamString("Project", "", DotNetCallbackArgsParamString.UT_ET_ELITE_OS_DEFAULT));
            PlanradarInterface.Instance.Callback(lookArgs);
            string fn = lookArgs.GetStringParamByName("Name").Value;

            foreach (PR_Project project in pr_projects)
            {
                if (project.Name == fn)
                {
                    projectId = project.ID;

                    if (projectId != lastSuggestedProject)
                    {
                        SendMessage(TrtMsg.Get(TrtMsg.Group.Base, 8903, "Projekt %s ausgewählt").Replace("%s", project.Name));
                    }
                    break;
                }
            }
            return projectId;
        }

        private void Update_Click(object sender, EventArgs e)
        {
            GetProjects();
        }

        /// <summary>
        /// Toggle: if anything below the root is open, collapse everything and reopen the root so
        /// the first level stays visible; otherwise expand the whole tree.
        /// </summary>
        private void OpenClose_Click(object sender, EventArgs e)
        {
            if (treeComponents.GetNodeCount(false) != 0)
            {
                if (IsAnyNodeExpanded(treeComponents.Nodes[0].Nodes))
                {
                    treeComponents.CollapseAll();
                    treeComponents.Nodes[0].Expand();
                }
                else
                {
                    treeComponents.Nodes[0].ExpandAll();
                }
            }
        }

        /// <summary>
        /// Loads the components of the clicked project and shows the rebuilt tree with its root
        /// expanded.
        /// </summary>
        private void SelectProjects_Click(object sender, EventArgs e)
        {
            if (!GetClient())
                return;

            if (listBoxProjects.FocusedItem == null)
                return;

            pr_components?.Clear();
            pr_components = pr_client.GetComponents(SelectedProject);
            FillComponents();
            treeComponents?.Nodes[0].Expand();
        }

        /// <summary>
        /// Refreshes the list first, so the duplicate-name check runs against the server's current
        /// projects. The host's "Project" reply supplies the name and the address fields. An
        /// exactly equal existing name ends the method with a message and creates nothing.
        /// </summary>
        private void AddProject_Click(object sender, EventArgs e)
        {
            if (!GetClient())
                return;

            GetProjects();

            DotNetCallbackArgs callbackArgs = new DotNetCallbackArgs();

            callbackArgs.AddParam(new DotNetCallbackArgsParamString("Project", "", DotNetCallbackArgsParamString.UT_ET_ELITE_OS_DEFAULT));
            PlanradarInterface.Instance.Callback(callbackArgs);

            DotNetCallbackArgsParamString result = callbackArgs.GetStringParamByName("Name");
            string                        projectName = result.Value;

            foreach (PR_Project project in pr_projects)
            {
                if (project.Name == projectName)
                {
                    SendMessage(TrtMsg.Get(TrtMsg.Group.Dlg,2026,"Projekt <%s> bereits vorhanden!").Replace("%s", projectName));
                    return;
                }
            }

            result = callbackArgs.GetStringParamByName("Street");
            string street = result.Value;
            result = callbackArgs.GetStringParamByName("StreetNumber");

            // The number is appended only when both parts are non-empty: street "S" and number "N"
            // give "S N", while an empty street drops the number.
            if (street.Length > 0 && result.Value.Length > 0)
            {
                street = street + " " + result.Value;
            }

            result = callbackArgs.GetStringParamByName("Zip");
            string zipCode = result.Value;
            result = callbackArgs.GetStringParamByName("City");
            string city = result.Value;
            result = callbackArgs.GetStringParamByName("Description");
            // Line breaks become "; ", so "a\nb" is sent as "a; b".
            string description = result.Value.Replace("\n", "; ");

            if (pr_client.CreateProject(projectName, street, zipCode, city, description))
            {
                // Clearing the selection first makes GetProjects find no previous ID, so after
                // creation no project is selected and the tree is cleared.
                listBoxProjects.SelectedItems.Clear();
                listBoxProjects.FocusedItem = null;
                GetProjects();
            }
        }
    }
}
