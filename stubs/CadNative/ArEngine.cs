// Stand-in of the CAD program's native AR engine objects (C++, global namespace) that ar2Dll is
// handed as pointers: drawing objects and the property manager's selection, native strings and
// pointer lists, the display trees of the calculation analyses, modification records and the ply
// lists of layered objects. Only what the managed side reads or calls is laid out here; memory is
// native (HGlobal), as in the program. The parameter tree types are opaque.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>A native string (UTF-16, owned).</summary>
public unsafe struct UtCString
{
    public IntPtr chars;

    public static void Destroy(UtCString* s)
    {
        if (s->chars != IntPtr.Zero)
            Marshal.FreeHGlobal(s->chars);
        s->chars = IntPtr.Zero;
    }

    public void Set(string value)
    {
        if (chars != IntPtr.Zero)
            Marshal.FreeHGlobal(chars);
        chars = value == null ? IntPtr.Zero : Marshal.StringToHGlobalUni(value);
    }

    public override string ToString()
    {
        return chars == IntPtr.Zero ? "" : Marshal.PtrToStringUni(chars);
    }
}

/// <summary>A drawing object: its AR entity id and whether it is a raw modelling (not AR) object.</summary>
public struct _ObObject
{
    public uint arEntityId;
    public int acModRaw;
}

/// <summary>The property manager's walk over the selected objects.</summary>
public unsafe struct MgrPropertySelectionIter
{
    public _ObObject** pats;
    public int count;
    public int pos;

    public void Reset() { pos = 0; }
    public int IsValid() { return pos < count ? 1 : 0; }
    public _ObObject* GetPatId() { return pats[pos]; }
    public void Next() { pos++; }
}

/// <summary>A list of native pointers.</summary>
public unsafe struct UtCPtrList
{
    public void** items;
    public int count;
    public int capacity;
}

public struct SelectionList { public UtCPtrList list; }
public struct ModDataList { public UtCPtrList list; }
public struct FreeModificationList { public UtCPtrList list; }
/// <summary>A list of native strings (elements are UtCString*).</summary>
public struct UtCStringList { public UtCPtrList list; }

/// <summary>A modification record of a drawing object as the engine reads it.</summary>
public unsafe struct AcModData
{
    public enum eAcModStatus
    {
        eNoStatus,
        eNoUsecaseCostRelevant,
        eModAlreadyAssigned,
        eModWithSameSourceObjectAssigned,
        eModWithStatusOrderMeasure,
        eModWithStatusFromProtocol,
    }

    public int id;
    public int type;
    public eAcModStatus status;
    public int storeyId;
    public fixed char cadDbKey[128];

    public string CadDbKey()
    {
        fixed (char* key = cadDbKey)
            return new string(key);
    }
}

/// <summary>A node of a display tree (parent, first child, next sibling), shown by the program in a panel tree.</summary>
public unsafe struct UtCDisplayTreeItem
{
    public UtCDisplayTreeItem* parent;
    public UtCDisplayTreeItem* child;
    public UtCDisplayTreeItem* next;
    public int expanded;
    public int type;
    public int id;
    /// <summary>Text colour as COLORREF (0x00BBGGRR).</summary>
    public uint textColor;
    public UtCString text;
    public UtCString key;
}

public struct AcCalcStructureTreeNode
{
    public enum eTypes { eRoot, eBuilding, eStorey, eObjectKind, eObject, eCaption }

    public UtCDisplayTreeItem item;
}

/// <summary>The calculation structure tree; the tree is its root node.</summary>
public struct AcCalcStructureTree { public AcCalcStructureTreeNode root; }

public struct AcCalcModificationTreeNode
{
    public enum eTypes { eRoot, eStorey, eObject, eFreeModifications, eModification }
    public enum eTextColor { eBlack, eRed, eYellow, eGreen }

    public UtCDisplayTreeItem item;
}

public struct AcCalcModificationTree { public AcCalcModificationTreeNode root; }

/// <summary>One ply (layer) of a layered object: its partition (position, column, layer) and build-up.</summary>
public struct PlyParameters
{
    public enum ePartition { ePosition, eColumn, eLayer }

    public ePartition partition;
    public int partitionNumber;
    public ushort partitionObjectKindId;
    public ushort objectKindId;
    public int number;
    public double thickness;
    public UtCString material;
}

/// <summary>The ply list of a layered object.</summary>
public unsafe struct CcPlyListPar
{
    public PlyParameters* plies;
    public int count;
}

