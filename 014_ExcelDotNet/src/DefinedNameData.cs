/*
 * Builds a tree of named spreadsheet areas in which each node is also the list of its direct
 * children. A node that lacks a name, an area or a merge list counts as the document root and
 * accepts any named area. AddDefinedNameData pushes a new node down to the deepest node that
 * contains it, moves existing siblings that fit inside it underneath it, and keeps each node's
 * children in the order given by their area comparison. IsValid later relies on that order to
 * check containment and that neighbouring siblings do not overlap. Merged cells, properties and
 * formula placeholders are stored per node and gathered recursively.
 */
using ExcelDotNet.DefinedNameProperty;
using System;
using System.Collections.Generic;

namespace ExcelDotNet
{
    /// <summary>
    /// Each instance is one node and, through the inherited List, the ordered collection of its
    /// direct children; Parent points back to the node that accepted it.
    /// </summary>
    public class DefinedNameData : List<DefinedNameData>, IComparable<DefinedNameData>
    {
        /// <summary>
        /// Named properties of this node. GetFormulaPlaceholderInfoList looks here for a
        /// "serialize" key when deciding which subtrees to collect.
        /// </summary>
        private PropertyDictionary PropertyDictionary { get; } = new PropertyDictionary();

        public string? Name { get; private set; }
        public DefinedNameArea? Area { get; private set; }
        public CellAreaList? MergeCellAreaList { get; private set; }
        public DefinedNameData? Parent { get; private set; }
        public FormulaPlaceholderInfoList FormulaPlaceholderInfoList { get; } = new FormulaPlaceholderInfoList();

        public DefinedNameData() { }

        /// <summary>
        /// Creates both Area and MergeCellAreaList, so the result is a named node unless name is
        /// null or empty. The text is parsed into the area by Area.Set.
        /// </summary>
        public DefinedNameData(string? name, string? text)
        {
            Name = name;
            Area = new DefinedNameArea();
            Area.Set(text);
            MergeCellAreaList = new CellAreaList();
        }

        public override string ToString()
        {
            // A document root renders as an empty string.
            return !IsDocument() ? $"{Name} ({Area})" : "";
        }

        /// <summary>
        /// Only named nodes can be ordered. It throws ArgumentNullException when the other node is
        /// null or a root, and ApplicationException when this node is a root. Otherwise it defers
        /// to the area comparison.
        /// </summary>
        public int CompareTo(DefinedNameData? data)
        {
            if ((data == null) || data.IsDocument())
            {
                throw new ArgumentNullException();
            }
            if (IsDocument())
            {
                throw new ApplicationException();
            }

            return Area!.CompareTo(data.Area);
        }

        public bool IsDocument()
        {
            // A node built with the parameterless constructor has all three members null, so it is
            // a root.
            return String.IsNullOrEmpty(Name) || (Area == null) || (MergeCellAreaList == null);
        }

        public bool IsValid()
        {
            // A root's own area is not checked. A named node needs a valid area before its
            // children are examined.
            bool isValid = IsDocument() || Area!.IsValid();

            if (isValid)
            {
                DefinedNameData? previousData = null;

                // Each child must be named, recursively valid and inside this node. Only adjacent
                // children are compared for overlap, which depends on the sorted insertion done by
                // AddDefinedNameData. The first failure is reported through Util.HandleError and
                // ends the loop.
                foreach (DefinedNameData data in this)
                {
                    isValid = !data.IsDocument() && data.IsValid() && data.IsPartOf(this);

                    if (isValid)
                    {
                        isValid = (previousData == null) || !previousData.Area!.IsOverlappingWith(data.Area);

                        if (isValid)
                        {
                            previousData = data;
                        }
                        else
                        {
                            Util.HandleError("Defined name '" + previousData.Name + "' overlapps with '" + data.Name + "'", false);
                        }
                    }
                    else
                    {
                        Util.HandleError("Defined name '" + data.Name + "' is not valid or not part of '" + Name + "'", false);
                    }

                    if (!isValid)
                    {
                        break;
                    }
                }
            }

            return isValid;
        }

        public bool IsPartOf(DefinedNameData data)
        {
            // A root accepts any named node, while a named node must lie inside the other's area.
            // A root is never part of anything.
            return (data != null) && !IsDocument() && (data.IsDocument() || Area!.IsPartOf(data.Area));
        }

        /// <summary>
        /// The overloads chain from cell to reference string to parsed column and row. A null cell,
        /// a missing reference or a failed parse gives false.
        /// </summary>
        public bool IsCellInSubDefinedName(string sheetName, DocumentFormat.OpenXml.Spreadsheet.Cell? cell)
        {
            return !String.IsNullOrEmpty(sheetName) && (cell != null) && (cell.CellReference != null) && IsCellInSubDefinedName(sheetName, cell.CellReference.Value);
        }

        public bool IsCellInSubDefinedName(string sheetName, string cellReference)
        {
            return !String.IsNullOrEmpty(sheetName) && !String.IsNullOrEmpty(cellReference) && Util.ParseReference(cellReference, out string excelColumn, out uint rowIndex) && IsCellInSubDefinedName(sheetName, excelColumn, rowIndex);
        }

        public bool IsCellInSubDefinedName(string sheetName, string excelColumn, uint rowIndex)
        {
            bool isCellInSubDefinedName = false;

            if (!String.IsNullOrEmpty(sheetName) && !String.IsNullOrEmpty(excelColumn))
            {
                // Only the direct children's areas are tested. This node's own area and deeper
                // descendants are not.
                foreach (DefinedNameData data in this)
                {
                    if (!data.IsDocument() && data.Area.ContainsCell(sheetName, excelColumn, rowIndex))
                    {
                        isCellInSubDefinedName = true;
                        break;
                    }
                }
            }

            return isCellInSubDefinedName;
        }

