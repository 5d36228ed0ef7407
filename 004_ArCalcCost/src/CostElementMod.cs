using System;
using System.Collections.Generic;
using Cad = arDotNet.Provider.Cad;

using ArCalcCad;
using DbInterfaceDotNet.Provider;
using System.Globalization;
using arDotNet.Provider;

namespace ArCalcCost
{
    /// <summary>
    /// A generic, simplified cost element, that can be used for displaying the element and free 
    /// element types in a uniform manner. This element is uncoupled from the ORM engine to reduce
    /// complexity. If some of those elements should be updated with a new description or unit, its
    /// safer to edit an instance of this class and make all database management operatons in the 
    /// ORM engine.
    /// </summary>
    public class CostElementMod
    {
        #region Private members

        /// <summary>
        /// Element, Main and Sub drive every derived name below. Their setters clear the related
        /// caches so the names are rebuilt on next access.
        /// </summary>
        private string m_element;
        private int m_level;
        private string m_elementNameEKG;
        private string m_elementNameEKGForD11;
        private int m_elementTypeGroupNo;
        private string m_parentName;
        private string m_name;

        private short m_main;
        private short m_sub;

        private bool m_HasCadObj;

        #endregion


        #region Public generic properties
        /// <summary>
        /// The database record id of this element. Only available for intance of type element and element type.
        /// </summary>
        public int Recid { get; internal set; }
        /// <summary>
        /// The EKG element code
        /// </summary>
        public string Element
        {
            get { return m_element; }
            set 
            { 
                m_element = value; 
                // A new Element changes every derived name, so all name caches are cleared; level
                // and group number are reset later when ElementNameEKG is rebuilt.
                m_elementNameEKG = null; 
                m_elementNameEKGForD11 = null;
                m_parentName = null;
                m_name = null;
            }
        }
        /// <summary>
        /// This string is the tool tip displayed when hovering over the cost element button/item.
        /// </summary>
        public string ToolTipText { get; internal set; }
        /// <summary>
        /// The description of the element of the element type
        /// </summary>
        public string Description { get; internal set; }
        /// <summary>
        /// The unit that is defined for the element.
        /// </summary>
        public string Unit { get; internal set; }
        /// <summary>
        /// If set, holds the BQ-code, that is assigned to an element type.
        /// </summary>
        public string BQCode { get; internal set; }
        /// <summary>
        /// The identifier of an element type if its a type.
        /// </summary>
        public short Main
        {
            get { return m_main; }
            set 
            { 
                m_main = value;
                // Main decides the level, the parent (type vs. element) and the displayed Name, so
                // those caches are cleared. The EKG names do not depend on Main and are kept.
                m_level = int.MinValue;
                m_parentName = null;
                m_name = null;
            }
        }
        /// <summary>
        /// The identifier of the sub-element type if its a type.
        /// </summary>
        public short Sub 
        {
            get { return m_sub; }
            set 
            { 
                m_sub = value;
                // Sub only affects the level and the Name suffix; ParentName does not use it.
                m_level = int.MinValue;
                m_name = null;
            }
        }
        public double Value { get; internal set; }
        public int Owner { get; internal set; }
        public int Version { get; internal set; }
        /// <summary>
        /// The price information for this element, quantity 1.
        /// </summary>
        public PriceElement Price { get; internal set; }
        public Guid Detelguid { get; internal set; }
        public string EAID { get; internal set; }
        /// <summary>
        /// A flag indicating, that this element type is used by some CAD objects.
        /// </summary>
        public bool HasCadObj
        {
            // True once ReadCadObjects has found any matching row, even when none of those rows
            // was in the supplied dictionary and CadObjects stayed empty.
            get { return m_HasCadObj || CadObjects.Count > 0; }
            internal set { m_HasCadObj = value; }
        }
        /// <summary>
        /// A flag indicating, that this element should be able to expand, because its has children.
        /// </summary>
        public bool HasChildren { get; internal set; }
        /// <summary>
        /// A list of cost assign objects which are found for an element, element type or free element type.
        /// Those cost assigns are a unique linkage between a cost element and an object kind. Many CAD objects
        /// linked to this element type have the cost assigns defined as the corresponding physical layers.
        /// </summary>
        public Dictionary<int, CostAssignMod> CostAssigns { get; internal set; }
        /// <summary>
        /// A sorted list of cost assign objects which are found for an element, element type or free element type.
        /// </summary>
        public SortedList<string, CostAssignMod> SortedCostAssigns
        {
            get
            {
                // A fresh list is built on every access; cost assigns whose ToString collides are
                // kept only once, the first one in dictionary order winning.
                SortedList<string, CostAssignMod> assigns = new SortedList<string, CostAssignMod>(new NatComparer());
                foreach (CostAssignMod ca in CostAssigns.Values)
                {
                    string key = ca.ToString();
                    if (!assigns.ContainsKey(key))
                        assigns.Add(key, ca);
                }
                return assigns;
            }
        }
        /// <summary>
        /// A list of all existing CadObjects that are using this element type. New Objects are not restricted
        /// to the current costname, once the part of an element type is changed it will effect all resulting CAD objects.
        /// </summary>
        public Dictionary<int, CadObjectMod> CadObjects { get; internal set; }
        /// <summary>
        /// A sorted list of all existing CadObjects that are using this element type. 
        /// </summary>
        public SortedList<string, CadObjectMod> SortedCadObjects
        {
            get
            {
                SortedList<string, CadObjectMod> cadObjs = new SortedList<string, CadObjectMod>(new NatComparer());
                foreach (CadObjectMod obj in CadObjects.Values)
                {
                    // Objects with equal sort keys collapse to one entry, so the count can be
                    // lower than CadObjects.Count.
                    string key = obj.SortKey();
                    if (!cadObjs.ContainsKey(key))
                        cadObjs.Add(key, obj);
                }
                return cadObjs;
            }
        }

