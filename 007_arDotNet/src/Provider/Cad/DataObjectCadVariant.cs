/*
 * Holds one variant record: its VariantId, a ProjectId, a Name, a CalcVersion and the BaudProject
 * and BaudVariant values. The constructor creates a field for each, owned by this object and tied
 * to the matching member of the collection's DataProviderCadVariant. IsEqualTo passes only when
 * the base table-name check succeeds, obj is a DataObjectCadVariant and all six values are equal,
 * checked in declaration order.
 */
using System;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad {
  /// <summary>
  /// Vorhalten der Daten eines Varianten-Objektes.
  /// </summary>
  public class DataObjectCadVariant : DataObjectTableCad {
    public readonly DataFieldIntegerId VariantId;
    public readonly DataFieldInteger ProjectId;
    public readonly DataFieldString Name;
    public readonly DataFieldInteger CalcVersion;
    /// <summary>
    /// BaudProject is a string field while BaudVariant is an integer field, so they are two
    /// distinct comparisons below.
    /// </summary>
    public readonly DataFieldString BaudProject;
    public readonly DataFieldInteger BaudVariant;
    /// <summary>
    /// Konstruktor für ein Variantenobjekt.
    /// </summary>
    /// <param name="dataCollectionCadVariant"></param>
    public DataObjectCadVariant (
          DataCollectionCadVariant dataCollectionCadVariant)
        : base(dataCollectionCadVariant) {
      // Attribute
      VariantId = new DataFieldIntegerId (this,
          dataCollectionCadVariant.DataProviderCadVariant.VariantId);
      ProjectId = new DataFieldInteger (this,
          dataCollectionCadVariant.DataProviderCadVariant.ProjectId);
      Name = new DataFieldString (this,
          dataCollectionCadVariant.DataProviderCadVariant.Name);
      CalcVersion = new DataFieldInteger (this ,
          dataCollectionCadVariant.DataProviderCadVariant.CalcVersion);
      BaudProject = new DataFieldString (this,
          dataCollectionCadVariant.DataProviderCadVariant.BaudProject);
      BaudVariant = new DataFieldInteger (this,
          dataCollectionCadVariant.DataProviderCadVariant.BaudVariant);
    }
    /// <summary>
    /// Prüft Gleichheit.
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public override bool IsEqualTo (DataObjectTableCad obj) {
      // Trivialfälle
      if (!base.IsEqualTo (obj)) { return false; }
      // Reached only when the table names match; the cast then filters out objects of other
      // classes.
      DataObjectCadVariant objTarget = obj as DataObjectCadVariant;
      if (objTarget == null) { return false; }
      // Attribute
      if (VariantId.Value != objTarget.VariantId.Value) { return false; }
      if (ProjectId.Value != objTarget.ProjectId.Value) { return false; }
      if (Name.Value != objTarget.Name.Value) { return false; }
      if (CalcVersion.Value != objTarget.CalcVersion.Value) { return false; }
      if (BaudProject.Value != objTarget.BaudProject.Value) { return false; }
      if (BaudVariant.Value != objTarget.BaudVariant.Value) { return false; }
      // True here means all six values matched.
      return true;
    }
  }
}
