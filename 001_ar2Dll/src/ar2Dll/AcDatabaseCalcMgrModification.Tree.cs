/*
 * Builds a native display tree of the modifications of one project variant and keeps it up to
 * date. The constructor allocates the native lists and the tree. InitializeData reads the storeys
 * and modifications from the database and puts each modification either in the storey list or in
 * the free list, depending on whether its object was found on a storey. FillTree clears the tree
 * and refills it from the root. AddChildrenOfNode picks a node's children by node type: storeys
 * that have modifications, then their objects, then the modifications coloured by status.
 * UpdateExpandedState records and restores expanded nodes by key, and FreeOwnResources releases
 * the native memory.
 */
using System.Collections.Generic;
using arDotNet.Provider.Cad;
using cadUIDotNet.Manager;

namespace ar2Dll
{
    public partial class AcDatabaseCalcMgrModification
    {
        public unsafe AcDatabaseCalcMgrModification()
        {
            storeyIds_ = new List<int>();
            existingCadDbKeyList_ = new List<string>();
            // Raw native blocks sized by sizeof of the native structs; FreeOwnResources deletes
            // all four together with the tree, so they live as long as this object.
            modifications_ = (ModDataList*)Wrapper.New((ulong)sizeof(ModDataList));
            freeModifications_ = (FreeModificationList*)Wrapper.New((ulong)sizeof(FreeModificationList));
            expandedIdList_ = (UtCStringList*)Wrapper.New((ulong)sizeof(UtCStringList));
            calcModificationTree_ = Wrapper.AcCalcModificationTree_Construct_ptr((AcCalcModificationTree*)Wrapper.New((ulong)sizeof(AcCalcModificationTree)));
        }

        /// <summary>
        /// Rebuilds the modification tree of the project variant: storeys, their objects with
        /// modifications and the modifications coloured by status, then the free modifications
        /// (of objects no longer in the database). Nodes expanded before stay expanded.
        /// </summary>
        private unsafe int FillTree()
        {
            // A nonzero code from DoBeforeFillTree skips the rebuild and is returned unchanged;
            // the tree is cleared only after that step succeeds.
            int fail = DoBeforeFillTree();
            if (fail == 0)
            {
                Wrapper.AcCalcModificationTree_Clear_ptr(calcModificationTree_);
                // The tree was just cleared, so every call rebuilds the root's subtree from
                // scratch.
                AddSubtree(&calcModificationTree_->root);
                fail = DoAfterFillTree();
            }
            return fail;
        }

        /// <summary>Reads the storeys and the modifications of the project variant (nothing before a variant is found).</summary>
        private unsafe int InitializeData()
        {
            // While the flag is false the method returns 0 without reading anything or touching
            // the lists.
            if (!initialized_)
                return 0;
            GetStoreyIdList(projectId_, variantId_, ref storeyIds_);
            List<int> idList = new List<int>();
            List<int> typeList = new List<int>();
            // Fills parallel id and type lists; only the ids are used below, and each modification
            // is loaded again in full by id.
            GetListOfModifications(projectId_, variantId_, 0, ref idList, ref typeList);
            foreach (int id in idList)
            {
                string cadDbKey;
                int type, dataSize, storeyId;
                byte[] data;
                // A modification that fails to load is skipped silently, so the method still
                // returns 0.
                if (!LoadModification(projectId_, variantId_, id, out cadDbKey, out type, out data, out dataSize))
                    continue;
                // Called only for its storey id; the returned name is dropped. Storey 0 means the
                // object was not found in the database.
                GetModificationGroupName(cadDbKey, out storeyId);
                AcModData* modData = Wrapper.AcModData_Create_ptr(id, type, cadDbKey, storeyId, data);
                // Example: a key found on storey 12 goes into modifications_ and is recorded once
                // in existingCadDbKeyList_; a key with no database object goes into
                // freeModifications_ and is not recorded, so it never gets an object node.
                if (storeyId != 0)
                {
                    Wrapper.UtCPtrList_add_ptr(&modifications_->list, modData);
                    if (!existingCadDbKeyList_.Contains(cadDbKey))
                        existingCadDbKeyList_.Add(cadDbKey);
                }
                else
                {
                    Wrapper.UtCPtrList_add_ptr(&freeModifications_->list, modData);
                }
            }
            return 0;
        }

