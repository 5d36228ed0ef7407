/*
 * Represents one object picked in the host, carrying a description, an optional key and an element
 * id with collected feature values. Without a key, the model turns the id and the features added
 * through the two Add methods into a feature set and registers it with the service to obtain a
 * key. Once a key is known, CreateArgs packs the three strings into callback arguments for the
 * host.
 */
using CutilDotNet.Util;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GarmeVik
{
    public class BELNOROBimObject
    {
        /// <summary>
        /// Key and id default to empty, which SelectedBimItemChanged and LoadFromDINSpec treat as
        /// absent.
        /// </summary>
        public BELNOROBimObject(string description, string dinSpecId = "", string bimKey = "")
        {
            Description = description;
            ObjectDinSpecId = dinSpecId;
            BimKey = bimKey;
            ObjectDinSpecAttrs = new List<BELNOROBimServiceReference.DINSPECFeatureValueIdentification>();
        }

        public string Description { get; set; }
        public string BimKey { get; set; }
        public string ObjectDinSpecId { get; set; }
        private List<BELNOROBimServiceReference.DINSPECFeatureValueIdentification> ObjectDinSpecAttrs { get; set; }

        public void AddDinSpecIdAttr(string dinSpecAttrId, string dinSpecValueId)
        {
            BELNOROBimServiceReference.DINSPECDomainFeatureValueIdentification att =
                    new BELNOROBimServiceReference.DINSPECDomainFeatureValueIdentification();

            // Both ids must be GUID strings; new Guid throws FormatException otherwise, or
            // ArgumentNullException on null, before anything is added to the list.
            att.FeatureId = new Guid(dinSpecAttrId);
            att.ValueId = new Guid(dinSpecValueId);
            ObjectDinSpecAttrs.Add(att);
        }
        public void AddDinSpecNumericAttr(string dinSpecAttrId, int val)
        {
            BELNOROBimServiceReference.DINSPECNumericFeatureValueIdentification att =
                    new BELNOROBimServiceReference.DINSPECNumericFeatureValueIdentification();

            att.FeatureId = new Guid(dinSpecAttrId);
            att.Value = val;
            ObjectDinSpecAttrs.Add(att);
        }

        public BELNOROBimServiceReference.DINSPECFeatureSet GetFeatureSet()
        {
            BELNOROBimServiceReference.DINSPECFeatureSet fs = new BELNOROBimServiceReference.DINSPECFeatureSet();
            // ObjectDinSpecId must hold a GUID here, and LoadFromDINSpec checks it is not empty
            // before calling. ToArray copies the feature values in insertion order, so later Add
            // calls do not change a set already built.
            fs.ElementId = new Guid(this.ObjectDinSpecId);
            fs.FeatureValues = ObjectDinSpecAttrs.ToArray();
            return fs;
        }

        /// <summary>
        /// Yields a check mark when a key is set and an empty string otherwise.
        /// </summary>
        public string HasBimKey { get { return !string.IsNullOrEmpty(BimKey) ? "✓" : ""; } }

        /// <summary>
        /// Each value is passed as a string parameter tagged with the default encoding (256).
        /// </summary>
        public DotNetCallbackArgs CreateArgs()
        {
            DotNetCallbackArgs args = new DotNetCallbackArgs();
            args.AddParam(new DotNetCallbackArgsParamString(BELNOROBimAttributeConstants.Description, Description, DotNetCallbackArgsParamString.UT_ET_ELITE_OS_DEFAULT));
            args.AddParam(new DotNetCallbackArgsParamString(BELNOROBimAttributeConstants.BimKey, BimKey, DotNetCallbackArgsParamString.UT_ET_ELITE_OS_DEFAULT));
            args.AddParam(new DotNetCallbackArgsParamString(BELNOROBimAttributeConstants.ObjectDinSpecId, ObjectDinSpecId, DotNetCallbackArgsParamString.UT_ET_ELITE_OS_DEFAULT));
            return args;
        }
    }
}
