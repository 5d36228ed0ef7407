/*
 * Builds the data table for the two window-sill reports, "FensterBankAussen" and
 * "FensterBankInnen", on top of ExportObjectDataTable. Initialize picks a value-kind id and an
 * attribute-kind id from ReportName, and InitializeObjectInformationList registers object filters
 * that use the same id pairs. AddExtraColumns appends a length column and a material column, and
 * FillExtraColumns fills them for each CAD object with the ids chosen in Initialize. Initialize
 * must therefore run before rows are filled.
 */
using System.Data;

namespace ArCalcCad.ExportData
{
  public class ExportWindowSillDataTable : ExportObjectDataTable
  {
    #region Columns

    protected const string cSillLengthColumnName = "SillLength";
    protected const string cSillMaterialColumnName = "SillMaterial";

    #endregion Columns
    #region Properties

    /// <summary>
    /// Stays 0 from the constructor until Initialize recognises the report name, so filling before
    /// that reads kind id 0.
    /// </summary>
    private int sillLengthValueKindId_;
    public int SillLengthValueKindId
    {
      get { return sillLengthValueKindId_; }
      set { sillLengthValueKindId_ = value; }
    }

    private int sillMaterialAttributeKindId_;
    public int SillMaterialAttributeKindId
    {
      get { return sillMaterialAttributeKindId_; }
      set { sillMaterialAttributeKindId_ = value; }
    }

    #endregion Properties
    #region Constructors

    public ExportWindowSillDataTable( string reportName ):
      base( reportName )
    {
      this.sillLengthValueKindId_ = 0;
      this.sillMaterialAttributeKindId_ = 0;
    }

    #endregion Constructors

    public override void Initialize()
    {
      base.Initialize();

      // Any other report name leaves both ids at 0, and this override does not set Initialized.
      switch ( ReportName )
      {
        case "FensterBankAussen":
        {
          // These ids must match the filters added for the same report in
          // InitializeObjectInformationList, or the filled values would come from a different kind
          // than the one that selected the objects.
          this.SillLengthValueKindId = 222;
          this.SillMaterialAttributeKindId = 39;
          this.Initialized = true;
          break;
        }
        case "FensterBankInnen":
        {
          this.SillLengthValueKindId = 221;
          this.SillMaterialAttributeKindId = 38;
          this.Initialized = true;
          break;
        }
        default:
          break;
      }
    }

    protected override bool InitializeObjectInformationList()
    {
      ObjectInformation objectInformation = null;

      switch ( ReportName )
      {
        case "FensterBankAussen":
        {
          objectInformation = new ObjectInformation( 38 );
          // Gibt an, ob die zugehörigen Objekte in die Länge (true) oder in die Breite (false) angerechnet werden sollen.
          objectInformation.Related.Include = true;

          objectInformation.ValueKindFilterList.Add( 222 );
          objectInformation.AttributeFilterList.Add( 39 );

          this.ObjectInformationList.Add( objectInformation );
          break;
        }
        case "FensterBankInnen":
        {
          objectInformation = new ObjectInformation( 38 );
          // Gibt an, ob die zugehörigen Objekte in die Länge (true) oder in die Breite (false) angerechnet werden sollen.
          objectInformation.Related.Include = true;

          objectInformation.ValueKindFilterList.Add( 221 );
          objectInformation.AttributeFilterList.Add( 38 );

          this.ObjectInformationList.Add( objectInformation );
          break;
        }
        default:
          break;
      }

      // The count covers every entry already in the list, not only the one added here, so an
      // unknown report name yields true only if the list was already non-empty.
      return ( this.ObjectInformationList.Count > 0 );
    }

    protected override bool AddExtraColumns( DataTable dataTable )
    {
      bool result = base.AddExtraColumns( dataTable );

      // The sill columns are added only when the base columns succeeded, so a failed base leaves
      // the table without them.
      if ( result == true )
      {
        AddColumn( dataTable, cSillLengthColumnName, typeof( double ) );
        AddColumn( dataTable, cSillMaterialColumnName, typeof( string ) );
      }

      return result;
    }

    protected override bool FillExtraColumns( DataRow dataRow, CadObjectMod cadObjectMod )
    {
      bool result = base.FillExtraColumns( dataRow, cadObjectMod );

      if ( result == true )
      {
        // The length is stored as a double and the material as a string, matching the column types
        // from AddExtraColumns.
        SetValue( dataRow, cSillLengthColumnName, cadObjectMod.GetValue( this.SillLengthValueKindId, 0.0 ) );
        SetValue( dataRow, cSillMaterialColumnName, cadObjectMod.GetAttributeValue( this.SillMaterialAttributeKindId, "none" ) );
      }

      return result;
    }
  }
}
