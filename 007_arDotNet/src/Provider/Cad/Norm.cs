/*
 * Defines norms and how they are chosen and listed for a language chain. NormDictionary.Read walks
 * a LanguageInfoList in order and keeps the first Name and Description found per norm id. Rows
 * from the master language supply NeutralName. DefaultNormId maps language ids to a default norm.
 * GetOrderedNormIdList and FillComboBox present the norms in a fixed preferred order. NormList and
 * NormLanguageList build the norm sets and norm-by-language pairs derived from a chosen norm.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AppLogging = CutilDotNet.Util.AppLogging;

namespace arDotNet.Provider.Cad
{
  public class Norm
  {
    /// <summary>
    /// The enum values are the norm ids held in Norm.Id and used as NormDictionary keys.
    /// </summary>
    public enum eNorm : int
    {
      NONE = 0,
      OENORM = 1,
      DIN = 2,
      SIAD = 3,
      SIAF = 4,
      FRANCAIS = 5,
      ENGLISH = 6,
      POLISH = 7,
      OENORM2011 = 8,
      DIN2016 = 9,
      EN152216 = 10,
    };

    public int Id { get; }
    /// <summary>
    /// Each family check accepts both its older and newer id, for example OENORM (1) or OENORM2011
    /// (8).
    /// </summary>
    public bool IsOENORM { get { return (Id == (int)eNorm.OENORM || Id == (int)eNorm.OENORM2011); } }
    public bool IsDIN { get { return (Id == (int)eNorm.DIN || Id == (int)eNorm.DIN2016); } }
    public bool IsSIA { get { return (Id == (int)eNorm.SIAD || Id == (int)eNorm.SIAF); } }
    public string Name { get; } = string.Empty;
    /// <summary>
    /// Settable so that NormDictionary.Read can fill it from the master-language row after the norm
    /// has been created.
    /// </summary>
    public string NeutralName { get; set; } = string.Empty;
    public string Description { get; } = string.Empty;

    public Norm(int id, string name, string description)
    {
      Id = id;
      Name = name;
      Description = description;
    }

    public override string ToString()
    {
      return Name;
    }

    /// <summary>
    /// Accepts a region's Id or SystemId, and for de, en and fr also the bare language id. For
    /// example, 101 or 11 gives OENORM2011, and 1 gives SIAD. A null input, the master id 0, or any
    /// unlisted id keeps ENGLISH.
    /// </summary>
    public static eNorm DefaultNormId(LanguageInfo languageInfo)
    {
      eNorm normId = eNorm.ENGLISH;

      if (languageInfo != null)
      {
        if (languageInfo.Id == Languages.de.CH.Id
          || languageInfo.Id == Languages.de.CH.SystemId
          || languageInfo.Id == Languages.de.Id)
        {
          normId = eNorm.SIAD;
        }
        else if (languageInfo.Id == Languages.de.AT.Id
          || languageInfo.Id == Languages.de.AT.SystemId)
        {
          normId = eNorm.OENORM2011;
        }
        else if (languageInfo.Id == Languages.de.DE.Id
          || languageInfo.Id == Languages.de.DE.SystemId)
        {
          normId = eNorm.DIN2016;
        }
        else if (languageInfo.Id == Languages.en.US.Id
          || languageInfo.Id == Languages.en.US.SystemId
          || languageInfo.Id == Languages.en.Id)
        {
          normId = eNorm.ENGLISH;
        }
        else if (languageInfo.Id == Languages.en.UK.Id
          || languageInfo.Id == Languages.en.UK.SystemId)
        {
          normId = eNorm.ENGLISH;
        }
        else if (languageInfo.Id == Languages.en.AU.Id
          || languageInfo.Id == Languages.en.AU.SystemId)
        {
          normId = eNorm.ENGLISH;
        }
        else if (languageInfo.Id == Languages.fr.CH.Id
          || languageInfo.Id == Languages.fr.CH.SystemId
          || languageInfo.Id == Languages.fr.Id)
        {
          normId = eNorm.SIAF;
        }
        else if (languageInfo.Id == Languages.fr.FR.Id
          || languageInfo.Id == Languages.fr.FR.SystemId)
        {
          normId = eNorm.FRANCAIS;
        }
        else if (languageInfo.Id == Languages.ne.NE.Id
          || languageInfo.Id == Languages.ne.NE.SystemId)
        {
          normId = eNorm.DIN;
        }
        else if (languageInfo.Id == Languages.es.ES.Id
          || languageInfo.Id == Languages.es.ES.SystemId)
        {
          normId = eNorm.DIN;
        }
        else if (languageInfo.Id == Languages.cz.CZ.Id
          || languageInfo.Id == Languages.cz.CZ.SystemId)
        {
          normId = eNorm.DIN;
        }
        else if (languageInfo.Id == Languages.gr.GR.Id
          || languageInfo.Id == Languages.gr.GR.SystemId)
        {
          normId = eNorm.DIN;
        }
        else if (languageInfo.Id == Languages.ru.RU.Id
          || languageInfo.Id == Languages.ru.RU.SystemId)
        {
          normId = eNorm.DIN;
        }
        else if (languageInfo.Id == Languages.pl.PL.Id
          || languageInfo.Id == Languages.pl.PL.SystemId)
        {
          normId = eNorm.POLISH;
        }
        else if (languageInfo.Id == Languages.sl.SL.Id
          || languageInfo.Id == Languages.sl.SL.SystemId)
        {
          normId = eNorm.OENORM2011;
        }
      }

      return normId;
    }
  }

  public class NormDictionary : Dictionary<int, Norm>
  {
    public Norm Get(Norm.eNorm normId)
    {
      return Get((int)normId);
    }

    /// <summary>
    /// Returns null for an id that is not loaded instead of throwing.
    /// </summary>
    public Norm Get(int normId)
    {
      return TryGetValue(normId, out Norm norm) ? norm : null;
    }

    /// <summary>
    /// Linear search that returns the first norm whose NeutralName matches exactly, or null.
    /// </summary>
    public Norm Get(string neutralName)
    {
      foreach (Norm it in this.Values)
      {
        if (it.NeutralName == neutralName)
        {
          return it;
        }
      }

      return null;
    }

    /// <summary>
    /// The dictionary is cleared first, so a null list leaves it empty and returns 0. Languages are
    /// processed in list order, so the first language with a row for a norm id fixes that norm's
    /// Name and Description.
    /// </summary>
    public int Read(LanguageInfoList languageInfoList)
    {
      Clear();

      if (languageInfoList == null)
      {
        return 0;
      }

      DataCollectionNorm dataCollectionNorm = DB.Get().NewDataCollectionNorm();

      foreach (LanguageInfo languageInfo in languageInfoList)
      {
        dataCollectionNorm.SelectByLanguageId(languageInfo.Id);

        foreach (DataObjectNorm norm in dataCollectionNorm)
        {
          Norm n = null;
          if (!ContainsKey(norm.NormId.Value))
          {
            n = new Norm(norm.NormId.Value, norm.Name.Value, norm.Description.Value);
            Add(n.Id, n);
          }

          // Master rows set NeutralName even when an earlier language already created the norm. In
          // that case n is still null and is looked up again.
          if (languageInfo.LanguageMode.Mode == LanguageMode.eMode.Master)
          {
            if (n == null)
            {
              n = Get(norm.NormId.Value);
            }

            n.NeutralName = norm.Name.Value;
          }
        }

        dataCollectionNorm.Clear();
      }

      return Count;
    }

    /// <summary>
    /// The fixed preferred order comes first, and other ids in the dictionary except NONE are
    /// appended in enumeration order. Listed ids that are not loaded stay in the list, so callers
    /// must expect Get to return null for them.
    /// </summary>
    public void GetOrderedNormIdList(out List<int> normIdList)
    {
      normIdList = new List<int>()
      {
        (int) Norm.eNorm.EN152216,
        (int) Norm.eNorm.OENORM2011,
        (int) Norm.eNorm.OENORM,
        (int) Norm.eNorm.DIN2016,
        (int) Norm.eNorm.DIN,
        (int) Norm.eNorm.SIAD,
        (int) Norm.eNorm.SIAF,
        (int) Norm.eNorm.FRANCAIS,
        (int) Norm.eNorm.ENGLISH,
        (int) Norm.eNorm.POLISH,
      };

      foreach (Norm it in this.Values)
      {
        if (it.Id != (int)Norm.eNorm.NONE && !normIdList.Contains(it.Id))
        {
          normIdList.Add(it.Id);
        }
      }
    }

    /// <summary>
    /// A null combo box is ignored. Ids without a loaded norm are skipped, and each item shows
    /// Norm.ToString, which is the Name.
    /// </summary>
    public void FillComboBox(ComboBox comboBox)
    {
      if (comboBox != null)
      {
        comboBox.Items.Clear();

        GetOrderedNormIdList(out List<int> normIdList);
        foreach (int normId in normIdList)
        {
          Norm norm = Get(normId);
          if (norm != null)
          {
            comboBox.Items.Add(norm);
          }
        }
      }
    }
  }

  public class NormList : List<Norm>
  {
    /// <summary>
    /// The list holds the given norm, then OENORM2011 only for EN152216, then NONE. Get returns
    /// null for an id that is not loaded, and that null is added as is.
    /// </summary>
    public NormList(Norm norm, NormDictionary normDictionary)
    {
      if (norm == null || normDictionary == null)
      {
        return;
      }

      Add(norm);

      if (norm.Id == (int)Norm.eNorm.EN152216)
      {
        Add(normDictionary.Get(Norm.eNorm.OENORM2011));
      }

      Add(normDictionary.Get(Norm.eNorm.NONE));
    }
  }

  public class NormLanguage
  {
    public Norm Norm { get; }
    public LanguageInfo LanguageInfo { get; }

    public NormLanguage(Norm norm, LanguageInfo languageInfo)
    {
      this.Norm = norm;
      this.LanguageInfo = languageInfo;
    }
  }

  public class NormLanguageList : List<NormLanguage>
  {
    /// <summary>
    /// Builds the cross product with norms as the outer order: 3 norms and 2 languages give 6
    /// entries, grouped per norm.
    /// </summary>
    public NormLanguageList(NormList normList, LanguageInfoList languageInfoList)
    {
      if (normList == null || languageInfoList == null)
      {
        return;
      }

      foreach (Norm norm in normList)
      {
        foreach (LanguageInfo languageInfo in languageInfoList)
        {
          Add(new NormLanguage(norm, languageInfo));
        }
      }
    }
  }
}
