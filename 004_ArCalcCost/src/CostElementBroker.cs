/*
 * Builds the in-memory table of cost elements and derives their values from CAD objects.
 * ReadCostElements clears CostElements. When the catalogue information is valid, it uses
 * ReadCostElementsLocal to load d11 rows as top-level elements and their d30 rows as sub-elements,
 * then calls CalcValues. CalcValues propagates HasCadObj and HasChildren up the parent chain and
 * adds the formula results of the current CAD variant's objects into each element's Value. All
 * lookup and sum methods read the shared CostElements dictionary, so they see whatever the last
 * load and calculation left there.
 */
namespace ArCalcCost
{
    using ArCalcCad;
    using arDotNet.Provider.Cad;
    using CALROREX.Database.MySQL;
    using System;
    using System.Collections.Generic;
    using System.Text;

    public static class CostElementBroker
    {
        /// <summary>
        /// Splits the name on spaces and dots and strips leading zeros from the parts after the
        /// first. If the name has a dot and either legacy is set or the catalogue version is below
        /// 0x13 (19), parts 1 to 4 are trimmed; otherwise only parts 1 and 2. For "A 01.002.03"
        /// this gives "A 1.2.3" in the first case and "A 1.2.03" in the second. A part that is
        /// empty after trimming becomes "0", so "A 00" gives "A 0".
        /// </summary>
        public static string GetTrimmedCostElementName(string name, bool legacy = false)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                return string.Empty;
            }
            // Because of short-circuit evaluation, the database is consulted only when the name
            // has a dot and legacy is false.
            int num = (name.Contains(".") && (legacy || (DB.Get().EkpCatalogueInformation.Version < 0x13))) ? 5 : 3;
            StringBuilder builder = new StringBuilder();
            string[] strArray = name.Split(new char[] { ' ', '.' });
            for (int i = 0; i < strArray.Length; i++)
            {
                if (i == 0)
                {
                    builder.Append(strArray[0]);
                }
                else
                {
                    // The rebuilt name always has a space after the first part and dots after
                    // that, whatever separator the input used, so "A.1.2" comes out as "A 1.2".
                    builder.Append((i == 1) ? " " : ".");
                    string str = (i < num) ? strArray[i].TrimStart(new char[] { '0' }) : strArray[i];
                    builder.Append(string.IsNullOrEmpty(str) ? "0" : str);
                }
            }
            return builder.ToString();
        }

        /// <summary>
        /// Doubles backslashes and single quotes so the value can sit inside a quoted SQL literal;
        /// for example, O'Neil becomes O''Neil. A null value is returned as null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value?.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// Reads one owner and version of the catalogue for the configured language. Each d11 row
        /// becomes an element with Main 0 and Guid.Empty as Detelguid. Each d30 row with the same
        /// element and sub-element number, read in id order, becomes a further element that carries
        /// the d30 ID as Main and the row GUID. Nothing happens when EKG.DESC is null.
        /// </summary>
        public static void ReadCostElementsLocal(int eigner, int version)
        {
            if (EKG.DESC != null)
            {
                D11 rd = new D11(EKG.DESC);
                D30 rd2 = new D30(EKG.DESC);
                string query = string.Format("SELECT * FROM d11 WHERE sprache = {0} AND eigner = {1} AND version = {2}", ArCalcCadConfig.LangNo, eigner, version);
                for (bool flag = rd.Select(query) > 0L; flag; flag = rd.MoveNext())
                {
                    string trimmedCostElementName = GetTrimmedCostElementName(rd.ELEMENT, false);
                    CostElementMod obj2 = new CostElementMod
                    {
                        Recid = rd.RECID,
                        Element = trimmedCostElementName,
                        ToolTipText = rd.HINWEISTEXT,
                        Description = rd.BEZEICHNUNG,
                        Unit = rd.EINHEIT,
                        Main = 0,
                        Sub = 0,
                        Value = 0.0,
                        Owner = eigner,
                        Version = version,
                        Detelguid = Guid.Empty,
                        EAID = string.Empty,
                        BQCode = rd.MENGENCODE
                    };
                    // Add throws if the name is already present, whereas the d30 entries below are
                    // checked with ContainsKey first.
                    CostElements.Add(obj2.Name, obj2);
                    obj2.GetCostAssigns(obj2.Name);
                    if (CadVariantBroker.CadVariant != null)
                    {
                        obj2.ReadCadObjects(obj2.Name, CadVariantBroker.CadVariant.CadObjects);
                    }
                    string str2 = string.Format("SELECT * FROM d30 WHERE eigner = {0} AND sprache = {1} AND version = {2} AND element = '{3}' AND teilelement = {4} ORDER BY id", new object[] { eigner, ArCalcCadConfig.LangNo, version, EscapeSql(rd.ELEMENT), rd.TEILELEMENT });
                    // flag is reused for the inner d30 cursor and is false when the inner loop
                    // ends. The outer for statement assigns rd.MoveNext() to it before testing
                    // again, so the d11 loop continues.
                    flag = rd2.Select(str2) > 0L;
                    while (flag)
                    {
                        if (rd2.GUID.ToString().Length != 0)
                        {
                            int length = rd.ELEMENT.Length;
                            obj2 = new CostElementMod
                            {
                                Recid = rd2.RECID,
                                Element = trimmedCostElementName,
                                ToolTipText = rd2.BESCHREIBUNG,
                                Description = rd2.BEZEICHNUNG,
                                Unit = rd2.EINHEIT,
                                Main = rd2.ID,
                                Value = 0.0,
                                Owner = eigner,
                                Version = version,
                                Detelguid = rd2.GUID,
                                BQCode = string.Empty
                            };
                            // A d30 entry whose name already exists is skipped without notice, so
                            // the first one read in id order is kept.
                            if (!CostElements.ContainsKey(obj2.Name))
                            {
                                CostElements.Add(obj2.Name, obj2);
                                obj2.GetCostAssigns(obj2.Name);
                                if (CadVariantBroker.CadVariant != null)
                                {
                                    obj2.ReadCadObjects(obj2.Name, CadVariantBroker.CadVariant.CadObjects);
                                }
                            }
                        }
                        flag = rd2.MoveNext();
                    }
                }
            }
        }

        /// <summary>
        /// Clearing first means an invalid catalogue leaves the table empty instead of holding the
        /// previous catalogue's elements.
        /// </summary>
        public static void ReadCostElements()
        {
            CostElements.Clear();
            if (DB.Get().EkpCatalogueInformation.IsValid)
            {
                ReadCostElementsLocal(DB.Get().EkpCatalogueInformation.Owner, DB.Get().EkpCatalogueInformation.Version);
                CalcValues();
            }
        }

        /// <summary>
        /// Collects the elements whose name begins with costElem's name and whose Main is positive,
        /// which leaves out entries loaded from d11 because they get Main 0. costElem itself is
        /// included only if its own Main is positive. The result is sorted with a new NatComparer.
        /// </summary>
        public static SortedList<string, CostElementMod> GetElementTypes(CostElementMod costElem)
        {
            SortedList<string, CostElementMod> list = new SortedList<string, CostElementMod>(new NatComparer());
            foreach (CostElementMod mod in CostElements.Values)
            {
                if (mod.Name.StartsWith(costElem.Name) && (mod.Main > 0))
                {
                    list.Add(mod.Name, mod);
                }
            }
            return list;
        }

        /// <summary>
        /// Works in two passes. The first resets every Value to 0 and marks each ancestor of an
        /// element that has CAD objects, stopping at the first ancestor already marked. It also
        /// flags the direct parent as having children; this method only ever sets these flags to
        /// true. The second pass evaluates each cost formula of every CAD object in the current
        /// variant and adds the result to the named element. Two objects whose formulas give 2.5
        /// for the same element leave its Value at 5.0, and formulas naming unknown elements are
        /// ignored.
        /// </summary>
        public static void CalcValues()
        {
            CostElementMod costElement;
            foreach (CostElementMod mod in CostElements.Values)
            {
                mod.Value = 0.0;
                if (mod.HasCadObj)
                {
                    for (CostElementMod mod3 = GetCostElementByName(mod.ParentName); (mod3 != null) && !mod3.HasCadObj; mod3 = GetCostElementByName(mod3.ParentName))
                    {
                        mod3.HasCadObj = true;
                    }
                }
                costElement = GetCostElementByName(mod.ParentName);
                if (costElement != null)
                {
                    costElement.HasChildren = true;
                }
            }
            if (CadVariantBroker.CadVariant != null)
            {
                foreach (CadObjectMod mod2 in CadVariantBroker.CadVariant.CadObjects.Values)
                {
                    foreach (CadObjectCostMod mod4 in mod2.Costs.Values)
                    {
                        costElement = GetCostElementByName(mod4.CostName);
                        if (costElement != null)
                        {
                            double num;
                            mod2.GetFormulaValue(mod4.Formula, out num);
                            costElement.Value += num;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The result depends on the name length. Shorter than 5 characters gives 0, and longer
        /// than 5 gives the element's own Value. Exactly 5 gives the sum of Value over every
        /// element whose name starts with it, the element itself included.
        /// </summary>
        public static double GetValueRek(CostElementMod costElem)
        {
            double num = 0.0;
            if (costElem.Name.Length < 5)
            {
                return num;
            }
            if (costElem.Name.Length > 5)
            {
                return costElem.Value;
            }
            foreach (CostElementMod mod in CostElements.Values)
            {
                if (mod.Name.StartsWith(costElem.Name))
                {
                    num += mod.Value;
                }
            }
            return num;
        }

        /// <summary>
        /// Detaches the object from each cost element named in its costs. Values are recalculated
        /// only when at least one such element existed; a null object or one without costs changes
        /// nothing.
        /// </summary>
        public static void ClearAllCosts(CadObjectMod cadObject)
        {
            bool flag = false;
            if ((cadObject != null) && (cadObject.Costs.Count > 0))
            {
                foreach (CadObjectCostMod mod in cadObject.Costs.Values)
                {
                    CostElementMod costElementByName = GetCostElementByName(mod.CostName);
                    if (costElementByName != null)
                    {
                        costElementByName.RemoveCadObject(cadObject);
                        flag = true;
                    }
                }
            }
            if (flag)
            {
                CalcValues();
            }
        }

        /// <summary>
        /// Keys are matched through the dictionary's NatComparer, so a name is found when that
        /// comparer reports it equal rather than by string.Equals. A null name makes TryGetValue
        /// throw.
        /// </summary>
        public static CostElementMod GetCostElementByName(string costName)
        {
            CostElementMod mod = null;
            if (CostElements.TryGetValue(costName, out mod))
            {
                return mod;
            }
            return null;
        }

        /// <summary>
        /// A linear scan that returns the first match in sorted order. Because entries loaded from
        /// d11 carry Guid.Empty, searching for Guid.Empty returns the first element with that
        /// value.
        /// </summary>
        public static CostElementMod GetCostElementByGUID(Guid guid)
        {
            foreach (CostElementMod mod2 in CostElements.Values)
            {
                if (mod2.Detelguid == guid)
                {
                    return mod2;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the first element in sorted order whose Description equals bez exactly, or null.
        /// </summary>
        public static CostElementMod GetCostElementByBez(string bez)
        {
            foreach (CostElementMod mod in CostElements.Values)
            {
                if (mod.Description == bez)
                {
                    return mod;
                }
            }
            return null;
        }

        /// <summary>
        /// Adds the price totals of three fixed element names, skipping any name that is not
        /// loaded. GetPriceElement may build a default price with total 0, or refresh and store a
        /// changed quantity, so this call can write to the database.
        /// </summary>
        public static double GetVatInA()
        {
            double total = 0.0;
            CostElementMod costElementByName = GetCostElementByName("A 2.4");
            if (costElementByName != null)
            {
                PriceElement priceElement = PriceElementBroker.GetPriceElement(costElementByName);
                total += priceElement.Total;
            }
            costElementByName = GetCostElementByName("A 2.5");
            if (costElementByName != null)
            {
                PriceElement element3 = PriceElementBroker.GetPriceElement(costElementByName);
                total += element3.Total;
            }
            costElementByName = GetCostElementByName("A 2.7");
            if (costElementByName != null)
            {
                PriceElement element2 = PriceElementBroker.GetPriceElement(costElementByName);
                total += element2.Total;
            }
            return total;
        }

        /// <summary>
        /// Must stay above CostElements, because static initializers run in textual order. If the
        /// dictionary were built first it would receive a null comparer and fall back to default
        /// string ordering.
        /// </summary>
        private static readonly NatComparer natComparer = new NatComparer();
        public static SortedDictionary<string, CostElementMod> CostElements { get; } = new SortedDictionary<string, CostElementMod>(natComparer);
    }
}
