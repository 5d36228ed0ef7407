/*
 * Builds an ordered tree of output rows. Leaves are RowData made by AddRow, and inner nodes are
 * RowDataTree groups, each matched by its group name and a SerializationInfoList. A new group is
 * placed after its same-named siblings, in the order given by the sort criteria. ReIndex hands one
 * shared counter through the tree depth-first so rows are numbered in tree order, and
 * GetRowIndexRange and GetRowCount rely on that numbering. Export flattens the tree into a
 * RowDataList in the same order, fixes page-break flags per group, and then empties each tree, so
 * a tree yields its rows only once.
 */
using DocumentFormat.OpenXml.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace ExcelDotNet
{
    public abstract class RowDataNode
    {
        /// <summary>
        /// Null when the node was built with the parent-only constructor.
        /// </summary>
        public DataRow DataRow { get; private set; }
        public RowDataTree Parent { get; private set; }
        /// <summary>
        /// Null for the root and for its direct children.
        /// </summary>
        public RowDataTree GrandParent
        {
            get
            {        RowDataTree parent = this.Parent == null ? null : this.Parent.Parent;
                return parent == null ? null : parent;
            }
        }

        /// <summary>
        /// Each node starts with its own empty flag set, and RowDataTree adds Allow during
        /// Initialize.
        /// </summary>
        public PageBreakInfo PageBreakInfo { get; set; } = new PageBreakInfo();

        public RowDataNode(RowDataTree parent)
        {
            this.Parent = parent;
        }

        public RowDataNode(RowDataTree parent, DataRow dataRow)
        {
            this.DataRow = dataRow;
            this.Parent = parent;
        }

        /// <summary>
        /// False for a node with no row range, such as an empty tree; otherwise an inclusive test,
        /// so both end indexes count.
        /// </summary>
        public bool ContainsRowIndex(UInt32 rowIndex)
        {
            return GetRowIndexRange(out UInt32 firstRowIndex, out UInt32 lastRowIndex) && (rowIndex >= firstRowIndex && rowIndex <= lastRowIndex);
        }

        /// <summary>
        /// Follows Parent links to the top; the cast gives null only when this node has no parent
        /// and is not itself a RowDataTree.
        /// </summary>
        public RowDataTree GetRoot()
        {
            RowDataNode root = this;

            while (root.Parent != null)
            {
                root = root.Parent;
            }

            return root as RowDataTree;
        }

        /*  These methods must be defined in RowDataTree and RowData.   */
        public abstract void ReIndex(ref UInt32 rowIndex);
        /// <summary>
        /// For a tree, uint.MaxValue marks a missing end, and the result is false in that case.
        /// </summary>
        public abstract bool GetRowIndexRange(out UInt32 firstRowIndex, out UInt32 lastRowIndex);
        public abstract void GetRowCount(UInt32 rowIndex, UInt32 maxVisibleRowCount, ref UInt32 visibleRowCount, ref UInt32 hiddenRowCount);
        public abstract int Export(List<string> parentExportedGroupList, RowDataList rowDataList);
    }

    /// <summary>
    /// Group node whose children are RowData leaves and nested RowDataTree groups, kept in output
    /// order.
    /// </summary>
    public class RowDataTree : RowDataNode
    {
        /// <summary>
        /// Null for the root and for trees built without a group; such trees never match in Is.
        /// </summary>
        public string Group { get; private set; }
        public bool Serialized { get; private set; }
        /// <summary>
        /// A deep copy made in the group constructor, so later changes to the caller's list (such
        /// as RemoveInnermost) do not alter this tree's identity; null for trees without a group.
        /// </summary>
        public SerializationInfoList SerializationInfoList { get; private set; }

        public List<RowDataNode> RowDataNodeList { get; private set; }

        private PageBreakInfo FirstPageBreakInfoInternal { get; set; }
        /// <summary>
        /// Falls back to PageBreakInfo until a value is assigned; Export uses it for the first tree
        /// of a group name among its siblings.
        /// </summary>
        public PageBreakInfo FirstPageBreakInfo
        {
            get
            {
                return FirstPageBreakInfoInternal == null ? this.PageBreakInfo : FirstPageBreakInfoInternal;
            }

            set
            {
                FirstPageBreakInfoInternal = value;
            }
        }

        public RowDataTree(RowDataTree parent) : base(parent)
        {
            Initialize(null, false, null);
        }

        public RowDataTree(RowDataTree parent, DataRow dataRow) : base(parent, dataRow)
        {
            Initialize(null, false, null);
        }

        /// <summary>
        /// Throws when the group is null or empty or the list is null; the other constructors leave
        /// both null.
        /// </summary>
        public RowDataTree(RowDataTree parent, string group, DataRow dataRow, bool serialized, SerializationInfoList serializationInfoList) : base(parent, dataRow)
        {
            if (!IsValid(group, serializationInfoList))
            {
                throw new Exception("group or serializationInfoList is null or empty!");
            }

            Initialize(group, serialized, serializationInfoList.Clone());
        }

        public override string ToString()
        {
            return this.Group == null ? string.Empty : this.Group;
        }

        private void Initialize(string group, bool serialized, SerializationInfoList serializationInfoList)
        {
            Group = group;
            Serialized = serialized;
            SerializationInfoList = serializationInfoList;
            RowDataNodeList = new List<RowDataNode>();
            // Every tree starts as Allow, and SetPageBreakInfo later merges these flags into its
            // direct rows.
            PageBreakInfo.Set(PageBreakInfo.ePageBreakInfo.Allow);
            FirstPageBreakInfoInternal = null;
        }

        /// <summary>
        /// Appends the leaf at the end with no sorting; a null row adds nothing and returns false.
        /// </summary>
        public bool AddRow(DocumentFormat.OpenXml.Spreadsheet.Row row, DataRow dataRow, DefinedNameData defNameData, PlaceholderDataList dataList)
        {
            if (row != null)
            {
                RowDataNodeList.Add(new RowData(this, row, dataRow, defNameData, dataList));
                return true;
            }

            return false;
        }

        /// <summary>
        /// The list comparison uses SerializationInfoList's ==, which compares content regardless
        /// of order, not references.
        /// </summary>
        public bool Is(string group, SerializationInfoList serializationInfoList)
        {
            return IsGroup(group) && serializationInfoList == this.SerializationInfoList;
        }

        private bool IsGroup(string group)
        {
            return !string.IsNullOrEmpty(group) && !string.IsNullOrEmpty(this.Group) && this.Group == group;
        }

        private bool IsValid(string group, SerializationInfoList serializationInfoList)
        {
            return !string.IsNullOrEmpty(group) && serializationInfoList != null;
        }

        /// <summary>
        /// Depth-first search that checks this tree first and then each child subtree in order; the
        /// first match is returned. Invalid input returns false without searching.
        /// </summary>
        public bool GetRowDataTree(string group, SerializationInfoList serializationInfoList, out RowDataTree rowDataTree)
        {
            rowDataTree = null;

            if (IsValid(group, serializationInfoList))
            {
                if (Is(group, serializationInfoList))
                {  /*  This one  */
                    rowDataTree = this;
                }
                else
                {  /*  Child  */
                    foreach (RowDataNode rowDataNode in RowDataNodeList)
                    {
                        RowDataTree childRowDataTree = rowDataNode as RowDataTree;

                        if (childRowDataTree != null && childRowDataTree.GetRowDataTree(group, serializationInfoList, out rowDataTree))
                        {
                            break;
                        }
                    }
                }
            }

            return rowDataTree != null;
        }

        public bool HasRowDataTree(string group, SerializationInfoList serializationInfoList)
        {
            return GetRowDataTree(group, serializationInfoList, out RowDataTree rowDataTree);
        }

        /// <summary>
        /// Always adds a new child and never looks for an existing match, so callers check
        /// HasRowDataTree first to avoid duplicates. The insert position comes from
        /// NewIndexForGroup, searching from index 0.
        /// </summary>
        public bool CreateRowDataTree(string group, DataRow dataRow, bool serialized, SerializationInfoList serializationInfoList, SortCriteriumList sortCriteriumList, out RowDataTree rowDataTree)
        {
            rowDataTree = null;

            if (IsValid(group, serializationInfoList))
            {  /*  Create a new one.   */
                rowDataTree = new RowDataTree(this, group, dataRow, serialized, serializationInfoList);
                RowDataNodeList.Insert(NewIndexForGroup(group, dataRow, sortCriteriumList, 0), rowDataTree);
            }

            return rowDataTree != null;
        }

        /// <summary>
        /// Looks at direct children only. With serializedOnly, a child is kept when it is
        /// serialized or has a serialized descendant. An empty result gives false and a null list.
        /// </summary>
        public bool GetRowDataTreeList(bool serializedOnly, out List<RowDataTree> rowDataTreeList)
        {
            rowDataTreeList = null;

            foreach (RowDataNode rowDataNode in RowDataNodeList)
            {
                RowDataTree rowDataTree = rowDataNode as RowDataTree;

                if (rowDataTree != null)
                {
                    if (serializedOnly && !(rowDataTree.Serialized || rowDataTree.HasSerializedRowDataTree()))
                    {
                        continue;
                    }

                    if (rowDataTreeList == null)
                    {
                        rowDataTreeList = new List<RowDataTree>();
                    }

                    rowDataTreeList.Add(rowDataTree);
                }
            }

            return rowDataTreeList != null && rowDataTreeList.Count > 0;
        }

        /// <summary>
        /// Collects leaves in order. With recurse, it also pulls in leaves from child trees that
        /// are neither serialized nor contain a serialized descendant, and such subtrees are always
        /// searched fully. Serialized branches are left out at every depth.
        /// </summary>
        public bool GetRowDataList(bool recurse, out RowDataList rowDataList)
        {
            rowDataList = null;

            foreach (RowDataNode rowDataNode in RowDataNodeList)
            {
                RowData rowData = rowDataNode as RowData;
                if (rowData != null)
                {
                    if (rowDataList == null)
                    {
                        rowDataList = new RowDataList();
                    }

                    rowDataList.Add(rowData);
                    continue;
                }

                if (recurse)
                {
                    RowDataTree rowDataTree = rowDataNode as RowDataTree;

                    RowDataList childRowDataList;

                    if (rowDataTree != null && !rowDataTree.Serialized && !rowDataTree.HasSerializedRowDataTree() && rowDataTree.GetRowDataList(true, out childRowDataList))
                    {
                        if (rowDataList == null)
                        {
                            rowDataList = new RowDataList();
                        }

                        rowDataList.AddRange(childRowDataList);
                    }
                }
            }

            return rowDataList != null && rowDataList.Count > 0;
        }

        /// <summary>
        /// True when any descendant tree, at any depth, is serialized.
        /// </summary>
        public bool HasSerializedRowDataTree()
        {
            bool hasSerializedRowDataTree = false;

            foreach (RowDataNode rowDataNode in RowDataNodeList)
            {
                RowDataTree rowDataTree = rowDataNode as RowDataTree;

                if (rowDataTree != null && (rowDataTree.Serialized || rowDataTree.HasSerializedRowDataTree()))
                {
                    hasSerializedRowDataTree = true;
                    break;
                }
            }

            return hasSerializedRowDataTree;
        }

        /// <summary>
        /// Negative startIndex is clamped to 0. Returns Count when the group is empty or no child
        /// tree has that group. Example: for children [row, tree "A", tree "B"], FirstIndexOf("B",
        /// 0) is 2.
        /// </summary>
        public int FirstIndexOf(string group, int startIndex)
        {
            int i = RowDataNodeList.Count;

            if (!string.IsNullOrEmpty(group))
            {
                for (i = Math.Max(0, startIndex); i < RowDataNodeList.Count; i++)
                {
                    RowDataTree childRowDataTree = RowDataNodeList[i] as RowDataTree;

                    if (childRowDataTree != null && childRowDataTree.Group == group)
                    {
                        break;
                    }
                }
            }

            return i;
        }

        /// <summary>
        /// Starts at the first child of the same group and moves past the run of same-group trees
        /// until one sorts after dataRow (Compare &lt; 0), so equal keys keep insertion order.
        /// Without sort criteria the position is the end of the run, and Count when the group is
        /// new. Example: for children [A(1), A(3), B], a new A with key 2 gets index 1, and with no
        /// criteria it gets 2.
        /// </summary>
        public int NewIndexForGroup(string group, DataRow dataRow, SortCriteriumList sortCriteriumList, int startIndex)
        {
            int i = RowDataNodeList.Count;

            if (!string.IsNullOrEmpty(group))
            {
                for (i = FirstIndexOf(group, startIndex); i < RowDataNodeList.Count; i++)
                {
                    RowDataTree childRowDataTree = RowDataNodeList[i] as RowDataTree;

                    if (childRowDataTree == null || childRowDataTree.Group != group ||
                        (sortCriteriumList != null && sortCriteriumList.Compare(dataRow, childRowDataTree.DataRow) < 0))
                    {
                        break;
                    }
                }
            }

            return i;
        }

        /// <summary>
        /// The shared counter goes to each child in list order, so row numbers follow tree order.
        /// </summary>
        public override void ReIndex(ref UInt32 rowIndex)
        {
            foreach (RowDataNode rowDataNode in RowDataNodeList)
            {
                rowDataNode.ReIndex(ref rowIndex);
            }
        }

        /// <summary>
        /// Takes the first index from the first child and the last index from the last child, so
        /// the range is contiguous only when children were numbered in order by ReIndex. An empty
        /// tree, or a child without a range, makes the result false.
        /// </summary>
        public override bool GetRowIndexRange(out UInt32 firstRowIndex, out UInt32 lastRowIndex)
        {
            if (RowDataNodeList.Count == 1)
            {  /*  One row.   */
                RowDataNodeList[0].GetRowIndexRange(out firstRowIndex, out lastRowIndex);
            }
            else if (RowDataNodeList.Count > 1)
            {  /*  Several rows.   */
                RowDataNodeList[0].GetRowIndexRange(out firstRowIndex, out UInt32 notUsedRowIndex);
                RowDataNodeList[RowDataNodeList.Count - 1].GetRowIndexRange(out notUsedRowIndex, out lastRowIndex);
            }
            else
            {  /*  No rows.  */
                firstRowIndex = lastRowIndex = uint.MaxValue;
            }

            return firstRowIndex != uint.MaxValue && lastRowIndex != uint.MaxValue;
        }

        /// <summary>
        /// Counting begins at the child whose range holds rowIndex. Once either count is above
        /// zero, every later child is included. It stops as soon as the visible count reaches
        /// maxVisibleRowCount.
        /// </summary>
        public override void GetRowCount(UInt32 rowIndex, UInt32 maxVisibleRowCount, ref UInt32 visibleRowCount, ref UInt32 hiddenRowCount)
        {
            if (visibleRowCount < maxVisibleRowCount)
            {
                foreach (RowDataNode rowDataNode in RowDataNodeList)
                {
                    if (visibleRowCount > 0 || hiddenRowCount > 0 || rowDataNode.ContainsRowIndex(rowIndex))
                    {
                        rowDataNode.GetRowCount(rowIndex, maxVisibleRowCount, ref visibleRowCount, ref hiddenRowCount);

                        if (visibleRowCount >= maxVisibleRowCount)
                        {
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Flattens the subtree depth-first into rowDataList and returns the sum of the children's
        /// visible counts. With a null list argument it does nothing and returns 0.
        /// </summary>
        public override int Export(List<string> parentExportedGroupList, RowDataList rowDataList)
        {
            int visibleRowCount = 0;

            if (parentExportedGroupList != null && rowDataList != null)
            {
                /*  Page break settings belongs to this group, not to the next group.   */
                List<string> exportedGroupList = new List<string>();

                PageBreakInfo pageBreakInfo = this.PageBreakInfo;

                // A group name already in the parent's list means an earlier sibling of the same
                // group was exported. Example: for siblings Item#1 and Item#2, only Item#1 uses
                // FirstPageBreakInfo.
                if (!string.IsNullOrEmpty(this.Group) && !parentExportedGroupList.Contains(this.Group))
                {
                    /*  FirstPageBreakInfo is used for the first group.    */
                    pageBreakInfo = this.FirstPageBreakInfo;
                    parentExportedGroupList.Add(this.Group);
                }

                RowDataList groupRowDataList = new RowDataList();
                foreach (RowDataNode rowDataNode in RowDataNodeList)
                {
                    // Children get this tree's own exportedGroupList, so the first-occurrence
                    // check is scoped to siblings within one tree.
                    visibleRowCount += rowDataNode.Export(exportedGroupList, rowDataList);

                    RowData data = rowDataNode as RowData;
                    // Only direct visible leaves are gathered; rows in nested trees were already
                    // flagged by their own Export call.
                    if (data != null && ExcelRow.IsVisible(data.Row))
                    {
                        groupRowDataList.Add(data);
                    }
                }

                // Runs after the children have exported, so the first and last positions refer to
                // this tree's own direct rows.
                groupRowDataList.SetPageBreakInfo(pageBreakInfo);

                // Emptying the children makes a second Export of this tree add no rows and return
                // 0.
                this.RowDataNodeList.Clear();
            }

            return visibleRowCount;
        }
    }
}
