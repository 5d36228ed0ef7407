/*
 * Parses a report data string into object kinds and formula value kinds for the generic reports.
 * The string is split at ';'. Each part is first tried as a comma-separated list of key=value
 * object settings. Only when that adds no ObjectInformation is the part read as "formula=" value
 * kind names. The two resulting lists are read by the generic formula and property tables.
 */
using System;
using System.Collections.Generic;

namespace ArCalcCad.ExportData
{
    public class GenericReportData
    {
        public ObjectInformationList ObjectInformationList { get; private set; }

        public List<int> FormulaValueKindIdList { get; private set; }

        public GenericReportData(string value)
        {
            this.Initialize(value);
        }

        public void Initialize(string value)
        {
            // Both lists are recreated, so calling Initialize again replaces earlier results
            // instead of adding to them; null or empty input leaves them empty.
            this.ObjectInformationList = new ObjectInformationList();
            this.FormulaValueKindIdList = new List<int>();

            if (!string.IsNullOrEmpty(value))
            {
                foreach (string part in value.Split(new char[] { ';' }))
                {
                    // Example: "object=25,image;formula=X" makes the first part add one
                    // ObjectInformation. The second part adds none, so it is read as formula value
                    // kinds.
                    if (!ParseObjectInformation(part))
                    {
                        ParseFormulaValueKinds(part);
                    }
                }
            }
        }

        /// <summary>
        /// Recognized keys are "object", "related", "children", "image" and any generation prefix.
        /// Unknown keys are ignored. Returns true only if at least one ObjectInformation was added.
        /// </summary>
        private bool ParseObjectInformation(string info)
        {
            ObjectInformation objectInformation = new ObjectInformation();
            bool children = false;
            int count = 0;

            foreach (string subPart in info.Split(new char[] { ',' }))
            {
                string[] keyValue = subPart.Split(new char[] { '=' });

                // A sub-part with more than one '=' is ignored entirely.
                if (keyValue.Length <= 2)
                {
                    string key = keyValue[0].Trim();

                    if (!string.IsNullOrEmpty(key))
                    {
                        // A key without '=' gets a null value, which suits flag keys like
                        // "children" and "image"; object keys then get kind 0.
                        string value = keyValue.Length == 2 ? keyValue[1].Trim() : null;
                        int objectKindId = 0;

                        if (!string.IsNullOrEmpty(value))
                        {
                            // A value is either a numeric id, kept only if CadObjectKindBroker
                            // knows that kind, or a neutral kind name. An unknown value leaves the
                            // kind at 0.
                            if (!int.TryParse(value, out int objectKindIdTemp))
                            {
                                CadObjectKindMod objectKind = CadObjectKindBroker.GetObjectKindByNeutralName(value);

                                if (objectKind != null)
                                {
                                    objectKindId = objectKind.Id;
                                }
                            }
                            else if (CadObjectKindBroker.GetObjectKindById(objectKindIdTemp) != null)
                            {
                                objectKindId = objectKindIdTemp;
                            }
                        }

                        if (key.Equals("object"))
                        {
                            objectInformation.ObjectKindId = objectKindId;
                        }
                        else if (key.Equals("related"))
                        {
                            objectInformation.Related.Include = true;
                            objectInformation.Related.ObjectKindId = objectKindId;
                        }
                        else if (key.Equals("children"))
                        {
                            children = true;
                        }
                        else if (key.Equals("image"))
                        {
                            objectInformation.Image = true;
                        }
                        else if (!string.IsNullOrEmpty(key))
                        {
                            // The key's index in GenerationPrefixList selects the generation.
                            // EnsureGenerationCount(generation + 1) makes sure that index exists
                            // before it is set.
                            int generation = ExportDataTable.GenerationPrefixList.IndexOf(key);

                            if (generation >= 0)
                            {
                                objectInformation.EnsureGenerationCount(generation + 1);

                                objectInformation.GenerationList[generation].Include = true;
                                objectInformation.GenerationList[generation].ObjectKindId = objectKindId;
                            }
                        }
                    }
                }
            }

            // The list size is recorded before adding, so the return value reports whether this
            // part contributed entries.
            count = ObjectInformationList.Count;

            // A part without a valid "object" kind adds nothing, so Initialize then tries it as
            // formula value kinds.
            if (objectInformation.ObjectKindId != 0)
            {
                if (children)
                {
                    // With "children", one entry is created for each object kind whose relation
                    // names the parsed kind as parent, instead of the parsed kind itself. If no
                    // kind qualifies, nothing is added and false is returned.
                    foreach (CadObjectKindMod objectKindMod in CadObjectKindBroker.ObjectKinds.Values)
                    {
                        if (objectKindMod.ObjectKindRelation != null && objectKindMod.ObjectKindRelation.ParentId == objectInformation.ObjectKindId)
                        {
                            ObjectInformation info2 = new ObjectInformation(objectKindMod.Id) { Image = objectInformation.Image };

                            info2.EnsureGenerationCount(objectInformation.GenerationList.Count + 1);

                            // Generations are shifted by one: entry i of the parsed settings
                            // becomes entry i + 1 of each child's list.
                            for (int i = 0; i < objectInformation.GenerationList.Count; i++)
                            {
                                info2.GenerationList[i + 1].Include = objectInformation.GenerationList[i].Include;
                                info2.GenerationList[i + 1].ObjectKindId = objectInformation.GenerationList[i].ObjectKindId;
                            }

                            info2.Related.Include = objectInformation.Related.Include;
                            info2.Related.ObjectKindId = objectInformation.Related.ObjectKindId;

                            ObjectInformationList.Add(info2);
                        }
                    }
                }
                else
                {
                    ObjectInformationList.Add(objectInformation);
                }
            }

            return count < ObjectInformationList.Count;
        }
        /// <summary>
        /// Only sub-parts starting exactly with "formula=" count, with no trimming. Names the
        /// broker doesn't know, or that have id 0, are skipped. Example: "formula=A,formula=B" adds
        /// both ids if both exist, and returns true only if at least one was added.
        /// </summary>
        private bool ParseFormulaValueKinds(string part)
        {
            List<int> valueKindIdList = new List<int>();
            const string cPrefix = "formula=";

            foreach (string subPart in part.Split(new char[] { ',' }))
            {
                if (subPart.StartsWith(cPrefix))
                {
                    CadValueKindMod valueKind = CadValueKindBroker.GetByNeutralName(subPart.Substring(cPrefix.Length));

                    if (valueKind != null && valueKind.Id != 0)
                    {
                        valueKindIdList.Add(valueKind.Id);
                    }
                }
            }

            if (valueKindIdList.Count > 0)
            {
                FormulaValueKindIdList.AddRange(valueKindIdList);

                return true;
            }

            return false;
        }
    }
}