// the property manager's parameter tree and handlers: held, never looked into
public struct ObParamTree { }
public struct ObParamTreeNode { }
public struct ObParam { }
public struct ParamList { }
public struct PropertyParamChangeInfo { }
public struct MgrHandlerPropertyArDataSet { }

namespace cutil { public struct ParamListModelNative { } }
namespace NativeTypes { public unsafe struct ParamListModelPtr { public cutil.ParamListModelNative* model; } }

public static unsafe class Operators
{
    public static void Delete<T>(T* p) where T : unmanaged
    {
        Wrapper.Delete(p, (ulong)sizeof(T));
    }
}

/// <summary>The engine functions ar2Dll calls.</summary>
public static unsafe class Wrapper
{
    // data sets the program added to drawing objects, by object
    private static readonly Dictionary<IntPtr, List<string>> dataSets = new Dictionary<IntPtr, List<string>>();

    public static void* New(ulong size)
    {
        IntPtr p = Marshal.AllocHGlobal((IntPtr)(long)size);
        for (ulong i = 0; i < size; i++)
            ((byte*)p)[i] = 0;
        return (void*)p;
    }

    public static void Delete(void* p, ulong size)
    {
        if (p != null)
            Marshal.FreeHGlobal((IntPtr)p);
    }

    public static void UtCString_cleanup_ptr(UtCString* s) { UtCString.Destroy(s); }

    // drawing objects

    public static uint ObObject_getAREntityId_ptr(_ObObject* pat) { return pat->arEntityId; }

    public static int ObObject_checkAREntityId_ptr(_ObObject* pat, uint arEntityId) { return pat->arEntityId == arEntityId ? 1 : 0; }

    /// <summary>The engine's utility singleton; the stand-in keeps no state in it.</summary>
    public static void AcUtil() { }

    public static int isAcModRawPatId(_ObObject* pat) { return pat->acModRaw; }

    /// <summary>The program adds a data set (mode 2 free attributes, 3 calculation, 4 record) to the object.</summary>
    public static void ObObject_addDataSet_ptr(_ObObject* pat, int mode, string name)
    {
        if (!dataSets.TryGetValue((IntPtr)pat, out List<string> sets))
            dataSets[(IntPtr)pat] = sets = new List<string>();
        sets.Add(mode + ":" + name);
    }

    public static IReadOnlyList<string> ObObject_getDataSets_ptr(_ObObject* pat)
    {
        return dataSets.TryGetValue((IntPtr)pat, out List<string> sets) ? sets : (IReadOnlyList<string>)Array.Empty<string>();
    }

    // selection

    public static void MgrPropertySelectionIter_reset_ptr(MgrPropertySelectionIter* iter) { iter->Reset(); }
    public static int MgrPropertySelectionIter_next_ptr(MgrPropertySelectionIter* iter) { return iter->IsValid(); }
    public static _ObObject* MgrPropertySelectionIter_getPObObject_ptr(MgrPropertySelectionIter* iter) { return iter->GetPatId(); }
    public static void MgrPropertySelectionIter_increment_ptr(MgrPropertySelectionIter* iter) { iter->Next(); }

    // lists

    public static void UtCPtrList_add_ptr(UtCPtrList* list, void* item)
    {
        if (list->count == list->capacity)
        {
            int capacity = Math.Max(8, list->capacity * 2);
            void** items = (void**)New((ulong)(capacity * sizeof(void*)));
            for (int i = 0; i < list->count; i++)
                items[i] = list->items[i];
            Delete(list->items, 0);
            list->items = items;
            list->capacity = capacity;
        }
        list->items[list->count++] = item;
    }

    /// <summary>Empties the list and deletes its elements.</summary>
    public static void UtCPtrList_clearDelete_ptr(UtCPtrList* list)
    {
        for (int i = 0; i < list->count; i++)
            Delete(list->items[i], 0);
        UtCPtrList_cleanup_ptr(list);
    }

    /// <summary>Empties the list; the elements stay.</summary>
    public static void UtCPtrList_cleanup_ptr(UtCPtrList* list)
    {
        Delete(list->items, 0);
        list->items = null;
        list->count = list->capacity = 0;
    }

    public static void FreeModificationList_deleteClear_ptr(FreeModificationList* list) { UtCPtrList_clearDelete_ptr(&list->list); }

    public static void UtCStringList_add_ptr(UtCStringList* list, string value)
    {
        UtCString* s = (UtCString*)New((ulong)sizeof(UtCString));
        s->Set(value);
        UtCPtrList_add_ptr(&list->list, s);
    }

