using CutilDotNet.Helper;

namespace DbInterfaceDotNet.Provider
{
    /// <summary>
    /// Double field with null tracking and a display scale taken from its definition.
    /// </summary>
    public class DataFieldDouble : DataFieldNumber<double>
    {
        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// Konstruktor
        /// </summary>
        //-------------------------------------------------------------------------------------------
        public DataFieldDouble(DataObjectBase inDataObjectBase, DefinitionFieldDouble definitionFieldBase)
            : base(inDataObjectBase, definitionFieldBase)
        {
            // Scale comes from the definition at construction, as with DataFieldFloat.
            Scale = definitionFieldBase.Scale;
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// DisplayValue
        /// </summary>
        //-------------------------------------------------------------------------------------------
        public override string DisplayValue
        {
            get { return IsNull ? "" : StringHelper.DoubleToString(Value, 0, Scale); }
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// Scale
        /// </summary>
        /// <value>Scale</value>
        //-------------------------------------------------------------------------------------------
        public int Scale { get; set; }
    }
}
