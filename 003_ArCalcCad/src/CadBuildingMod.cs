/*
 * Models one CAD building with its name, level and storeys; the database constructor loads every
 * tray row for the building id and builds a ValvaTrayMod for each, passing itself and the shared
 * object dictionary along. Values and attributes come from the first object of kind 85 found in
 * any storey, falling back to the base class when there is none, and CopyFrom transfers name,
 * level and storeys from another building.
 */
using System.Collections.Generic;
using System.Xml;
using arDotNet.Provider.Cad;
using ArCalcCad;
using CutilDotNet.Translation;
using CutilDotNet.Util;
using DbInterfaceDotNet.Provider;
using static ArCalcCad.ArCalcCadConst;
using DbInterfaceDotNet;

namespace ArCalcCad
{
  #region Baukoerper
  public class CadBuildingMod : CadDataModBase
  {
    #region public methods
    public override string ToString()
    {
      return DisplayName;
    }
    #endregion

    #region public properties
    public string Name { get; set; }
    public string DisplayName
    {
      get
      {
        // Equals is case-sensitive, so only the exact text "none" is replaced by the translated
        // fallback.
        if (string.IsNullOrEmpty(Name) || Name.Equals("none"))
          return TrtMsg.Get(TrtMsg.Group.Cad, 1057, "ohne Baukörper");
        else
          return Name;
      }
    }
    public double Niveau { get; set; }
    public Dictionary<int, ValvaTrayMod> Storeys { get; private set; }
    #endregion

    #region constructors
    /// <summary>
    /// ReadFromDB
    /// </summary>
    /// <param name="cadBuilding"></param>
    /// <param name="cadObjects"></param>
    public CadBuildingMod(DataObjectCadBuilding cadBuilding,
                             Dictionary<int, CadObjectMod> cadObjects)
      : base(cadBuilding.BuildingId.Value)
    {
      // Storeys is keyed by each tray's Id; Dictionary.Add throws if the collection yields the
      // same Id twice.
      Storeys = new Dictionary<int, ValvaTrayMod>();

      Name = cadBuilding.Name.Value;
      Niveau = cadBuilding.Niveau.Value;

      DataCollectionValvaTray collection = DB.Get().NewDataCollectionValvaTray();
      collection.SelectByBuildingId(Id);

      for (int i = 0; i < collection.Count; i++)
      {
        ValvaTrayMod modStorey = new ValvaTrayMod(collection[i], this, cadObjects);
        Storeys.Add(modStorey.Id, modStorey);
      }
    }

    public CadBuildingMod(int id, string name)
      : base(id)
    {
      // Storeys stays null with this constructor; it is filled only by the database constructor or
      // by CopyFrom.
      Name = name;
    }

    public override CadValueAndAttributeList GetSortedValuesAndAttributes()
    {
      // rechteckige Hüllgeometrie suchen
      CadObjectMod modNew = null;
      foreach (ValvaTrayMod modStorey in Storeys.Values)
      {
        foreach (CadObjectMod modObject in modStorey.Objects.Values)
        {
          // The inner break leaves only the object loop, so the check after it ends the storey
          // loop as well; the first match in dictionary enumeration order wins.
          if (modObject.ObjectKindId == 85)
          {
            modNew = modObject;
            break;
          }
        }
        if (modNew != null)
          break;
      }

      if (modNew != null)
      {
        return modNew.GetSortedValuesAndAttributes();
      }
      else
      {
        return base.GetSortedValuesAndAttributes();
      }
    }
    #endregion

    #region Implementation of CadDataModBase
    public override bool CopyFrom(CadModBase o)
    {
      if (base.CopyFrom(o))
      {
        CadBuildingMod cadLangMod = o as CadBuildingMod;

        if (cadLangMod != null)
        {
          Name = cadLangMod.Name;
          Niveau = cadLangMod.Niveau;
          // The dictionary reference is shared, so both instances then see the same storey
          // collection and any change to it.
          Storeys = cadLangMod.Storeys;
          return true;
        }
      }
      return false;
    }
    #endregion
  }
  #endregion
}
