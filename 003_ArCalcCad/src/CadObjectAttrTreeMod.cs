/*
 * Builds a tree of attribute nodes for one CAD object, either from stored database rows or from
 * the object's sorted values and attributes. The database path loads every row for the object
 * once, then walks it recursively: each node takes as children the rows whose ParentId equals its
 * own Id, and each child repeats the search below itself. The CAD object path adds one flat level
 * of children under this node. Each child gets a dotted Number built from its parent's Number.
 * Parent links give each node its Level and ParentId, and CopyFrom rebuilds the whole subtree
 * under a new node.
 */
using arDotNet.Provider.Cad;
using DbInterfaceDotNet.Provider;
using System.Collections.Generic;

namespace ArCalcCad
{
   public class CadObjectAttrTreeMod : CadObjectValAttrModBase
   {
      /// <summary>
      /// SubType values that make a node a section; nodes built from attributes or values keep
      /// SubType 0, which is not listed, so they are never sections.
      /// </summary>
      private static readonly List<int> sectionSubTypes = new List<int>()
      {
         2    ,
         10   ,
         20   ,
         21   ,
         23   ,
         100  ,
         101  ,
         200  ,
         300  ,
         400  ,
         401  ,
         600  ,
         2001
      };

      public int    SubType { get; private set; }
      public string Number  { get; private set; } = string.Empty;
      public string Type    { get; private set; } = string.Empty;
      public string Unit    { get; private set; } = string.Empty;
      public string Name    { get; private set; } = string.Empty;
      public string Value   { get; private set; } = string.Empty;
      public List<CadObjectAttrTreeMod> Children { get; } = new List<CadObjectAttrTreeMod>();
      public CadObjectAttrTreeMod Parent { get; private set; }
      public int ParentId => Parent?.Id ?? 0;
      /// <summary>
      /// Counts the steps up to the root, so the root is 0 and its children are 1.
      /// </summary>
      public int Level => Parent == null ? 0 : Parent.Level + 1;
      public bool IsSection => sectionSubTypes.Contains(SubType);

      public CadObjectAttrTreeMod(int id) : base(id) { }
      public CadObjectAttrTreeMod(CadObjectMod cadObjectMod) : base(0) { Load(cadObjectMod.Id); }
      public CadObjectAttrTreeMod(CadObjectMod cadObjectMod, string type) : base(0) { Type = type; Load(cadObjectMod); }
      public CadObjectAttrTreeMod(CadObjectAttrTreeMod cadObjectAttrTree) : base(0) { CopyFrom(cadObjectAttrTree); }
      public CadObjectAttrTreeMod(DataObjectCadObjectAttrTree dataObjectCadObjectAttrTree, CadObjectAttrTreeMod parent) : base(dataObjectCadObjectAttrTree.Id.Value)
      {
         Type = dataObjectCadObjectAttrTree.Type.Value;
         SubType = dataObjectCadObjectAttrTree.SubType.Value;
         Unit = dataObjectCadObjectAttrTree.Unit.Value;
         Name = dataObjectCadObjectAttrTree.Name.Value;
         Value = dataObjectCadObjectAttrTree.Value.Value;
         Parent = parent;
      }
      /// <summary>
      /// The Id is the child's one-based position among its parent's children when it is created;
      /// Load(CadObjectMod) builds and adds each item in turn, so this Id equals the number
      /// SetNumber gives it.
      /// </summary>
      public CadObjectAttrTreeMod(CadObjectAttributeMod attrMod, CadObjectAttrTreeMod parent) : base(parent.Children.Count + 1)
      {
         Type = parent.Type;
         Name = attrMod.Attribute;
         Value = attrMod.Value;
         Parent = parent;
      }
      public CadObjectAttrTreeMod(CadObjectValueMod valueMod, CadObjectAttrTreeMod parent) : base(parent.Children.Count + 1)
      {
         Type = parent.Type;
         Name = valueMod.ValueKindName;
         Value = valueMod.DisplayValue;
         Parent = parent;
      }