        /// <summary>Name of the object a modification belongs to (kind and documentation text), and its storey (0: not in the database).</summary>
        private string GetModificationGroupName(string cadDbKey, out int storeyId)
        {
            // The collection is created on first use and then reused; each call selects the object
            // again.
            if (objectCollection_GetModificationGroupName_ == null)
                objectCollection_GetModificationGroupName_ = DB.Get().NewDataCollectionCadObject();
            objectCollection_GetModificationGroupName_.SelectObjectByCadId(projectId_, variantId_, cadDbKey);
            storeyId = 0;
            if (objectCollection_GetModificationGroupName_.Count == 0)
                return cadDbKey;
            DataObjectCadObject cadObject = objectCollection_GetModificationGroupName_[0];
            storeyId = cadObject.StoreyId.Value;
            string docuText = cadObject.DocuText.Value ?? "";
            // Example: kind name "Wall", empty docu text and key "A1" give "Wall A1"; Trim drops
            // the separating space when the kind name is empty.
            return (GetObjectKindName(cadObject.ObjectKindId.Value) + " " + (docuText.Length > 0 ? docuText : cadDbKey)).Trim();
        }

        /// <summary>Adds the children of the node; true when it has some.</summary>
        private unsafe bool AddChildrenOfNode(AcCalcModificationTreeNode* node)
        {
            UtCDisplayTreeItem* item = &node->item;
            switch ((AcCalcModificationTreeNode.eTypes)item->type)
            {
                case AcCalcModificationTreeNode.eTypes.eRoot:
                    foreach (int storeyId in storeyIds_)
                    {
                        // Storeys without any modification get no node; a null key makes
                        // FindModification match any object on the storey. Storey nodes follow the
                        // order of storeyIds_.
                        if (FindModification(&modifications_->list, storeyId, null) < 0)
                            continue;
                        string storeyName;
                        GetNameOfStorey(storeyId, out storeyName);
                        AddNode(item, AcCalcModificationTreeNode.eTypes.eStorey, storeyId, null, GetBuildingOfStorey(storeyId) + " / " + storeyName);
                    }
                    // The free node comes after all storeys and only when the free list is not
                    // empty; its text is a translated message with a built-in fallback.
                    if (freeModifications_->list.count > 0)
                        AddNode(item, AcCalcModificationTreeNode.eTypes.eFreeModifications, 0, null,
                                CutilDotNet.Translation.TrtMsg.Get(CutilDotNet.Translation.TrtMsg.Group.GENERAL, 189, "frei"));
                    break;
                case AcCalcModificationTreeNode.eTypes.eStorey:
                    // Each recorded key is looked up in the database again to get its name and
                    // storey, so every expanded storey costs one query per recorded key.
                    foreach (string cadDbKey in existingCadDbKeyList_)
                    {
                        int storeyId;
                        string name = GetModificationGroupName(cadDbKey, out storeyId);
                        // item->id holds the storey id given when the storey node was added.
                        if (storeyId == item->id)
                            AddNode(item, AcCalcModificationTreeNode.eTypes.eObject, 0, cadDbKey, name);
                    }
                    break;
                case AcCalcModificationTreeNode.eTypes.eObject:
                    // An object node's key is its CAD key, so only that object's modifications are
                    // listed.
                    AddModifications(item, &modifications_->list, item->key.ToString());
                    break;
                case AcCalcModificationTreeNode.eTypes.eFreeModifications:
                    // A null key lists every free modification.
                    AddModifications(item, &freeModifications_->list, null);
                    break;
            }
            // The result comes from the node's first-child pointer, so it is also true when the
            // node already had children before this call.
            return item->child != null;
        }

