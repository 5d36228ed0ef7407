/*
 * Maps option ids to option objects and carries the Scope they were loaded for, defaulting to
 * project scope. Copies rebuild each entry as a new CadOptionMod or CadOptionProjectMod, so a
 * clone and its source share no option instances. Besides lookups by craft, object kind and value
 * kind, it writes entries to the database and moves them to and from XML, where object kind 0
 * means no filter.
 */
using arDotNet.Provider.Cad;
using System.Collections.Generic;

namespace ArCalcCad
{
  public class OptionDictionary : Dictionary<int, CadOptionMod>
  {
    public Scope Scope { get; private set; }

    public OptionDictionary()
    {
      Scope = new Scope(Scope.eScope.Project);
    }

    public OptionDictionary(Scope scope)
    {
      Scope = scope ?? new Scope(Scope.eScope.Project);
    }

    public OptionDictionary(OptionDictionary dictionary) : this(dictionary.Scope)
    {
      foreach (CadOptionMod optionMod in dictionary.Values)
      {
        CadOptionMod optionModNew = (optionMod is CadOptionProjectMod prjOptionMod)
          ? new CadOptionProjectMod(prjOptionMod)
          : new CadOptionMod(optionMod);
        Add(optionModNew.Id, optionModNew);
      }
    }

    public OptionDictionary Clone()
    {
      return new OptionDictionary(this);
    }

    /// <summary>
    /// Keeps only options listed in the preset, each as a project option holding the preset's value
    /// with the original as default; without a preset the scope argument is ignored and a full copy
    /// returned.
    /// </summary>
    public OptionDictionary Clone(CadOptionPresetMod preset, Scope scope = null)
    {
      if (preset == null)
      {
        return Clone();
      }
      OptionDictionary optionDictionary = new OptionDictionary(scope ?? Scope);
      foreach (CadOptionMod optionMod in Values)
      {
        if (preset.OptionValues.TryGetValue(optionMod.Id, out OptionValue optionValue))
        {
          optionDictionary.Add(optionMod.Id, new CadOptionProjectMod(optionMod, optionValue));
        }
      }

      return optionDictionary;
    }

    public void Set(int key, CadOptionMod value)
    {
      if (ContainsKey(key))
      {
        this[key] = value;
      }
      else
      {
        Add(key, value);
      }
    }

    /// <summary>
    /// Returns the first entry matching all three ids in enumeration order, or null.
    /// </summary>
    public CadOptionMod Get(uint craftId, int objectKindId, int valueKindId)
    {
      CadOptionMod optionMod = null;
      foreach (CadOptionMod mod in Values)
      {
        if (mod.CraftId == craftId && mod.ObjectKindId == objectKindId && mod.ValueKindId == valueKindId)
        {
          optionMod = mod;
          break;
        }
      }
      return optionMod;
    }

    /// <summary>
    /// Only craft 0 entries count; with none, defaultValue is returned, so Get(4, 1.5) gives 1.5
    /// when no such entry exists.
    /// </summary>
    public double Get(int valueKindId, double defaultValue)
    {
      foreach (CadOptionMod optionMod in Values)
      {
        if (optionMod.CraftId == 0 && optionMod.ValueKindId == valueKindId)
        {
          return optionMod.Value;
        }
      }
      return defaultValue;
    }

    public bool FilterByObjectKindId(int objectKindId, out List<CadOptionMod> optionList)
    {
      optionList = new List<CadOptionMod>();
      foreach (CadOptionMod optionMod in Values)
      {
        if (optionMod.ObjectKindId == objectKindId)
        {
          optionList.Add(optionMod);
        }
      }
      return optionList.Count > 0;
    }

    public void WriteToDB(int filterObjectKindId = 0)
    {
      foreach (CadOptionMod optionMod in Values)
      {
        if (filterObjectKindId == 0 || optionMod.ObjectKindId == filterObjectKindId)
        {
          optionMod.WriteToDB();
        }
      }
    }

    public bool ImportFromXml(XmlImportNorm import)
    {
      if (import != null && import.Get(out List<object> list, null))
      {
        return ImportFromXml(list);
      }
      return false;
    }

    /// <summary>
    /// Each option replaces any entry with the same Id and other objects are skipped; true only if
    /// at least one was taken, so a null or empty list gives false.
    /// </summary>
    public bool ImportFromXml(List<object> list)
    {
      bool success = false;
      if (list?.Count > 0)
      {
        foreach (object o in list)
        {
          if (o is CadOptionMod optionMod)
          {
            Set(optionMod.Id, optionMod);
            success = true;
          }
        }
      }
      return success;
    }

    /// <summary>
    /// True whenever an exporter is given, even if the filter matched nothing.
    /// </summary>
    public bool ExportToXml(XmlExportNorm export, int filterObjectKindId = 0)
    {
      if (export != null)
      {
        foreach (CadOptionMod optionMod in Values)
        {
          if (filterObjectKindId == 0 || optionMod.ObjectKindId == filterObjectKindId)
          {
            export.Add(optionMod, null);
          }
        }
        return true;
      }

      return false;
    }
  }
}