        #endregion

        #region Construction
        public CostElementMod()
        {
            CostAssigns = new Dictionary<int, CostAssignMod>();
            CadObjects = new Dictionary<int, CadObjectMod>();

            // invalidat all dumb(sh computable members
            m_level = int.MinValue;
            m_elementNameEKG = null;
            m_elementNameEKGForD11 = null;
            m_elementTypeGroupNo = int.MinValue;
            m_parentName = null;
            m_name = null;
        }
        #endregion

        public override string ToString()
        {
            return Name + " [" + Unit + "] : " + Description;
        }

        #region EKG compatible properties and methods

        /// <summary>
        /// Returns the level of this element within the AR cost element structure.
        /// <para></para>
        /// <para>Render element</para>
        /// <para>Level 1: Ordnungszahl - 3 Digits,  Chars                                           [e.g. 1]</para>
        /// <para>Level 2: Element - 5 Chars                                                         [e.g. 1.2]</para>
        /// <para>Level 3: Element - 12 Chars                                                        [e.g. 1.2.5.1]</para>
        /// <para>Level 4: Teilelement - 8 Digits, if GroupMode then GML Element                     [e.g. 1.2.5.1.001234]</para>
        /// <para>Level 5: Element-Type-Group - 4 Digits (element-type-group), if GroupMode          [e.g. 1.2.5.1.001.0012]</para>
        /// <para></para>
        /// <para>Cost element</para>
        /// <para>Level 5: Element-Type-Group - 4 Digits (element-type-group),                       [e.g. 1.2.5.1.000.0011]</para>
        /// <para>Level 6: Element-Type - 4 and 8 Digits (element-type)                              [e.g. 1.2.5.1.000.0012.123]</para>
        /// <para>Level 7: Sub-Element-Type - 4 and 12 Digits (sub-element-type)                     [e.g. 1.2.5.1.000.0012.123.21]</para>
        /// </summary>
        public int Level
        {
            get
            {
                if (m_level == int.MinValue)
                {
                    // The length test alone separates levels 1 and 2; levels 3 to 5 also require
                    // Main == 0, so any element with Main > 0 falls through to 6 or 7.
                    if (ElementNameEKG.Length == 1)
                        m_level = 1;
                    else if (ElementNameEKG.Length == 4)
                        m_level = 2;
                    else if (ElementNameEKG.Length == 7 && this.Main == 0)
                        m_level = 3;
                    else if (ElementNameEKG.Length == 10 && this.Main == 0)
                        m_level = 4;
                    else if (ElementNameEKG.Length == 13 && this.Main == 0)
                        m_level = 5;
                    else if (this.Main > 0 && this.Sub == 0)
                        m_level = 6;
                    else
                        m_level = 7;

                    // Level and ElementTypeGroupNo share this cache; a recomputed level must also
                    // force the group number to be derived again.
                    m_elementTypeGroupNo = int.MinValue;
                }

                return m_level;
            }
        }

