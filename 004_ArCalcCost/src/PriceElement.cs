/*
 * Keeps one PriceElement per cost element and stores it as a cost row of the current CAD variant.
 * ReadPriceElements resets every Price and rebuilds them from the variant's rows. GetPriceElement
 * returns an element's price after refreshing its quantity, or builds a default unsaved one.
 * UpdatePriceQuantity and UpdatePrice recompute Total and persist it through PriceElement.Update,
 * which updates the row when CostId is positive and otherwise inserts a row and keeps the new id.
 * Flags packs three decimal digits read with GetFlag: hundreds for the quantity source, tens for
 * the price source and units for the total source.
 */
namespace ArCalcCost
{
    using System;
    using System.Collections.Generic;
    using arDotNet.Provider.Cad;
    using ArCalcCad;
    using DbInterfaceDotNet;

    public static class PriceElementBroker
    {
        /// <summary>
        /// Does nothing until the database is initialised. Every Price is reset to null first, so
        /// elements without a stored row end up with no price. If two rows carry the same name, the
        /// second overwrites the fields set from the first.
        /// </summary>
        public static void ReadPriceElements(CadVariantMod cadVariant)
        {
            if (!DB.Initialized())
            {
                return;
            }
            foreach (CostElementMod mod in CostElementBroker.CostElements.Values)
            {
                mod.Price = null;
            }
            DataCollectionCost cost = DB.Get().NewDataCollectionCost();
            cost.SelectByVariantId(cadVariant.Id);
            for (int i = 0; i < cost.Count; i++)
            {
                CostElementMod costElementByName = CostElementBroker.GetCostElementByName(cost[i].CostName.Value);
                if (costElementByName != null)
                {
                    if (costElementByName.Price == null)
                    {
                        costElementByName.Price = GetPriceElement(costElementByName);
                    }
                    PriceElement price = costElementByName.Price;
                    price.CostElem = costElementByName;
                    price.CostId = cost[i].CostId.Value;
                    price.Flags = cost[i].Flags.Value;
                    price.Quantity = cost[i].Quantity.Value;
                    price.Total = cost[i].Value.Value;
                    price.Price = cost[i].Price.Value;
                    price.Factor = cost[i].Multiplier.Value;
                    price.Formula = cost[i].Formula.Value;
                    price.GMCode = cost[i].QuantCode.Value;
                    // A CAD quantity (hundreds digit 1) is refreshed from the element's Value, and
                    // a basic quantity (hundreds digit 2) from BasicQuantities under GMCode.
                    // Either call writes only if the value differs at three decimals.
                    if (GetFlag(price.Flags, 1) == 100)
                    {
                        UpdatePriceQuantity(costElementByName, costElementByName.Value, false);
                    }
                    else if ((GetFlag(price.Flags, 1) == 200) && (CadVariantBroker.BasicQuantities != null) && CadVariantBroker.BasicQuantities.TryGetValue(costElementByName.Price.GMCode, out double num2))
                    {
                        UpdatePriceQuantity(costElementByName, num2, false);
                    }
                    price.Level = costElementByName.Level;
                }
            }
        }

        /// <summary>
        /// With an existing Price, the same object is returned after its quantity is aligned with
        /// its source, which may write to the database. Otherwise a new unsaved element is built
        /// with CostId -1 and flags 112, and ce must then be non-null.
        /// </summary>
        public static PriceElement GetPriceElement(CostElementMod ce)
        {

            if(ce != null && ce.Price != null)
            {
                int flags = ce.Price.Flags;
                if (GetFlag(flags, 1) == 100)
                {
                    // Comparing the F3 text treats values equal at three decimals, so 1.2344 and
                    // 1.2341 both read "1.234" and cause no update.
                    if (ce.Price.Quantity.ToString("F3") != ce.Value.ToString("F3"))
                    {
                        UpdatePriceQuantity(ce, ce.Value, false);
                    }
                }
                else if (GetFlag(flags, 1) == 200 && CadVariantBroker.BasicQuantities != null && CadVariantBroker.BasicQuantities.TryGetValue(ce.Price.GMCode, out double basicQuantVal))
                {
                    if (ce.Price.Quantity.ToString("F3") != basicQuantVal.ToString("F3"))
                    {
                        UpdatePriceQuantity(ce, basicQuantVal, false);
                    }
                }
                return ce.Price;
            }

            PriceElement element = new PriceElement
            {
                CostElem = ce,
                CostId = -1,
                Flags = 100 + 10 + 2,
                Quantity = ce.Value,
                Price = 0.0,
                Total = 0.0,
                Factor = 1.0,
                Formula = string.Empty,
                GMCode = ce.BQCode,
                Level = ce.Level
            };
            // Only a zero CAD quantity triggers the basic-quantity lookup. A matching GMCode
            // supplies the quantity and switches the hundreds digit to 2, giving flags 212.
            if ((element.Quantity == 0.0) && (CadVariantBroker.BasicQuantities != null))
            {
                foreach (KeyValuePair<string, double> pair in CadVariantBroker.BasicQuantities)
                {
                    if (element.GMCode == pair.Key)
                    {
                        element.Quantity = pair.Value;
                        element.Flags = 200 + 10 + 2;
                    }
                }
            }
            return element;
        }