        /// <summary>
        /// Returns false for null, for roots, and for nodes whose area is not inside this node.
        /// </summary>
        public bool AddDefinedNameData(DefinedNameData defNameData)
        {
            bool added = false;

            if ((defNameData != null) && !defNameData.IsDocument() && defNameData.IsPartOf(this))
            {
                // The first child that accepts the new node keeps it, so it descends to the
                // deepest containing level.
                foreach (DefinedNameData data in this)
                {
                    if (added = data.AddDefinedNameData(defNameData))
                    {
                        break;
                    }
                }

                if (!added)
                {
                    if (Count > 0)
                    {
                        // substitute
                        List<DefinedNameData> removedList = new List<DefinedNameData>();

                        // Any existing child that fits inside the new node is re-parented under
                        // it. Removal is deferred to a separate list because changing a List
                        // during foreach throws.
                        foreach (DefinedNameData data in this)
                        {
                            if (defNameData.AddDefinedNameData(data))
                            {
                                removedList.Add(data);
                            }
                        }

                        foreach (DefinedNameData defNameData2 in removedList)
                        {
                            Remove(defNameData2);
                        }

                        removedList.Clear();
                    }

                    // add new
                    for (int index = 0; index < Count; index++)
                    {
                        // The new node goes before the first child it compares less than, keeping
                        // children ascending. For example, if it compares greater than children 0
                        // and 1 but less than child 2, it is inserted at index 2.
                        if (defNameData.Area!.CompareTo(this[index].Area) < 0)
                        {
                            Insert(index, defNameData);
                            defNameData.Parent = this;
                            added = true;
                            break;
                        }
                    }

                    if (!added)
                    {
                        // Reached when no child compares greater, including when there are no
                        // children.
                        Add(defNameData);
                        defNameData.Parent = this;
                        added = true;
                    }
                }
            }

            return added;
        }

        /// <summary>
        /// Depth-first search. This node matches first, otherwise the first match among the
        /// children in stored order. A null or empty name finds nothing.
        /// </summary>
        public bool GetDefinedNameData(string? name, out DefinedNameData? defNameData)
        {
            defNameData = null;

            if (!String.IsNullOrEmpty(name))
            {
                if (!IsDocument() && (Name == name))
                {
                    defNameData = this;
                }
                else
                {
                    foreach (DefinedNameData definedNameData in this)
                    {
                        if (definedNameData.GetDefinedNameData(name, out defNameData))
                        {
                            break;
                        }
                    }
                }
            }

            return defNameData != null;
        }

        /// <summary>
        /// Direct children are searched first, then each subtree in order. Only the first node with
        /// the name is removed, together with all of its own children.
        /// </summary>
        public bool RemoveDefinedNameData(string? name)
        {
            bool removed = false;

            if (!String.IsNullOrEmpty(name))
            {
                DefinedNameData? removeData = null;

                foreach (DefinedNameData data in this)
                {
                    if (!data.IsDocument() && (data.Name == name))
                    {
                        removeData = data;
                        break;
                    }
                }

                if (removeData != null)
                {
                    removed = Remove(removeData);
                }

                if (!removed)
                {
                    foreach (DefinedNameData data in this)
                    {
                        if (removed = data.RemoveDefinedNameData(name))
                        {
                            break;
                        }
                    }
                }
            }

            return removed;
        }

        /// <summary>
        /// Starts with this node's own placeholders and adds those of each child subtree. A subtree
        /// is skipped if the child or any descendant carries a "serialize" property. The result is
        /// true only if something was collected.
        /// </summary>
        public bool GetFormulaPlaceholderInfoList(out PlaceholderInfoList placeholderInfoList)
        {
            placeholderInfoList = new PlaceholderInfoList();

            placeholderInfoList.AddRange(FormulaPlaceholderInfoList);

            foreach (DefinedNameData childData in this)
            {
                if (!childData.HasProperty("serialize") && !childData.HasDefinedNameWithProperty("serialize") && childData.GetFormulaPlaceholderInfoList(out PlaceholderInfoList childPlaceholderInfoList))
                {
                    placeholderInfoList.AddRange(childPlaceholderInfoList);
                }
            }

            return (placeholderInfoList != null) && (placeholderInfoList.Count > 0);
        }

        public bool HasProperty(string name)
        {
            return PropertyDictionary.ContainsKey(name);
        }

        public bool TryGetProperty(string name, out Property? property)
        {
            return PropertyDictionary.TryGetValue(name, out property);
        }

        public void SetProperty(Property property)
        {
            PropertyDictionary.Set(property);
        }

        /// <summary>
        /// Searches all descendants recursively but not this node itself.
        /// </summary>
        private bool HasDefinedNameWithProperty(string name)
        {
            foreach (DefinedNameData data in this)
            {
                if (data.HasProperty(name) || data.HasDefinedNameWithProperty(name))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The merged area must be valid and lie inside this node, or anywhere for a root. It is
        /// handed to the first child that accepts it, otherwise stored here. A root never stores
        /// it, so it returns false when no child takes the area.
        /// </summary>
        public bool AddMergedCell(CellArea mergeCellArea)
        {
            bool added = false;

            if ((mergeCellArea != null) && mergeCellArea.IsValid() && (IsDocument() || mergeCellArea.IsPartOf(Area!)))
            {
                foreach (DefinedNameData data in this)
                {
                    if (added = data.AddMergedCell(mergeCellArea))
                    {
                        break;
                    }
                }

                if (!added && !IsDocument())
                {
                    MergeCellAreaList!.Add(mergeCellArea);
                    added = true;
                }
            }

            return added;
        }
    }
}
