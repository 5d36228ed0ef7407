using System.Collections;
using System.Linq;
using System.Windows.Forms;
using ArCalcCad;
using arDotNet.Provider.Cad;

namespace ArCalcDotNetDll
{
    /// <summary>
    /// The projects of one norm with their variants, as the project dialog shows them; selected
    /// projects and variants are deleted from the CAD database with all their data.
    /// </summary>
    public class ProjectTree
    {
        private ArCalcTreeView TreeView { get; }
        private Norm Norm { get; set; }

        public ProjectTree(ArCalcTreeView treeView)
        {
            TreeView = treeView;
            // only the user selects: not the tree when it gets the focus or loses its selected node
            TreeView.BeforeSelect += (s, e) => e.Cancel = e.Action == TreeViewAction.Unknown;
        }

        public void LoadTree(Norm norm)
        {
            Norm = norm;
            TreeView.BeginUpdate();
            TreeView.SelectedNodes = new ArrayList();
            TreeView.Nodes.Clear();
            foreach (CadVariantMod project in ArCalcCadConfig.GetProjects(norm).Values)
            {
                var projectNode = new ArCalcTreeNode($"{project.Number} {project.Name}".Trim()) { Id = project.ProjectId, Name = project.Number };
                foreach (var variant in project.Variants)
                    projectNode.Nodes.Add(new ArCalcTreeNode(variant.Value) { Id = variant.Key, Name = variant.Value });
                TreeView.Nodes.Add(projectNode);
            }
            TreeView.EndUpdate();
        }

        /// <summary>Deletes the selected projects (top nodes) and variants, then lists the norm's projects again.</summary>
        public void DelElem()
        {
            var reset = new AcDatabaseReset();
            foreach (ArCalcTreeNode node in TreeView.SelectedNodes.OfType<ArCalcTreeNode>().ToList())
            {
                if (node.Parent is ArCalcTreeNode project)
                    reset.DeleteVariant(project.Id, node.Name);
                else
                    reset.DeleteProject(node.Id);
            }
            LoadTree(Norm);
        }
    }
}