        /// <summary>
        /// Returns early when there is no database or no current variant. When the quantity differs
        /// at three decimals, changeFlag sets the hundreds digit to 3; otherwise that digit is
        /// kept. The tens digit is always kept and the units digit set to 2, so flags 212 with
        /// changeFlag become 312. Total is Quantity times Price, divided by 100 for unit "%", so 4
        /// at 25 gives 1.0. The price is then stored and attached to ce.
        /// </summary>
        public static void UpdatePriceQuantity(CostElementMod ce, double quantity, bool changeFlag)
        {
            if (!DB.Initialized() || CadVariantBroker.CadVariant == null)
            {
                return;
            }
            PriceElement price = (ce != null && ce.Price != null) ? ce.Price : GetPriceElement(ce);
            if (price.Quantity.ToString("F3") != quantity.ToString("F3"))
            {
                price.Quantity = quantity;
                if (changeFlag)
                {
                    price.Flags = (300 + GetFlag(price.Flags, 2)) + 2;
                }
                else
                {
                    price.Flags = (GetFlag(price.Flags, 1) + GetFlag(price.Flags, 2)) + 2;
                }
                price.Total = price.Quantity * price.Price;
                if (ce.Unit == "%")
                {
                    price.Total /= 100.0;
                }
                price.Update(ce);
                ce.Price = price;
            }
        }

        /// <summary>
        /// Compares at two decimals. On a change, the tens digit becomes 1 and the units digit 2
        /// while the hundreds digit is kept, so 322 becomes 312. Total is then recomputed as in
        /// UpdatePriceQuantity and stored.
        /// </summary>
        public static void UpdatePrice(CostElementMod ce, double price)
        {
            if (CadVariantBroker.CadVariant != null)
            {
                PriceElement price2;
                if (ce != null && ce.Price != null)
                {
                    price2 = ce.Price;
                }
                else
                {
                    price2 = GetPriceElement(ce);
                }
                if (price2.Price.ToString("F2") != price.ToString("F2"))
                {
                    price2.Price = price;
                    price2.Flags = (10 + GetFlag(price2.Flags, 1)) + 2;
                    price2.Total = price2.Quantity * price2.Price;
                    if (ce.Unit == "%")
                    {
                        price2.Total /= 100.0;
                    }
                    price2.Update(ce);
                    ce.Price = price2;
                }
            }
        }

        /// <summary>
        /// A null or empty costName sums every priced element; otherwise only elements whose name
        /// starts with costName are summed.
        /// </summary>
        public static double GetTotal(string costName)
        {
            double total = 0.0;
            foreach (CostElementMod mod in CostElementBroker.CostElements.Values)
            {
                if (mod.Price != null && (string.IsNullOrEmpty(costName) || mod.Name.StartsWith(costName)))
                {
                    total += mod.Price.Total;
                }
            }
            return total;
        }

        /// <summary>
        /// Selects elements by the first character of the name, with from and to both inclusive
        /// under culture-sensitive string.Compare, so "A" to "C" covers names starting with A, B or
        /// C. A null exclude excludes nothing, while an empty one excludes everything because every
        /// name starts with "". Elements without a price are skipped, and an empty name makes
        /// Substring throw.
        /// </summary>
        public static double GetSum(string from, string to, string exclude)
        {
            double num = 0.0;
            foreach (CostElementMod mod in CostElementBroker.CostElements.Values)
            {
                string str = mod.Name.Substring(0, 1);
                if (((string.Compare(str, from) >= 0) && (string.Compare(str, to) <= 0)) && ((exclude == null) || !mod.Name.StartsWith(exclude)))
                {
                    PriceElement price = mod.Price;
                    if (price != null)
                    {
                        num += price.Total;
                    }
                }
            }
            return num;
        }

        public static bool IsBasicQuantity(int flags)
        {
            return GetFlag(flags, 1) == 200;
        }