        /// <summary>Index of the first modification on the storey (and of the object, when given), -1 if none.</summary>
        private static unsafe int FindModification(UtCPtrList* list, int storeyId, string cadDbKey)
        {
            for (int i = 0; i < list->count; i++)
            {
                AcModData* modData = (AcModData*)list->items[i];
                // A null key matches any object; keys are compared with ordinal string equality.
                if (modData->storeyId == storeyId && (cadDbKey == null || modData->CadDbKey() == cadDbKey))
                    return i;
            }
            return -1;
        }

        private unsafe void AddModifications(UtCDisplayTreeItem* parent, UtCPtrList* list, string cadDbKey)
        {
            for (int i = 0; i < list->count; i++)
            {
                AcModData* modData = (AcModData*)list->items[i];
                if (cadDbKey != null && modData->CadDbKey() != cadDbKey)
                    continue;
                // The node id is the modification id, and the text shows id and type, for example
                // id 7 of type 2 reads "7 (2)".
                UtCDisplayTreeItem* node = AddNode(parent, AcCalcModificationTreeNode.eTypes.eModification, modData->id, null,
                                                   modData->id + " (" + modData->type + ")");
                // The inserted item is cast to the tree node type so its text colour can be set
                // from the modification status.
                Wrapper.AcCalcModificationTreeNode_setTextColor_ptr((AcCalcModificationTreeNode*)node, GetTextColor(modData->status));
            }
        }

        private static unsafe UtCDisplayTreeItem* AddNode(UtCDisplayTreeItem* parent, AcCalcModificationTreeNode.eTypes type, int id, string key, string text)
        {
            return Wrapper.UtCDisplayTree_insertItem_ptr(parent, (int)type, id, key, text);
        }

        /// <summary>
        /// Mode 0 notes the expanded nodes below the node, mode 1 expands the nodes noted; a node
        /// is known by its object key, else by its kind and id.
        /// </summary>
        private unsafe void UpdateExpandedState(int mode, AcCalcModificationTreeNode* node)
        {
            for (UtCDisplayTreeItem* item = node->item.child; item != null; item = item->next)
            {
                // A node without a key is named "type:id", for example a node of type 1 with id 12
                // gives "1:12"; object nodes use their CAD key.
                string id = item->key.chars != System.IntPtr.Zero ? item->key.ToString() : item->type + ":" + item->id;
                // Mode 0 appends the ids of expanded nodes, and mode 1 expands the nodes whose ids
                // are in the list; any other mode only walks the tree.
                if (mode == 0 && item->expanded != 0)
                    Wrapper.UtCStringList_add_ptr(expandedIdList_, id);
                else if (mode == 1 && Wrapper.UtCStringList_find_ptr(expandedIdList_, id) >= 0)
                    Wrapper.UtCDisplayTree_expandItem_ptr(item, 1);
                // Recurses into every child whether it is expanded or not, so nodes below
                // collapsed ones are visited too.
                UpdateExpandedState(mode, (AcCalcModificationTreeNode*)item);
            }
        }

        private unsafe void FreeOwnResources()
        {
            // The tree pointer is the only guard: once it is null, later calls do nothing.
            if (calcModificationTree_ == null)
                return;
            // Data, the string list's contents and the tree's contents are cleared before the
            // native blocks that hold them are deleted.
            ClearData();
            Wrapper.UtCStringList_cleanup_ptr(expandedIdList_);
            Wrapper.AcCalcModificationTree_Clear_ptr(calcModificationTree_);
            Operators.Delete(calcModificationTree_);
            Operators.Delete(expandedIdList_);
            Operators.Delete(freeModifications_);
            Operators.Delete(modifications_);
            // Only the tree pointer is reset, because it is the only one checked on entry.
            calcModificationTree_ = null;
        }
    }

    public partial class MgrAnalysisAcCalcModification
    {
        protected override unsafe int ShowTree()
        {
            // A missing form passes a null tree, and ShowTree then returns 1005 without building
            // anything.
            return ShowTree(&databaseCalcMgrModification().calcModificationTree()->root.item, GetFormMgrAnalysisAcCalcModification()?.Tree,
                            () => new UserControlElementTreeMgrAnalysisItemDataBase());
        }
    }
}