    public static int UtCStringList_find_ptr(UtCStringList* list, string value)
    {
        for (int i = 0; i < list->list.count; i++)
        {
            if (((UtCString*)list->list.items[i])->ToString() == value)
                return i;
        }
        return -1;
    }

    public static void UtCStringList_cleanup_ptr(UtCStringList* list)
    {
        for (int i = 0; i < list->list.count; i++)
            UtCString.Destroy((UtCString*)list->list.items[i]);
        UtCPtrList_clearDelete_ptr(&list->list);
    }

    /// <summary>Reads a modification record; its status is the first byte of the record's data.</summary>
    public static AcModData* AcModData_Create_ptr(int id, int type, string cadDbKey, int storeyId, byte[] data)
    {
        AcModData* modData = (AcModData*)New((ulong)sizeof(AcModData));
        modData->id = id;
        modData->type = type;
        modData->storeyId = storeyId;
        modData->status = data != null && data.Length > 0 && data[0] <= (byte)AcModData.eAcModStatus.eModWithStatusFromProtocol
            ? (AcModData.eAcModStatus)data[0] : AcModData.eAcModStatus.eNoStatus;
        for (int i = 0; cadDbKey != null && i < cadDbKey.Length && i < 127; i++)
            modData->cadDbKey[i] = cadDbKey[i];
        return modData;
    }

    // display trees

    public static UtCDisplayTreeItem* UtCDisplayTree_insertItem_ptr(UtCDisplayTreeItem* parent, int type, int id, string key, string text)
    {
        UtCDisplayTreeItem* item = (UtCDisplayTreeItem*)New((ulong)sizeof(UtCDisplayTreeItem));
        item->parent = parent;
        item->type = type;
        item->id = id;
        item->key.Set(key);
        item->text.Set(text);
        UtCDisplayTreeItem** last = &parent->child;
        while (*last != null)
            last = &(*last)->next;
        *last = item;
        return item;
    }

    /// <summary>Unlinks the item and deletes it with its subtree.</summary>
    public static void UtCDisplayTree_removeItem_ptr(UtCDisplayTreeItem* item)
    {
        if (item->parent != null)
        {
            UtCDisplayTreeItem** link = &item->parent->child;
            while (*link != item)
                link = &(*link)->next;
            *link = item->next;
        }
        UtCDisplayTree_clear_ptr(item);
        UtCString.Destroy(&item->text);
        UtCString.Destroy(&item->key);
        Delete(item, 0);
    }

    /// <summary>Deletes the children of the item.</summary>
    public static void UtCDisplayTree_clear_ptr(UtCDisplayTreeItem* item)
    {
        while (item->child != null)
            UtCDisplayTree_removeItem_ptr(item->child);
    }

    public static void UtCDisplayTree_expandItem_ptr(UtCDisplayTreeItem* item, int expand) { item->expanded = expand; }
    public static UtCDisplayTreeItem* UtCDisplayTree_getParentItem_ptr(UtCDisplayTreeItem* item) { return item->parent; }
    public static UtCDisplayTreeItem* UtCDisplayTree_getChildItem_ptr(UtCDisplayTreeItem* item) { return item->child; }
    public static UtCDisplayTreeItem* UtCDisplayTree_getNextItem_ptr(UtCDisplayTreeItem* item) { return item->next; }

    public static AcCalcStructureTree* AcCalcStructureTree_Construct_ptr(AcCalcStructureTree* tree)
    {
        *tree = default;
        tree->root.item.expanded = 1;
        return tree;
    }

    public static void AcCalcStructureTree_Clear_ptr(AcCalcStructureTree* tree) { UtCDisplayTree_clear_ptr(&tree->root.item); }

    public static AcCalcModificationTree* AcCalcModificationTree_Construct_ptr(AcCalcModificationTree* tree)
    {
        *tree = default;
        tree->root.item.expanded = 1;
        return tree;
    }

    public static void AcCalcModificationTree_Clear_ptr(AcCalcModificationTree* tree) { UtCDisplayTree_clear_ptr(&tree->root.item); }

    public static void AcCalcModificationTreeNode_setTextColor_ptr(AcCalcModificationTreeNode* node, AcCalcModificationTreeNode.eTextColor color)
    {
        switch (color)
        {
            case AcCalcModificationTreeNode.eTextColor.eRed: node->item.textColor = 0x0000FF; break;
            case AcCalcModificationTreeNode.eTextColor.eYellow: node->item.textColor = 0x00C0C0; break;
            case AcCalcModificationTreeNode.eTextColor.eGreen: node->item.textColor = 0x008000; break;
            default: node->item.textColor = 0; break;
        }
    }
}
