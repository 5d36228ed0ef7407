using System;
using System.Data;

using arDotNet.Provider.Cad;  // DB
using CutilDotNet.Translation;  // TrtMsg

namespace ArCalcCad.ExportData
{
  /// <summary>
  /// ExportFormulaSerialListDataTable für Cad-"FlaechenNachweisWohnen"-Berichte
  /// </summary>
  public class ExportAreaCertificationDataTable : ExportFormulaSerialDataTable
  {
    /// <summary>
    /// Spaltenname für die Berichtsspalte zum falutativen Wohnungs-Anteil
    /// </summary>
    protected const string cAreaCertificationColumnName = "AreaCertification";

    /// <summary>
    /// Spaltenname für die Berichtsspalte zum falutativen Wohnungs-Wert
    /// </summary>
    protected const string cFactorAreaColumnName = "FactorArea";

    /// <summary>
    /// Spaltenname für die Berichtsspalte zum falutativen Wohnungs-Anteil
    /// </summary>
    protected const string cLivingAreaColumnName = "LivingArea";

    /// <summary>
    /// Konstruktion mit zu verwendendem Excel-Report initialisieren
    /// </summary>
    /// <param name="reportName">aktuell zu verwendender Excel-Report</param>
    public ExportAreaCertificationDataTable(string reportName) : base(reportName)
    {
    }

    /// <summary>
    /// Überschreiben: abgeleitete Klasse initialisieren
    /// </summary>
    public override void Initialize()
    {
      // The base initialisation runs first; the value kinds are then added on top of whatever it
      // has already set.
      base.Initialize();
      if (ReportName == "FlaechenNachweisWohnen")
      {
        FormulaValueKindIdList.Add(28); // OBJ_VALUE_UBERGH
        FormulaValueKindIdList.Add(30); // OBJ_VALUE_ZUISCHENGH
        FormulaValueKindIdList.Add(26); // OBJ_VALUE_UNTGH
        Initialized = true;
      }
    }

    /// <summary>
    /// Überschreiben: Liste der betrachteten Obejcte initialisieren
    /// </summary>
    protected override bool InitializeObjectInformationList()
    {
      if (ReportName == "FlaechenNachweisWohnen")
      {
        // Kind 65 objects are exported together with their parent, whose value 35 is the base of
        // the living area calculation.
        ObjectInformation objectInformation = new ObjectInformation(65);
        objectInformation.Parent.Include = true;
        ObjectInformationList.Add(objectInformation);
      }
      return ObjectInformationList.Count > 0;
    }

    /// <summary>
    /// Überschreiben: die für den Bericht interessanten Spalten ergänzen
    /// </summary>
    /// <param name="dataTable">zu bearbeitende Data Table</param>
    /// <returns>Erfolgsmeldung</returns>
    protected override bool AddExtraFormulaColumns(DataTable dataTable)
    {
      bool success = base.AddExtraFormulaColumns(dataTable);
      if (success)
      {
        AddColumn(dataTable, cAreaCertificationColumnName, cFormulaPrefix, typeof(string));
        AddColumn(dataTable, cFactorAreaColumnName, cFormulaPrefix, typeof(double));
        AddColumn(dataTable, cLivingAreaColumnName, cFormulaPrefix, typeof(double));
      }
      return success;
    }

    /// <summary>
    /// Überschreiben: die für den Bericht interessanten Spalten setzen
    /// </summary>
    /// <param name="dataRow">neue oder zu modifizierde Data Row</param>
    /// <param name="cadObjectMod">Bauteil, von dem dsa Fromelobjekt abhängt</param>
    /// <param name="formulaMod">Formelobjekt, von dem der Wert kommt</param>
    /// <returns>Erfolgsmeldung</returns>
    protected override bool FillExtraFormulaColumns(DataRow dataRow, CadObjectMod cadObjectMod, CadObjectFormulaMod formulaMod)
    {
      bool success = false;
      if (success = base.FillExtraFormulaColumns(dataRow, cadObjectMod, formulaMod))
      {
        // A formula without a matching object value leaves the extra columns empty but still
        // reports success.
        CadObjectValueMod objectValue = cadObjectMod.GetValueByValueId(formulaMod.ValueId);
        if (objectValue != null)
        {
          double factorArea = 0.0;
          string factor = null;
          string areaInfo = null;
          if (objectValue.ValueKindId == 28) // OBJ_VALUE_UBERGH, "Überschreitung der Grenzhöhe"
          {
            // The factor comes from option 12, 11 or 10 according to the height class; an option
            // that is not set gives factor 0.0, and therefore a living area of 0.
            factorArea = CadOptionBroker.Options.Get(12, 0.0);
            factor = CadOptionBroker.Options.Get(12, 0.0).ToString("F1");
            areaInfo = TrtMsg.TranslateText("AR#5242#Über Grenzhöhen");
          }
          else if (objectValue.ValueKindId == 30) // OBJ_VALUE_ZUISCHENGH, "Zwischengrenzhöhe"
          {
            factorArea = CadOptionBroker.Options.Get(11, 0.0);
            factor = CadOptionBroker.Options.Get(11, 0.0).ToString("F1");
            areaInfo = TrtMsg.TranslateText("AR#5243#Zwischen Grenzhöhen");
          }
          else if (objectValue.ValueKindId == 26) // OBJ_VALUE_UNTGH, "Untergrenzhöhe"
          {
            factorArea = CadOptionBroker.Options.Get(10, 0.0);
            factor = CadOptionBroker.Options.Get(10, 0.0).ToString("F1");
            areaInfo = TrtMsg.TranslateText("AR#5244#Unter Grenzhöhen");
          }

          // Value kinds other than 28, 30 and 26 leave the certification columns unset.
          if (!String.IsNullOrEmpty(factor) && !String.IsNullOrEmpty(areaInfo))
          {
            double villaArea = 0.0;
            CadObjectMod parent = cadObjectMod.GetParent();
            string certification = areaInfo + " (" + TrtMsg.TranslateText("AR#2143#Faktor") + ": " + factor + ")";
            if (parent != null)
            {
              // The formula value is a percentage of the parent's value 35, weighted by the
              // factor; for example 80 × 0.01 × 50 × 0.5 = 20. Without a parent the result is 0.
              villaArea = parent.GetValue(35, 0.0)
                * 0.01 * formulaMod.Value * factorArea;
            }
            SetValue(dataRow, cAreaCertificationColumnName, cFormulaPrefix, certification);
            SetValue(dataRow, cFactorAreaColumnName, cFormulaPrefix, factorArea);
            SetValue(dataRow, cLivingAreaColumnName, cFormulaPrefix, villaArea);
          }
        }
      }
      return success;
    }
  }
}