        /// <summary>
        /// Returns the EKG element name which is the element (ordnungszahl, parent element, element) and if its a 
        /// type a three digit element type group and a four digit member of that element-type-group, which is the element-type,
        /// and last but not least a eight digit sub element, which is the sub element type or last selected/configured
        /// element type. ATTENTION: all elements and sub elements are represented as the tree-dot element representation. 
        /// Separators are used.
        /// </summary>
        /// <returns>Returns a string which is a valid EKG element structure for the EKG database.</returns>
        public string ElementNameEKG
        {
            get
            {
                if (m_elementNameEKG == null)
                {
                    // A one-character Element is the top level and is used unchanged, with no
                    // parsing.
                    if (Element.Length == 1)
                        m_elementNameEKG = Element;
                    else
                    {
                        m_elementNameEKG = Element.Substring(0, 1);
                        foreach (string s in Element.Substring(2).Split('.'))
                            m_elementNameEKG += String.Format("{0:000}", int.Parse(s));
                    }

                    // Rebuilding the EKG name invalidates the level and group number, because both
                    // are derived from its length and contents.
                    m_level = int.MinValue;
                    m_elementTypeGroupNo = int.MinValue;
                }

                return m_elementNameEKG;
            }
        }

        /// <summary>
        /// Used by some EKG methods that work only with 3-depth elements and types.
        /// </summary>
        /// <returns>Returns a string which is a valid EKG element structure for the EKG database.</returns>
        public string ElementNameEKGForD11
        {
            get
            {
                if (m_elementNameEKGForD11 == null)
                {
                    if (Element.Length == 1)
                        m_elementNameEKGForD11 = Element;
                    else
                    {
                        m_elementNameEKGForD11 = Element.Substring(0, 1);
                        foreach (string s in Element.Substring(2).Split('.'))
                            m_elementNameEKGForD11 += $".{int.Parse(s):000}";
                    }
                }

                return m_elementNameEKGForD11;
            }
        }

        /// <summary>
        /// Based on the ElementNameEKG member, all levels up and above element type are not valid EKG structure element and will
        /// not return a value.
        /// </summary>
        public int ElementTypeGroupNo
        {
            get
            {
                if (m_elementTypeGroupNo == int.MinValue)
                {
                    // The group number is the three characters at offset 10 of the undotted EKG
                    // name, read only from level 5 on and only when the name has at least 13
                    // characters. In every other case it is -1.
                    if (!(Level >= 5 && ElementNameEKG.Length >= 13 && int.TryParse(ElementNameEKG.Substring(10, 3), out m_elementTypeGroupNo)))
                        m_elementTypeGroupNo = -1;
                }
                return m_elementTypeGroupNo;
            }
        }

        /// <summary>
        /// If this element is the last element of a sub element of type string [4],[7],[10],[13], the first level element of type string [x] is returned if the four/three digits may
        /// be reduced to three digits.
        /// </summary>
        public string ParentName
        {
            get
            {
                if (m_parentName == null)
                {
                    // For an element type the parent is the Element itself, since Main and Sub sit
                    // on top of it.
                    if (this.Main > 0)
                        this.m_parentName = Element;
                    else if (Element.Length > 2)
                    {
                        int pos = this.Element.LastIndexOf(".");
                        if (pos > 0)
                            this.m_parentName = this.Element.Substring(0, pos);
                        else
                            this.m_parentName = this.Element.Substring(0, 1);
                    }
                    else
                        this.m_parentName = string.Empty;
                }
                return m_parentName;
            }
        }

        /// <summary>
        /// This concatenates the element-type with the last type or sub element-type and is used as the displayed name of
        /// the cost element identity.
        /// </summary>
        /// <returns>Element with type implement</returns>
        public string Name
        {
            get
            {
                if (m_name == null)
                {
                    this.m_name = Element;
                    if (Main > 0)
                    {
                        // The Element is padded with ".0" until it has four dotted parts, so Main
                        // always lands in the fifth position: Element "1.2" with Main 12 and Sub 3
                        // gives "1.2.0.0.12.3".
                        for (int i = m_name.Split('.').Length; i < 4; i++)
                            this.m_name += ".0";
                        m_name += $".{Main}";
                    }
                    if (Sub > 0)
                    {
                        m_name += $".{Sub}";
                    }
                }
                return m_name;
            }
        }

        public short GetNextFreeMainId()
        {
            short mainId = -1;
            // Returns -1 when no catalogue connection exists or when this is already an element
            // type (Main > 0); only plain elements can hand out a new type id.
            if (EKG.DESC != null)
            {
                if (this.Main > 0)
                    return mainId;

                D30 d30 = new D30(EKG.DESC);

                // The next id is one above the current maximum for this owner, language, version
                // and element, named in the dotted D11 form in which the inserts store it.
                string sql = String.Format("SELECT MAX(d30.id) FROM d30 WHERE eigner = {0} AND sprache = {1} AND version = {2} AND element = '{3}'",
                    this.Owner, ArCalcCadConfig.LangNo, this.Version, this.ElementNameEKGForD11);

                // With no matching rows the result stays -1. The cast to short wraps if the
                // maximum is already short.MaxValue.
                if (d30.Select(sql) > 0)
                    mainId = (short)(d30.GetFieldInt32(0) + 1);
            }

            return mainId;
        }
        #endregion

