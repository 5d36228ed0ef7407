/*
 * Hides List.Add with a version that skips null nodes and sets the node's ParentCollection to this
 * list. Adding through a List<PropertyDataSetNode> reference bypasses it.
 */
using System.Collections.Generic;

namespace cadUIDotNet.Property
{
    public class PropertyDataSetNodeCollection : List<PropertyDataSetNode>
    {
        public void Add(PropertyDataSetNode node)
        {
            if (!(node != null))
                return;
            node.ParentCollection = this;
            base.Add(node);
        }

        public void AddUnique(PropertyDataSetNode node)
        {
            // Contains uses the node's Equals, so a duplicate is one with the same Name, Tip and
            // Tag.
            if (!(node != null) || this.Contains(node))
                return;
            node.ParentCollection = this;
            base.Add(node);
        }
    }
}
