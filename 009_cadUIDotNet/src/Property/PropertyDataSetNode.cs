/*
 * Holds one node of a data-set tree: its name, tip, tag, icon index, expanded flag and its child
 * Items. It also keeps a link to the collection holding it. Ordering compares names with the
 * current culture, ignoring case, which is what List.Sort uses. Equality compares Name and Tip
 * case-sensitively, then Tag: string tags by value and other tags by reference. Two nodes that
 * sort as equal may therefore not be Equal.
 */
using System;

namespace cadUIDotNet.Property
{
    public class PropertyDataSetNode : IComparable, IEquatable<PropertyDataSetNode>
    {
        int IComparable.CompareTo(object obj)
        {
            PropertyDataSetNode propertyDataSetNode = (PropertyDataSetNode)obj;
            // "abc" and "ABC" compare as 0 here.
            return string.Compare(this.Name, propertyDataSetNode.Name, StringComparison.CurrentCultureIgnoreCase);
        }

        public override int GetHashCode()
        {
            // Non-string tags add an empty part. Nodes that are equal because they share one tag
            // object therefore still get the same hash.
            string empty = string.Empty;
            if (this.Tag != null && this.Tag is string)
                empty = this.Tag as string;
            // The separators keep Name "a", Tip "bc" ("a\nbc\n") apart from Name "ab", Tip "c"
            // ("ab\nc\n").
            return (this.Name + "\n" + this.Tip + "\n" + empty).GetHashCode();
        }

        public bool Equals(PropertyDataSetNode other)
        {
            // With other null, the operator below falls to object.Equals and returns true, so the
            // result is false without recursion.
            return !(other == null) && string.Equals(this.Name, other.Name) && string.Equals(this.Tip, other.Tip) && this.EqualTags(other);
        }

        private bool EqualTags(PropertyDataSetNode other)
        {
            if (this.Tag == null && other.Tag == null)
                return true;
            // The GetType call is reached only when both tags are non-null, because the earlier
            // tests short-circuit.
            if (this.Tag != null && other.Tag == null || this.Tag == null && other.Tag != null || this.Tag.GetType() != other.Tag.GetType())
                return false;
            // Two tags of the same non-string type count as equal only when they are the same
            // object.
            if (!(this.Tag is string))
                return object.ReferenceEquals(this.Tag, other.Tag);
            string tag1 = this.Tag as string;
            string tag2 = other.Tag as string;
            return string.Equals(tag1, tag2);
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            PropertyDataSetNode other = obj as PropertyDataSetNode;
            return !(other == null) && this.Equals(other);
        }

        public static bool operator ==(PropertyDataSetNode node1, PropertyDataSetNode node2)
        {
            // The casts to object stop the null checks from calling this operator again. Two nulls
            // are equal; one null against a node is not.
            return (object)node1 != null && (object)node2 != null ? node1.Equals(node2) : object.Equals((object)node1, (object)node2);
        }

        public static bool operator !=(PropertyDataSetNode node1, PropertyDataSetNode node2)
        {
            if ((object)node1 != null && (object)node2 != null)
                return !node1.Equals(node2);
            return !object.Equals((object)node1, (object)node2);
        }

        public PropertyDataSetNodeCollection ParentCollection { get; set; }

        public PropertyDataSetNodeCollection Items { get; }

        public bool Expanded { get; set; }

        public string Name { get; set; }

        public string Tip { get; set; }

        public object Tag { get; set; }

        public int DisplayIcon { get; set; }


        public PropertyDataSetNode()
        {
            this.ParentCollection = null;
            this.Items = new PropertyDataSetNodeCollection();
            this.Expanded = false;
            this.Name = string.Empty;
            this.Tip = string.Empty;
            this.Tag = null;
            this.DisplayIcon = -1;
        }
    }
}