        #region Linked tables operation methods

        /// <summary>
        /// A list of geometric types from the CAD database, that reference the referenced BQ-Code (Materialschlüssel) as 
        /// the containing object. This operation is not implemented (actually only used cost name specified CAD objects are 
        /// considered.)
        /// <para>
        /// <para>[1.Y.5.0.7...8...]</para>
        /// <para>          |- 1.Y.5.1 (construc. type)            ' MNUTYP = 3'</para>
        /// <para>          |- 0.0.7 (material name)</para>
        /// <para>                  |- 7.0.0.9.1 (Bezug) (object)  ' BEZART = 0'</para>
        /// <para>                  |- 7.0.0.9.2 (Bezug) (subobject)       '  BEZART = 1'</para>
        /// </para>
        /// </summary>
        /// <param name="costName">The selected costname. The CAD objects are only read for the current selected cost-name scanning</param>
        /// <param name="cadObjects">The dictionary of CAD objects that belong to this element items.</param>
        public void ReadCadObjects(string costName, Dictionary<int, CadObjectMod> cadObjects)
        {
            // Both the list and the flag are reset first, so a cost name without matches leaves
            // the element with no CAD objects.
            CadObjects.Clear();
            this.HasCadObj = false;

            Cad.DataCollectionCadObjectCost aboTypes = Cad.DB.Get().NewDataCollectionCadObjectCost();
            // Both the given cost name and its trimmed form are queried, so objects stored under
            // either spelling are found.
            aboTypes.SelectByCostNameList(new List<string> { costName, CostElementBroker.GetTrimmedCostElementName(costName, true) });

            for (int i = 0; i < aboTypes.Count; i++)
            {
                // The flag is set for every row returned, even when the object id is not in the
                // supplied dictionary and so is not added.
                this.HasCadObj = true;
                if (cadObjects.TryGetValue(aboTypes[i].ObjectId.Value, out CadObjectMod obj))
                    CadObjects.Add(obj.Id, obj);
            }
        }

        /// <summary>
        /// Current assigns of this element/type, which are depending on the costname under investigation.
        /// The cost assign type is a single CAD object union, if a specified CAD object is found. Therefore
        /// the object kind is no longer a wildcard 
        /// country costname "PL2\E810C\810.1",
        /// project costname "1.X.2.3"
        /// </summary>
        public void GetCostAssigns(string costName)
        {
            // Replaces the whole dictionary rather than merging, so assigns from a previous cost
            // name are dropped.
            CostAssigns = CostAssignBroker.GetCostAssigns(new List<string> { costName, CostElementBroker.GetTrimmedCostElementName(costName, true) });
        }
        #endregion

        #region CostAssigns methods
        /// <summary>
        /// Updates a cost assign of this element/element type.
        /// </summary>
        /// <param name="costAssign">The costassign of this element/elementtype.</param>
        public void UpdateCostAssign(CostAssignMod costAssign)
        {
            CostAssignBroker.WriteToDB(costAssign);
            // The broker cache is reloaded before this element reads its assigns again, so the new
            // state is visible here.
            CostAssignBroker.ReadCostAssigns();
            GetCostAssigns(costAssign.CostName);
        }
        /// <summary>
        /// Inserts a new costassign.
        /// </summary>
        /// <param name="costAssign">New assignment of object kind id, unit, color to an element type of a specified costname which is kept in <paramref name="costAssign"/>.</param>
        public void InsertCostAssign(CostAssignMod costAssign)
        {
            CostAssignBroker.CreateCostAssign(costAssign);
            CostAssignBroker.ReadCostAssigns();
            GetCostAssigns(costAssign.CostName);
        }
        /// <summary>
        /// Deletes a given costassign.
        /// </summary>
        /// <param name="costAssign">The costassign of this element/elementtype.</param>
        public void DeleteCostAssigns(CostAssignMod costAssign)
        {
            // Only the database record is removed; CostAssigns still holds the entry until
            // GetCostAssigns is called again.
            CostAssignBroker.DeleteCostAssign(costAssign);
        }
        /// <summary>
        /// Deletes all cost assigns of the element type currently showed in the <see cref="CostEditForm"/>
        /// </summary>
        public void DeleteAllCostAssigns()
        {
            // The values are copied first so the loop does not walk the dictionary while deletions
            // happen. CostAssigns itself is not cleared.
            CostAssignMod[] assigns = new CostAssignMod[this.CostAssigns.Count];
            this.CostAssigns.Values.CopyTo(assigns, 0);
            for (int i = 0; i < assigns.Length; i++)
            {
                CostAssignBroker.DeleteCostAssign(assigns[i]);
            }
        }

