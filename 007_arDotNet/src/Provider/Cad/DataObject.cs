using System.Data.Common;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    #region attribute value object definition class

    /// <summary>
    /// class definition for attribute value object
    /// </summary>
    public class DataObjectCadAttributeValue : DataObjectTableCad
    {
        #region public fields

        /// <summary>
        /// data field attribute value id
        /// </summary>
        public readonly DataFieldIntegerId AttributeValueId;

        /// <summary>
        /// data field attribute id
        /// </summary>
        public readonly DataFieldInteger AttributeId;

        /// <summary>
        /// data field object kind id
        /// </summary>
        public readonly DataFieldInteger ObjectKindId;

        /// <summary>
        /// data field name
        /// </summary>
        public readonly DataFieldString Name;

        /// <summary>
        /// data field description
        /// </summary>
        public readonly DataFieldString Description;

        /// <summary>
        /// data field language id
        /// </summary>
        public readonly DataFieldInteger LanguageId;
        #endregion

        #region public constructor

        /// <summary>
        /// constructor for instance
        /// </summary>
        /// <param name="dataCollectionCadAttributeValue">collection of objects of the same type</param>
        public DataObjectCadAttributeValue(DataCollectionCadAttributeValue dataCollectionCadAttributeValue)
            : base(dataCollectionCadAttributeValue)
        {
            // instantiate data fields
            AttributeValueId = new DataFieldIntegerId(this, dataCollectionCadAttributeValue.DataProviderCadAttributeValue.AttributeValueId);
            // Each field is bound to its column definition on the collection's provider, so the
            // provider has to define every column used here.
            AttributeId = new DataFieldInteger(this, dataCollectionCadAttributeValue.DataProviderCadAttributeValue.AttributeId);
            ObjectKindId = new DataFieldInteger(this, dataCollectionCadAttributeValue.DataProviderCadAttributeValue.ObjectKindId);
            Name = new DataFieldString(this, dataCollectionCadAttributeValue.DataProviderCadAttributeValue.Name);
            Description = new DataFieldString(this, dataCollectionCadAttributeValue.DataProviderCadAttributeValue.Description);
            LanguageId = new DataFieldInteger(this, dataCollectionCadAttributeValue.DataProviderCadAttributeValue.LanguageId);
        }

        #endregion

        #region public overrides

        /// <summary>
        /// method for comparing two objects
        /// </summary>
        public override bool IsEqualTo(DataObjectTableCad obj)
        {
            // set flag
            bool objPositive = true;

            // check base
            objPositive = objPositive && base.IsEqualTo(obj);

            // try to cast to own type
            DataObjectCadAttributeValue WorkObj = obj as DataObjectCadAttributeValue;

            // valid cast?
            if (WorkObj == null)
            {
                // invalide cast => leave
                return false;
            }

            // check own data fields
            objPositive = objPositive && (AttributeValueId.Value == WorkObj.AttributeValueId.Value);
            // The checks are chained with &&, so after the first mismatch the later comparisons
            // are skipped and the result stays false.
            objPositive = objPositive && (AttributeId.Value == WorkObj.AttributeId.Value);
            objPositive = objPositive && (ObjectKindId.Value == WorkObj.ObjectKindId.Value);
            // For strings, == compares content, not reference; two null names count as equal.
            objPositive = objPositive && (Name.Value == WorkObj.Name.Value);
            objPositive = objPositive && (Description.Value == WorkObj.Description.Value);
            objPositive = objPositive && (LanguageId.Value == WorkObj.LanguageId.Value);

            // True only when the base comparison and every field listed here match. A field added
            // to the class but not compared here would be ignored by equality.
            return objPositive;
        }

        #endregion
    }

    #endregion

    #region craft object definition class

    /// <summary>
    /// class definition for craft object
    /// </summary>
    public class DataObjectCadCraft : DataObjectTableCad
    {
        #region public fields

        /// <summary>
        /// data field craft id
        /// </summary>
        public readonly DataFieldIntegerId CraftId;

        /// <summary>
        /// data field name
        /// </summary>
        public readonly DataFieldString Name;

        /// <summary>
        /// data field description
        /// </summary>
        public readonly DataFieldString Description;

        /// <summary>
        /// data field language id
        /// </summary>
        public readonly DataFieldInteger LanguageId;

        /// <summary>
        /// data field language state
        /// </summary>
        public readonly DataFieldInteger LanguageState;

        #endregion

        #region public constructor

        /// <summary>
        /// constructor for instance
        /// </summary>
        /// <param name="dataCollectionCadCraft">collection of objects of the same type</param>
        public DataObjectCadCraft(DataCollectionCadCraft dataCollectionCadCraft)
            : base(dataCollectionCadCraft)
        {
            // instantiate data fields
            CraftId = new DataFieldIntegerId(this, dataCollectionCadCraft.DataProviderCadCraft.CraftId);
            // A missing provider column would make this constructor fail while the row object is
            // being created.
            Name = new DataFieldString(this, dataCollectionCadCraft.DataProviderCadCraft.Name);
            Description = new DataFieldString(this, dataCollectionCadCraft.DataProviderCadCraft.Description);
            LanguageId = new DataFieldInteger(this, dataCollectionCadCraft.DataProviderCadCraft.LanguageId);
            LanguageState = new DataFieldInteger(this, dataCollectionCadCraft.DataProviderCadCraft.LanguageState);
        }

        #endregion

        #region public overrides

        /// <summary>
        /// method for comparing two objects
        /// </summary>
        public override bool IsEqualTo(DataObjectTableCad obj)
        {
            // set flag
            bool objPositive = true;

            // check base
            objPositive = objPositive && base.IsEqualTo(obj);

            // try to cast to own type
            DataObjectCadCraft WorkObj = obj as DataObjectCadCraft;

            // valid cast?
            if (WorkObj == null)
            {
                // invalide cast => leave
                return false;
            }

            // check own data fields
            objPositive = objPositive && (CraftId.Value == WorkObj.CraftId.Value);
            // The base comparison runs before the type check, but an object of another type still
            // returns false.
            objPositive = objPositive && (Name.Value == WorkObj.Name.Value);
            objPositive = objPositive && (Description.Value == WorkObj.Description.Value);
            objPositive = objPositive && (LanguageId.Value == WorkObj.LanguageId.Value);
            // LanguageState takes part in equality, so two crafts that differ only in language
            // state are not equal.
            objPositive = objPositive && (LanguageState.Value == WorkObj.LanguageState.Value);

            // The result is true only when the base and all five craft fields match.
            return objPositive;
        }

        #endregion
    }

    #endregion

    #region db property object definition class

    /// <summary>
    /// class definition for db property object
    /// </summary>
    public class DataObjectCadDbProperty : DataObjectTableCad
    {
        #region public fields

        /// <summary>
        /// data field id
        /// </summary>
        public readonly DataFieldIntegerId Id;

        /// <summary>
        /// data field name
        /// </summary>
        public readonly DataFieldString Name;

        /// <summary>
        /// data field value
        /// </summary>
        public readonly DataFieldDouble Value;

        #endregion

        #region public constructor

        /// <summary>
        /// constructor for instance
        /// </summary>
        /// <param name="dataCollectionCadDbProperty">collection of objects of the same type</param>
        public DataObjectCadDbProperty(DataCollectionCadDbProperty dataCollectionCadDbProperty)
            : base(dataCollectionCadDbProperty)
        {
            // instantiate data fields
            Id = new DataFieldIntegerId(this, dataCollectionCadDbProperty.DataProviderCadDbProperty.Id);
            // Value is a double field, so it holds a number, not text.
            Name = new DataFieldString(this, dataCollectionCadDbProperty.DataProviderCadDbProperty.Name);
            Value = new DataFieldDouble(this, dataCollectionCadDbProperty.DataProviderCadDbProperty.Value);
        }

        #endregion

        #region public overrides

        /// <summary>
        /// method for comparing two objects
        /// </summary>
        public override bool IsEqualTo(DataObjectTableCad obj)
        {
            // set flag
            bool objPositive = true;

            // check base
            objPositive = objPositive && base.IsEqualTo(obj);

            // try to cast to own type
            DataObjectCadDbProperty WorkObj = obj as DataObjectCadDbProperty;

            // valid cast?
            if (WorkObj == null)
            {
                // invalide cast => leave
                return false;
            }

            // check own data fields
            objPositive = objPositive && (Id.Value == WorkObj.Id.Value);
            objPositive = objPositive && (Name.Value == WorkObj.Name.Value);
            // Doubles are compared exactly with ==, so values that differ by rounding count as
            // different. NaN never equals itself.
            objPositive = objPositive && (Value.Value == WorkObj.Value.Value);

            // The result is true only when the base, id, name and value all match.
            return objPositive;
        }

        #endregion
    }

    #endregion

    #region document text object definition class

    /// <summary>
    /// A row of documentation counters. It has no id field of its own; it is keyed by project,
    /// variant, storey and object kind, and LastDocuNr holds the counter.
    /// </summary>
    public class DataObjectCadDocuText : DataObjectTableCad
    {
        /// <summary>
        /// data field project id
        /// </summary>
        public readonly DataFieldInteger ProjectId;

        /// <summary>
        /// data field variant id
        /// </summary>
        public readonly DataFieldInteger VariantId;

        /// <summary>
        /// data field storey id
        /// </summary>
        public readonly DataFieldInteger StoreyId;


        /// <summary>
        /// data field object kind id
        /// </summary>
        public readonly DataFieldInteger ObjectKindId;

        /// <summary>
        /// data field last documentation number
        /// </summary>
        public readonly DataFieldInteger LastDocuNr;

        #region public constructor

        /// <summary>
        /// constructor for instance
        /// </summary>
        /// <param name="dataCollectionCadDocuText">collection of objects of the same type</param>
        public DataObjectCadDocuText(DataCollectionCadDocuText dataCollectionCadDocuText)
            : base(dataCollectionCadDocuText)
        {
            // instantiate data fields
            ProjectId = new DataFieldInteger(this, dataCollectionCadDocuText.DataProviderCadDocuText.ProjectId);
            // These fields are plain DataFieldInteger fields, not DataFieldIntegerId, because none
            // of them is declared as the row id.
            VariantId = new DataFieldInteger(this, dataCollectionCadDocuText.DataProviderCadDocuText.VariantId);
            StoreyId = new DataFieldInteger(this, dataCollectionCadDocuText.DataProviderCadDocuText.StoreyId);
            ObjectKindId = new DataFieldInteger(this, dataCollectionCadDocuText.DataProviderCadDocuText.ObjectKindId);
            // LastDocuNr stores the last documentation number handed out for this key combination.
            LastDocuNr = new DataFieldInteger(this, dataCollectionCadDocuText.DataProviderCadDocuText.LastDocuNr);
        }

        #endregion

        #region public overrides

        /// <summary>
        /// method for comparing two objects
        /// </summary>
        public override bool IsEqualTo(DataObjectTableCad obj)
        {
            // set flag
            bool objPositive = true;

            // check base
            objPositive = objPositive && base.IsEqualTo(obj);

            // try to cast to own type
            DataObjectCadDocuText WorkObj = (obj as DataObjectCadDocuText);

            // valid cast?
            if (WorkObj == null)
            {
                // invalide cast => leave
                return false;
            }

            // check own data fields
            objPositive = objPositive && (ProjectId.Value == WorkObj.ProjectId.Value);
            // All four key fields and the counter must match for the rows to count as equal.
            objPositive = objPositive && (VariantId.Value == WorkObj.VariantId.Value);
            objPositive = objPositive && (StoreyId.Value == WorkObj.StoreyId.Value);
            objPositive = objPositive && (ObjectKindId.Value == WorkObj.ObjectKindId.Value);
            // The counter is part of equality, so the same key with a different last number
            // compares unequal.
            objPositive = objPositive && (LastDocuNr.Value == WorkObj.LastDocuNr.Value);

            // The result is true only when the base and all five fields match.
            return objPositive;
        }

        #endregion
    }

    #endregion
}
