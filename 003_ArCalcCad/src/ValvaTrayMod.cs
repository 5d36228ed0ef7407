/*
 * Models one storey-level container of CAD objects, built from a DataObjectValvaTray record and
 * its parent building. The main constructor copies the record's dimensions, loads every CAD object
 * stored under its Id and registers each one both in its own Objects and ObjectKinds maps and in a
 * caller-supplied dictionary shared across instances. It then links parents to children and
 * records relations in both directions, reading that shared dictionary. Other members give display
 * and sort views, choose which object supplies the values and attributes, copy state from another
 * instance, and test whether objects of given kinds are present.
 */
using arDotNet.Provider.Cad;
using CutilDotNet.Translation;
using DbInterfaceDotNet.Provider;
using System.Collections.Generic;

namespace ArCalcCad
{
    public class ValvaTrayMod : CadDataModBase
    {
        public override string ToString()
        {
            return DisplayName;
        }

        public int BuildingId
        {
            get
            {
                // Yields 0 when no building is set, as with the (id, name) constructor, which
                // never assigns Building.
                return Building?.Id ?? 0;
            }
        }

        public CadBuildingMod Building { get; private set; }

        public int Number { get; set; }

        public string Name  { get; set; }

        public string DisplayName {
            get {
                // An empty name, or the exact, case-sensitive text "none", falls back to
                // translated message 1368 of the Cad group; the German default text is used when
                // no translation is found.
                return (string.IsNullOrEmpty(Name) || Name.Equals("none")) ? TrtMsg.Get(TrtMsg.Group.Cad, 1368, "ohne Geschoss") : Name;
            }
        }

        public double Height { get; set; }

        public double RawHeight { get; set; }

        public double Start { get; set; }

        public double FloorWidth { get; set; }

        public double CeilingWidth { get; set; }

        /// <summary>
        /// Keyed by CadObjectMod.Id; AddObject overwrites an entry with the same id.
        /// </summary>
        public Dictionary<int, CadObjectMod> Objects { get; private set; } = new Dictionary<int, CadObjectMod>();

        /// <summary>
        /// Groups the same objects by ObjectKindId; AddObject and DelObject keep it in step with
        /// Objects.
        /// </summary>
        public Multimap<int, CadObjectMod> ObjectKinds{ get; private set; } = new Multimap<int, CadObjectMod>();

        /// <summary>
        /// SortedList by CadObjectMod.SortKey()
        /// </summary>
        public SortedList<string, CadObjectMod> SortedObjects
        {
            get
            {
                // Rebuilt on every access with natural ordering of the keys. When two objects
                // share a SortKey, only the first one met in Objects is kept, so the result can
                // hold fewer entries than Objects.
                SortedList<string, CadObjectMod> sortedObjects = new SortedList<string, CadObjectMod>(new NatComparer());
                foreach (CadObjectMod cadObject in Objects.Values)
                {
                    if (!sortedObjects.ContainsKey(cadObject.SortKey()))
                    {
                        sortedObjects.Add(cadObject.SortKey(), cadObject);
                    }
                }
                return sortedObjects;
            }
        }

        /// <summary>
        /// The base id is the record's StoreyId, and that same Id then selects this storey's CAD
        /// objects.
        /// </summary>
        public ValvaTrayMod(DataObjectValvaTray valvaTray, CadBuildingMod building, Dictionary<int, CadObjectMod> cadObjects) : base(valvaTray.StoreyId.Value)
        {
            Building = building;
            Name = valvaTray.Name.Value;
            if (valvaTray.Number.IsNull)
            {
                // A missing number becomes 999.
                Number = 999;
            }
            else
            {
                Number = valvaTray.Number.Value;
            }
            Height = valvaTray.Height.Value;
            RawHeight = valvaTray.RawHeight.Value;
            Start = valvaTray.Start.Value;
            FloorWidth = valvaTray.FloorWidth.Value;
            CeilingWidth = valvaTray.CeilingWidth.Value;
            // Each loaded object is wrapped with this instance as its owner and registered through
            // AddObject before any linking happens.
            DataCollectionCadObject cadObjectColl = DB.Get().NewDataCollectionCadObject();
            cadObjectColl.SelectByStoreyId(Id);
            for (int i = 0; i < cadObjectColl.Count; i++)
            {
                AddObject(new CadObjectMod(cadObjectColl[i], this), cadObjects);
            }
            // Order matters: parents and relation ids are looked up in Objects, so linking must
            // follow loading.
            AdjustSubObjects(cadObjects);
            AdjustRelations(cadObjects);
        }