        /// <summary>
        /// Search the element type cost assigns for a specefic costassign.
        /// </summary>
        /// <param name="id">The identifier of the cost assign (database record id).</param>
        /// <returns>Returns the costassign if found or null.</returns>
        public CostAssignMod GetCostAssignById(int id)
        {
            if (!CostAssigns.TryGetValue(id, out CostAssignMod ca))
                return null;

            return ca;
        }
        /// <summary>
        /// Search the element type cost assigns for a specefic costassign
        /// by searching the object kind id.
        /// </summary>
        /// <param name="objectKindId">The identifier of the object kind.</param>
        /// <returns>Returns the costassign if found or null.</returns>
        public CostAssignMod GetCostAssignByObjectKind(int objectKindId)
        {
            foreach (CostAssignMod ca in CostAssigns.Values)
                if (ca.ObjectKindId == objectKindId)
                    return ca;

            return null;
        }
        #endregion

        #region CadObject methods
        /// <summary>
        /// If new objects are inserted and the database record is created, this method updates the kept list of CAD objects.
        /// </summary>
        /// <param name="cadObject">The new inserted CAD object.</param>
        /// <param name="calcValues">True, if the input is to be recalculated and shown in the <see cref="CostEditForm"/>.</param>
        public void AddCadObject(CadObjectMod cadObject, bool calcValues)
        {
            // Dictionary.Add throws if an object with the same Id is already linked.
            CadObjects.Add(cadObject.Id, cadObject);

            if (calcValues)
                CostElementBroker.CalcValues();
        }
        /// <summary>
        /// If CAD objects are deleted the dictionary of this element/element-type is updated from the removed item.
        /// </summary>
        /// <param name="cadObject">The removed CAD object.</param>
        public void RemoveCadObject(CadObjectMod cadObject)
        {
            CadObjects.Remove(cadObject.Id);
        }
        /// <summary>
        /// Search the linked CAD object structure by supplying a CAD object.
        /// </summary>
        /// <param name="cadObject">A Searchkey (Db-Ref)</param>
        /// <returns>True, if the searchkey matches.</returns>
        public bool HasCadObject(CadObjectMod cadObject)
        {
            return this.CadObjects.TryGetValue(cadObject.Id, out _);
        }
        #endregion

        public bool ExistsElementType(short mainId)
        {
            return CostElementBroker.GetCostElementByName($"{Name}.{mainId}") != null;
        }

        #region Price element methods

        /// <summary>
        /// If a element type is changed the VAT calculated value is kept static and will not be updated automatically.
        /// </summary>
        public void CalcVAT()
        {
            double vatinA = CostElementBroker.GetVatInA();
            // The price is set to the sum of the "B", "Y", "W 3" entries plus the value from
            // GetVatInA; it is only changed when this method is called explicitly.
            PriceElementBroker.UpdatePriceQuantity(this, PriceElementBroker.GetSum("B", "Y", "W 3") + vatinA, false);
        }
        #endregion

        #region Insert, update and delete methods