        /// <summary>
        /// Extracts one decimal digit scaled to its place: typ 1 gives the hundreds, typ 2 the tens
        /// and typ 3 the units. For 212 this gives 200, 10 and 2. Digits above the hundreds are
        /// dropped, so 1212 also gives 200 for typ 1, and any other typ returns flags unchanged.
        /// </summary>
        public static int GetFlag(int flags, int typ)
        {
            if (typ == 1)
            {
                flags /= 100;
                flags -= 10 * (flags / 10);
                return (flags * 100);
            }
            if (typ == 2)
            {
                flags /= 10;
                flags -= 10 * (flags / 10);
                return (flags * 10);
            }
            if (typ == 3)
            {
                flags -= 10 * (flags / 10);
            }
            return flags;
        }
    }

    public class PriceElement
    {
        /// <summary>
        /// The constants follow the same digit layout, with QUANTITY values in the hundreds, PRICE
        /// values in the tens and TOTAL values in the units. The default 112 therefore equals
        /// PEM_FLAG_QUANTITY_CAD + PEM_FLAG_PRICE_ENTER + PEM_FLAG_TOTAL_CALC.
        /// </summary>
        public const int PEM_FLAG_TYPE_QUANTITY = 1;
        public const int PEM_FLAG_TYPE_PRICE = 2;
        public const int PEM_FLAG_TYPE_TOTAL = 3;
        public const int PEM_FLAG_QUANTITY_CAD = 100;
        public const int PEM_FLAG_QUANTITY_BQ = 200;
        public const int PEM_FLAG_QUANTITY_ENTER = 300;
        public const int PEM_FLAG_QUANTITY_CALC = 400;
        public const int PEM_FLAG_PRICE_ENTER = (10 * PEM_FLAG_TYPE_QUANTITY); // (10 * 1)
        public const int PEM_FLAG_PRICE_CALC = (10 * PEM_FLAG_TYPE_PRICE); // (10 * 2) 
        public const int PEM_FLAG_TOTAL_ENTER = PEM_FLAG_TYPE_QUANTITY; // 1
        public const int PEM_FLAG_TOTAL_CALC = PEM_FLAG_TYPE_PRICE; // 2

        public CostElementMod CostElem { get; set; }

        public int CostId { get; set; }

        public string Formula { get; set; }

        public int Flags { get; set; }

        public double Quantity { get; set; }

        public double Price { get; set; }

        public double Factor { get; set; }

        public double Total { get; set; }

        public string GMCode { get; set; }

        public int Level { get; set; }

        /// <summary>
        /// With a positive CostId, only formula, quantity, price, total and flags are saved, and
        /// nothing is written unless exactly one row has that id. Otherwise a new row with a fresh
        /// id is inserted for the current variant under ce's name. Each write runs in its own
        /// transaction, which is cancelled if still active and the exception rethrown.
        /// </summary>
        public void Update(CostElementMod ce)
        {
            DataCollectionCost costs = DB.Get().NewDataCollectionCost();
            if (CostId > 0)
            {
                costs.SelectById(CostId);
                if (costs.Count != 1)
                {
                    return;
                }
                Transaction transaction = DB.Get().NewTransaction();
                try
                {
                    transaction.Start();
                    costs[0].Formula.Value = Formula;
                    costs[0].Quantity.Value = Quantity;
                    costs[0].Price.Value = Price;
                    costs[0].Value.Value = Total;
                    costs[0].Flags.Value = Flags;
                    costs[0].Save(transaction);
                    transaction.Commit();
                    return;
                }
                catch (Exception)
                {
                    if (transaction.Active)
                    {
                        transaction.Cancel();
                    }
                    throw;
                }
            }
            DataObjectCost item = new DataObjectCost(costs);
            item.CostId.NewId();
            Transaction transaction2 = DB.Get().NewTransaction();
            try
            {
                transaction2.Start();
                item.VariantId.Value = CadVariantBroker.CadVariant.Id;
                item.CostName.Value = ce.Name;
                item.QuantCode.Value = GMCode;
                item.Formula.Value = Formula;
                item.Flags.Value = Flags;
                item.Multiplier.Value = Factor;
                item.Quantity.Value = Quantity;
                item.Price.Value = Price;
                item.Value.Value = Total;
                item.Save(transaction2);
                transaction2.Commit();
                // Set only after Commit, so a failed insert leaves CostId unchanged and the next
                // call tries to insert again, while a successful one makes later calls update this
                // row.
                CostId = item.CostId.Value;
            }
            catch (Exception)
            {
                if (transaction2.Active)
                {
                    transaction2.Cancel();
                }
                throw;
            }
        }
    }
}