        /// <summary>
        /// Lightweight constructor: loads no objects and leaves Building null.
        /// </summary>
        public ValvaTrayMod(int id, string name) : base(id)
        {
            Name = name;
        }

        /// <summary>
        /// Scans the whole shared dictionary but handles only objects of this storey that have a
        /// nonzero ParentId whose parent is in Objects. A child missing from the parent's
        /// SubObjects is added. A different instance under the same id is replaced. The same
        /// instance is left as it is.
        /// </summary>
        public void AdjustSubObjects(Dictionary<int, CadObjectMod> cadObjects)
        {
            // parenting CadObjectMods in this Storey
            foreach (CadObjectMod obj in cadObjects.Values)
            {
                if (obj.StoreyId == Id && obj.ParentId != 0)
                {
                    if (Objects.TryGetValue(obj.ParentId, out CadObjectMod parent) && parent != null)
                    {
                        parent.SubObjects.TryGetValue(obj.Id, out CadObjectMod child);
                        if(child == null)
                        {
                            parent.SubObjects.Add(obj.Id, obj);
                        }
                        else
                        {
                            if(obj != child)
                            {
                                // Remove followed by Add swaps in the newer instance under the
                                // same key.
                                parent.SubObjects.Remove(obj.Id);
                                parent.SubObjects.Add(obj.Id, obj);
                            }
                        }
                    }
                }
            }
        }

        public void AdjustRelations(Dictionary<int, CadObjectMod> cadObjects)
        {
            // Nothing to resolve against when the shared dictionary is empty, so no queries are
            // run.
            if(cadObjects.Count == 0)
            {
                return;
            }
            List<int> ids = new List<int>();
            foreach (CadObjectMod obj in Objects.Values)
            {
                ids.Add(obj.Id);
            }
            // One query finds relations where these objects are the first side, the other where
            // they are the second side. Adding both makes RelObjects list the partner in either
            // direction. Partners are resolved through the shared dictionary, so they may belong
            // to other storeys. Partners not in it are skipped.
            DataCollectionCadObjectRelation relColl1 = DB.Get().NewDataCollectionCadObjectRelation();
            DataCollectionCadObjectRelation relColl2 = DB.Get().NewDataCollectionCadObjectRelation();
            relColl1.SelectByObjectId(ids);
            relColl2.SelectByObjectId2(ids);
            // For every object, both relation collections are scanned in full, so the cost grows
            // as objects times relations.
            foreach (CadObjectMod obj in Objects.Values)
            {
                foreach (DataObjectCadObjectRelation relObj in relColl1)
                {
                    if (relObj.ObjectId.Value == obj.Id)
                    {
                        // ContainsKey prevents a duplicate when the same pair is stored in both
                        // directions.
                        if (cadObjects.TryGetValue(relObj.ObjectId2.Value, out CadObjectMod relatedObj) && !obj.RelObjects.ContainsKey(relatedObj.Id))
                        {
                            obj.RelObjects.Add(relatedObj.Id, relatedObj);
                        }
                    }
                }
                foreach (DataObjectCadObjectRelation relObj in relColl2)
                {
                    if (relObj.ObjectId2.Value == obj.Id)
                    {
                        if (cadObjects.TryGetValue(relObj.ObjectId.Value, out CadObjectMod relatedObj) && !obj.RelObjects.ContainsKey(relatedObj.Id))
                        {
                            obj.RelObjects.Add(relatedObj.Id, relatedObj);
                        }
                    }
                }
            }
        }