        /// <summary>
        /// Inserts a four digit main element (Teilelement). Teilelemente are 3-depth elements, the {level-1} contain
        /// no information how to use the element, therefore it is not neccessary to store element types.
        /// </summary>
        /// <param name="mainId">a four digit id.</param>
        /// <param name="text">A description (Bezeichnung).</param>
        /// <param name="unit">A unit (Einheit).</param>
        /// <returns>The record id of the d11 element.</returns>
        public int InsertEKGElement(short mainId, string text, string unit)
        {
            int recid = -1;
            // Returns -1 with no write when the catalogue information is invalid or no connection
            // exists.
            if (Cad.DB.Get().EkpCatalogueInformation.IsValid && EKG.DESC != null)
            {
                string element = String.Format("{0}.{1:000}", ElementNameEKGForD11, mainId);

                D11 d11 = new D11(EKG.DESC);

                EKG.DESC.TransactionBegin();
                d11.AppendStart();
                d11.EIGNER = (short)Cad.DB.Get().EkpCatalogueInformation.Owner;
                d11.SPRACHE = (byte)ArCalcCadConfig.LangNo;
                d11.VERSION = (short)Cad.DB.Get().EkpCatalogueInformation.Version;
                d11.ELEMENT = element;
                d11.TEILELEMENT = 0;
                d11.FLAGS = 0;
                d11.BEZEICHNUNG = text;
                d11.EINHEIT = unit;
                d11.HINWEISTEXT = string.Empty;
                d11.AppendEnd();
                EKG.DESC.TransactionCommit();

                // The record is read back by its full key after commit, because the RECID is
                // assigned by the database on insert.
                CALROREX.Database.MySQL.CMyKey searchKey = new CALROREX.Database.MySQL.CMyKey();
                searchKey.Add("EIGNER", (short)Cad.DB.Get().EkpCatalogueInformation.Owner);
                searchKey.Add("SPRACHE", (byte)ArCalcCadConfig.LangNo);
                searchKey.Add("VERSION", (short)Cad.DB.Get().EkpCatalogueInformation.Version);
                searchKey.Add("ELEMENT", element);
                searchKey.Add("TEILELEMENT", 0);
                d11.Select(searchKey);

                recid = d11.RECID;
            }

            return recid;
        }
        /// <summary>
        /// Inserts a four digit element type. An element Type (EKG-element-type) is a subtype 
        /// of a main ekg element (Teilelement). If a matching record with the same GUID or the same
        /// description and unit already exists, that record is used.
        /// </summary>
        /// <param name="mainId">a four digit id.</param>
        /// <param name="text">A description (Bezeichnung).</param>
        /// <param name="unit">A unit (Einheit).</param>
        /// <param name="oGuid">The current GUID, generated if empty.</param>
        /// <returns>The record id of the d30 element. If the id is less than zero the record was not inserted.</returns>
        public int InsertEKGElementType(short mainId, string text, string unit, ref Guid oGuid)
        {
            int recid = -1;
            if (Cad.DB.Get().EkpCatalogueInformation.IsValid && EKG.DESC != null)
            {
                // An empty GUID is replaced, and through ref the caller receives the GUID actually
                // used.
                if (oGuid == Guid.Empty)
                    oGuid = Guid.NewGuid();

                string d11element = ElementNameEKGForD11;

                try
                {
                    D30 d30 = new D30(EKG.DESC);
                    string sql = string.Format("SELECT * FROM d30 WHERE eigner = {0} AND sprache = {1} AND version = {2} AND element = '{3}' AND id = {4}",
                        Cad.DB.Get().EkpCatalogueInformation.Owner, ArCalcCadConfig.LangNo, Cad.DB.Get().EkpCatalogueInformation.Version, this.ElementNameEKGForD11, mainId);

                    // An existing row with the same element and id is reused when it has this GUID
                    // or the same description and unit. Its RECID is returned without a write, and
                    // oGuid takes the stored GUID.
                    for (bool found = d30.Select(sql) > 0; found; found = d30.MoveNext())
                    {
                        if (d30.GUID == oGuid)
                        {
                            oGuid = d30.GUID;
                            return d30.RECID;
                        }
                        else if (d30.BEZEICHNUNG == text && d30.EINHEIT == unit)
                        {
                            oGuid = d30.GUID;
                            return d30.RECID;
                        }
                    }

                    EKG.DESC.TransactionBegin();

                    // create the new element type
                    d30.AppendStart();
                    d30.ELEMENT = d11element;
                    d30.TEILELEMENT = 0;
                    d30.BEZEICHNUNG = text;
                    d30.SPRACHE = (byte)ArCalcCadConfig.LangNo;
                    d30.EINHEIT = unit;
                    d30.BESCHREIBUNG = string.Empty;
                    d30.GUID = oGuid;
                    d30.ID = mainId;
                    d30.FLAGS = 0;
                    d30.EIGNER = (short)Cad.DB.Get().EkpCatalogueInformation.Owner;
                    d30.VERSION = (short)Cad.DB.Get().EkpCatalogueInformation.Version;
                    d30.AppendEnd();

                    // The new row is looked up by its unique GUID inside the transaction to get
                    // the RECID assigned on insert.
                    CALROREX.Database.MySQL.CMyKey searchKey = new CALROREX.Database.MySQL.CMyKey();
                    searchKey.Add("GUID", oGuid);
                    d30.Select(searchKey);

                    EKG.DESC.TransactionCommit();
                    recid = d30.RECID;
                }
                catch (Exception)
                {
                    // Any failure rolls back an open transaction and is rethrown, so no partial
                    // d30 row is committed.
                    if (EKG.DESC.TransactionActive)
                        EKG.DESC.TransactionRollback();
                    throw;
                }
            }
            return recid;
        }