      /// <summary>
      /// Children of a node with an empty Number, such as the root, get plain numbers like "3";
      /// otherwise the parent's Number is the prefix, so the 3rd child of "2.1" gets "2.1.3".
      /// </summary>
      private void SetNumber(int number)
      {
         if (Parent != null && !string.IsNullOrEmpty(Parent.Number))
         {
            Number = $"{Parent.Number}.{number}";
            return;
         }
         Number = number.ToString();
      }

      /// <summary>
      /// Deep copy: each child is rebuilt with this node as its Parent, so Level and ParentId
      /// follow the new tree. Number is copied, not recomputed. This node's own Parent is left
      /// unchanged.
      /// </summary>
      public override bool CopyFrom(CadModBase o)
      {
         if (base.CopyFrom(o) && o is CadObjectAttrTreeMod cadObjectAttrTree)
         {
            Type     = cadObjectAttrTree.Type;
            SubType  = cadObjectAttrTree.SubType;
            Unit     = cadObjectAttrTree.Unit;
            Name     = cadObjectAttrTree.Name;
            Value    = cadObjectAttrTree.Value;
            Number   = cadObjectAttrTree.Number;
            Children.Clear();
            foreach (CadObjectAttrTreeMod childCadObjectAttrTree in cadObjectAttrTree.Children)
            {
               CadObjectAttrTreeMod childMod = new CadObjectAttrTreeMod(childCadObjectAttrTree.Id)
               {
                  Parent = this
               };
               childMod.CopyFrom(childCadObjectAttrTree);
               Children.Add(childMod);
            }
            return true;
         }
         return false;
      }

      public override string ValAttrName() => Name;

      public void Load(int objectId)
      {
         DataCollectionCadObjectAttrTree attrTreeCollection = DB.Get().NewDataCollectionCadObjectAttrTree();
         attrTreeCollection.SelectByObjectId(objectId);
         Load(attrTreeCollection);
      }

      /// <summary>
      /// Scans the whole collection once per node, so the work grows with rows times nodes. Numbers
      /// follow the collection's row order.
      /// </summary>
      private void Load(DataCollectionCadObjectAttrTree attrTreeCollection)
      {
         Children.Clear();
         for (int i = 0; i < attrTreeCollection.Count; i++)
         {
            if (attrTreeCollection[i].ParentId.Value == Id)
            {
               CadObjectAttrTreeMod child = new CadObjectAttrTreeMod(attrTreeCollection[i], this);
               // The number is set before the child loads its own children, because their Numbers
               // use it as a prefix.
               child.SetNumber(Children.Count + 1);
               child.Load(attrTreeCollection);
               Children.Add(child);
            }
         }
      }

      /// <summary>
      /// Unlike the collection overload, this does not clear Children first, so a second call
      /// appends more items.
      /// </summary>
      public void Load(CadObjectMod cadObjectMod)
      {
         if (cadObjectMod != null)
         {
            List<CadObjectValAttrModBase> list = cadObjectMod.GetSortedValuesAndAttributes();
            foreach (CadObjectValAttrModBase valOrAttrMod in list)
            {
               CadObjectAttrTreeMod newItem = null;
               if (valOrAttrMod is CadObjectValueMod valueMod)
               {
                  // Values with no ValueKind, or with a kind marked IsFree, are skipped, and so
                  // are attributes with no AttributeIdMod or a free one.
                  if (valueMod.ValueKind != null)
                  {
                     if (!valueMod.ValueKind.IsFree)
                     {
                        newItem = new CadObjectAttrTreeMod(valueMod, this);
                     }
                  }
               }
               else if (valOrAttrMod is CadObjectAttributeMod attributeMod
                        && attributeMod.AttributeIdMod != null
                        && !attributeMod.AttributeIdMod.IsFree)
               {
                  {
                     newItem = new CadObjectAttrTreeMod(attributeMod, this);
                  }
               }
               {
                  if (newItem != null)
                  {
                     newItem.SetNumber(Children.Count + 1);
                     Children.Add(newItem);
                  }
               }
            }
         }
      }
   }
}