        public void AddObject(CadObjectMod cadObject, Dictionary<int, CadObjectMod> cadObjects)
        {
            // Inserts or replaces in the shared dictionary first, then in this storey's own
            // Objects.
            if (cadObjects.ContainsKey(cadObject.Id))
            {
                cadObjects[cadObject.Id] = cadObject;
            }
            else
            {
                cadObjects.Add(cadObject.Id, cadObject);
            }
            if (Objects.ContainsKey(cadObject.Id))
            {
                Objects[cadObject.Id] = cadObject;
            }
            else
            {
                Objects.Add(cadObject.Id, cadObject);
            }
            ObjectKinds.AddValue(cadObject.ObjectKindId, cadObject);
        }
        
        /// <summary>
        /// Removes the object only from this storey's maps; the shared dictionary and any parent's
        /// SubObjects are not touched here.
        /// </summary>
        public void DelObject(CadObjectMod cadObject)
        {
            Objects.Remove(cadObject.Id);
            ObjectKinds.RemoveValue(cadObject.ObjectKindId, cadObject);
        }

        public override CadValueAndAttributeList GetSortedValuesAndAttributes()
        {
            CadObjectMod cadObj = null;
            foreach (CadObjectMod obj in Objects.Values)
            {
                // The loop does not stop at a match, so the last kind-57 object enumerated wins;
                // without one, the base implementation is used.
                if(obj.ObjectKindId == 57)
                {
                    // Geschossspiegel
                    cadObj = obj;
                }
            }
            if(cadObj != null)
            {
                return cadObj.GetSortedValuesAndAttributes();
            }
            return base.GetSortedValuesAndAttributes();
        }

        /// <summary>
        /// Copies all properties but not the reference to a cloned version of o
        /// </summary>
        /// <param name="o"></param>
        /// <returns>true if successfully done</returns>
        public override bool CopyFrom(CadModBase o)
        {
            // Fields are taken only when the base copy succeeds and o is a ValvaTrayMod; otherwise
            // false is returned and the type-specific fields keep their values.
            if(base.CopyFrom(o))
            {
                if (o is ValvaTrayMod storey)
                {
                    Building = storey.Building;
                    Number = storey.Number;
                    Name = storey.Name;
                    Height = storey.Height;
                    RawHeight = storey.RawHeight;
                    Start = storey.Start;
                    FloorWidth = storey.FloorWidth;
                    CeilingWidth = storey.CeilingWidth;
                    // Objects and ObjectKinds are assigned by reference, so both instances then
                    // share and mutate the same collections.
                    Objects = storey.Objects;
                    ObjectKinds = storey.ObjectKinds;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Check if any of the CadObjectMods in objectKindIdList is contained in that Storey's Objects
        /// </summary>
        /// <param name="objectKindIdList"></param>
        public bool ContainsAnyObjectKind(List<int> objectKindIdList)
        {
            bool contained = false;
            // A null or empty kind list yields false without scanning.
            if (objectKindIdList != null && objectKindIdList.Count > 0)
            {
                foreach (CadObjectMod obj in Objects.Values)
                {
                    if (objectKindIdList.Contains(obj.ObjectKindId))
                    {
                        contained = true;
                        break;
                    }
                }
            }
            return contained;
        }

        /// <summary>
        /// Check if any of the CadObjectMods with the given attribute value in objectKindIdList is contained in that Storey's Objects
        /// </summary>
        /// <param name="objectKindIdList"></param>
        /// <param name="obstat"></param>
        /// <returns>true if any CadObjectMod in objectKindIdList has attribute with the given value</returns>
        public bool ContainsAnyObjectKind(List<int> objectKindIdList, string obstat)
        {
            bool contained = false;
            // A null obstat also yields false.
            if (objectKindIdList != null && objectKindIdList.Count > 0 && obstat != null)
            {
                foreach (CadObjectMod obj in Objects.Values)
                {
                    if (objectKindIdList.Contains(obj.ObjectKindId))
                    {
                        // Attribute 48 of a matching-kind object must equal obstat exactly,
                        // including case and whitespace.
                        CadObjectAttributeMod attr = obj.GetAttribute(48);
                        if (attr != null && attr.Value == obstat)
                        {
                            contained = true;
                            break;
                        }
                    }
                }
            }
            return contained;
        }
    }
}