        /// <summary>
        /// Creates a new element within the tree view model of <see cref="CostForm"/>. The new element is simply added to the parent
        /// element.
        /// </summary>
        /// <param name="mainId">The id of the new child element.</param>
        /// <param name="text">A description for the new child element.</param>
        /// <param name="unit">An unit for the new child element.</param>
        /// <returns>Returns a new <see cref="CostElementMod"/> that will be added to the parent list of the tree model.</returns>
        public CostElementMod InsertBIMElement(short mainId, string text, string unit, int recid)
        {
            CostElementMod element = null;
            if (Cad.DB.Get().EkpCatalogueInformation.IsValid)
            {
                element = new CostElementMod()
                {
                    Recid = recid,
                    Element = $"{Element}.{mainId.ToString()}",
                    ToolTipText = string.Empty,
                    Description = text,
                    Unit = unit,
                    Main = 0,
                    Sub = 0,
                    Owner = Cad.DB.Get().EkpCatalogueInformation.Owner,
                    Version = Cad.DB.Get().EkpCatalogueInformation.Version,
                    Value = 0.0,
                    BQCode = string.Empty,
                };
            }

            return element;
        }

        /// <summary>
        /// Creates a new element type within a parent element and reads its cost assigns.
        /// </summary>
        /// <param name="mainId">The main element type id.</param>
        /// <param name="subId">The sub element type id.</param>
        /// <param name="text">The description of this new element type.</param>
        /// <param name="unit">An unit for the element type.</param>
        /// <param name="oGuid">The GUID of this element type.</param>
        /// <returns>Returns a new instance of this elements that is kept in the parent list of the tree model.</returns>
        public CostElementMod InsertBIMElementType(short mainId, short subId, string text, string unit, Guid oGuid, int recid)
        {
            CostElementMod element = null;
            if (Cad.DB.Get().EkpCatalogueInformation.IsValid)
            {
                // The type keeps the parent's Element and is identified by Main and Sub; EAID is
                // the GUID in braces, as DataExportCostElements compares it.
                element = new CostElementMod()
                {
                    Recid = recid,
                    Element = Element,
                    ToolTipText = string.Empty,
                    Description = text,
                    Unit = unit,
                    Main = mainId,
                    Sub = subId,
                    Owner = Cad.DB.Get().EkpCatalogueInformation.Owner,
                    Version = Cad.DB.Get().EkpCatalogueInformation.Version,
                    Detelguid = oGuid,
                    Value = 0.0,
                    BQCode = string.Empty,
                    EAID = oGuid.ToString("B"),
                };
                // Assigns are read under the new Name, which includes the padded Main and Sub.
                element.GetCostAssigns(element.Name);
            }
            return element;
        }

        public CostElementMod InsertElement(short mainId, string text, string unit)
        {
            int recidD11 = InsertEKGElement(mainId, text, unit);
            return InsertBIMElement(mainId, text, unit, recidD11);
        }
        public CostElementMod InsertElementType(short mainId, short subId, string text, string unit, Guid oGuid)
        {
            // oGuid is passed by ref so the model gets the GUID that was stored or reused, not the
            // possibly empty input.
            int d30id = InsertEKGElementType(mainId, text, unit, ref oGuid);
            return InsertBIMElementType(mainId, subId, text, unit, oGuid, d30id);
        }

        /// <summary>
        /// This method will update a EKG element description and unit whenever one of these is to be changed.
        /// </summary>
        /// <param name="text">The new description or old one if not changed.</param>
        /// <param name="unit">The new unit or old one if not changed</param>
        public void UpdateElement(string text, string unit)
        {
            if (EKG.DESC != null)
            {
                // Nothing is written and the properties stay unchanged when neither description
                // nor unit differs.
                if (text != Description || unit != Unit)
                {
                    D11 d11 = new D11(EKG.DESC);
                    EKG.DESC.TransactionBegin();

                    string element = ElementNameEKGForD11;

                    CALROREX.Database.MySQL.CMyKey searchKey = new CALROREX.Database.MySQL.CMyKey();
                    searchKey.Add("EIGNER", Owner);
                    searchKey.Add("SPRACHE", ArCalcCadConfig.LangNo);
                    searchKey.Add("VERSION", Version);
                    searchKey.Add("ELEMENT", element);

                    // The update runs only when a row matches; the local Description and Unit are
                    // updated afterwards either way.
                    if (d11.Select(searchKey) > 0)
                    {
                        d11.ModifyStart(searchKey);
                        d11.BEZEICHNUNG = text;
                        d11.EINHEIT = unit;
                        d11.ModifyEnd();
                    }

                    EKG.DESC.TransactionCommit();

                    this.Description = text;
                    this.Unit = unit;
                }
            }
        }

        /// <summary>
        /// This method will update a EKG element type description and unit whenever one of these is to be changed.
        /// </summary>
        /// <param name="text">The new description or old one if not changed.</param>
        /// <param name="unit">The new unit or old one if not changed</param>
        public void UpdateElementType(string text, string unit)
        {
            if (EKG.DESC != null)
            {
                if (text != Description || unit != Unit)
                {
                    D30 d30 = new D30(EKG.DESC);

                    EKG.DESC.TransactionBegin();

                    string d11element = ElementNameEKGForD11;

                    CALROREX.Database.MySQL.CMyKey searchKey = new CALROREX.Database.MySQL.CMyKey();
                    searchKey.Add("ELEMENT", d11element);
                    searchKey.Add("ID", Main);
                    searchKey.Add("EIGNER", Owner);
                    searchKey.Add("VERSION", Version);
                    searchKey.Add("SPRACHE", ArCalcCadConfig.LangNo);

                    // The record is found by dotted element name and Main id; Sub is not part of
                    // the key.
                    if (d30.Select(searchKey) > 0)
                    {
                        d30.ModifyStart(searchKey);
                        d30.BEZEICHNUNG = text;
                        d30.EINHEIT = unit;
                        d30.ModifyEnd();
                    }

                    EKG.DESC.TransactionCommit();

                    this.Description = text;
                    this.Unit = unit;
                }
            }
        }

        /// <summary>
        /// Deletes a free element type group. The given child element types are deleted first, then the
        /// cost assigns and the EKG-D11 element of this element.
        /// </summary>
        public void DeleteElementTypeGroup(List<string> etNames)
        {
            if (EKG.DESC != null)
            {
                // Child types are deleted before the group, each removing its own assigns and d30
                // row. Names that no longer resolve are skipped.
                foreach (string s in etNames)
                {
                    CostElementMod child = CostElementBroker.GetCostElementByName(s);
                    child?.DeleteElementType();
                }

                this.DeleteAllCostAssigns();

                D11 d11 = new D11(EKG.DESC);

                EKG.DESC.TransactionBegin();
                string element = ElementNameEKGForD11;
                CALROREX.Database.MySQL.CMyKey searchKey = new CALROREX.Database.MySQL.CMyKey();
                searchKey.Add("EIGNER", Owner);
                searchKey.Add("SPRACHE", ArCalcCadConfig.LangNo);
                searchKey.Add("VERSION", Version);
                searchKey.Add("ELEMENT", element);

                // The d11 row is deleted only when exactly one row matches; zero or several
                // matches leave the database unchanged but still remove the model entry below.
                if (d11.Select(searchKey) == 1)
                {
                    d11.ModifyStart();
                    d11.DeleteRec();
                    d11.ModifyEnd();
                }

                EKG.DESC.TransactionCommit();

                // ATTENTION: EKG-D11 element group names are always refering to the four character element Teil element names, while
                // ordinary hierachical element references are collected by children with Name-Property. Use Name-property to get child elements.
                CostElementBroker.CostElements.Remove(this.Name);
            }
        }

        public void DeleteElementType()
        {
            if (EKG.DESC != null)
            {
                // Assigns go first, in their own broker calls outside the d30 transaction, so they
                // stay deleted even if the d30 step fails.
                this.DeleteAllCostAssigns();

                D30 d30 = new D30(EKG.DESC);

                EKG.DESC.TransactionBegin();

                string element = ElementNameEKGForD11;

                CALROREX.Database.MySQL.CMyKey searchKey = new CALROREX.Database.MySQL.CMyKey();
                searchKey.Add("ELEMENT", element);
                searchKey.Add("ID", Main);
                searchKey.Add("EIGNER", Owner);
                searchKey.Add("VERSION", Version);
                searchKey.Add("SPRACHE", ArCalcCadConfig.LangNo);

                if (d30.Select(searchKey) > 0)
                {
                    d30.ModifyStart();
                    d30.DeleteRec();
                    d30.ModifyEnd();
                }

                EKG.DESC.TransactionCommit();

                // ATTENTION: EKG-D11 element group names are always refering to the four character element Teil element names, while
                // ordinary hierachical element references are collected by children with Name-Property. Use Name-property to get child elements.
                CostElementBroker.CostElements.Remove(this.Name);
            }
        }

        #endregion

        /// <summary>
        /// Returns this element as an export line.
        /// </summary>
        /// <returns>Returns the EKG element in format element;main;description;unit;guid.</returns>
        public string ExportString()
        {
            // Fields are joined by ';' with no escaping, so a description containing ';' shifts
            // the columns on import.
            return $"{this.Element};{Main};{Description};{Unit};{Detelguid}";
        }
    }
}
