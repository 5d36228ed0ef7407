/*
 * Builds an in-memory language hierarchy from the language table. The master language (id 0) is
 * the root, and each deeper level gets the next LanguageMode: Main, then SystemRegion, then
 * UserRegion. GetLanguageInfoList finds a language by name within preferred modes and walks its
 * parent chain up to the root. The resulting LanguageInfoList therefore starts with the most
 * specific language and ends with the master. Languages holds fixed ids that Norm.DefaultNormId
 * compares against, and LanguageMode carries an inclusive id range per mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace arDotNet.Provider.Cad
{
  using AppLogging = CutilDotNet.Util.AppLogging;

  public abstract class LanguageModes
  {
    /// <summary>
    /// Each mode's RangeId equals the tree depth at which BuildTree assigns it. StartId and LastId
    /// are inclusive bounds used only by IsInRange; the tree itself picks modes by depth.
    /// </summary>
    public static LanguageMode Master = new LanguageMode(LanguageMode.eMode.Master, 0, 0, 99999);
    public static LanguageMode Main = new LanguageMode(LanguageMode.eMode.Main, 1, 100000, 199999);
    public static LanguageMode SystemRegion = new LanguageMode(LanguageMode.eMode.SystemRegion, 2, 200000, 299999);
    public static LanguageMode UserRegion = new LanguageMode(LanguageMode.eMode.UserRegion, 3, 300000, int.MaxValue);

    /// <summary>
    /// Maps depths 0 to 3 to the shared mode instances. Any other value logs a warning and returns
    /// false, so BuildTree adds no rows deeper than UserRegion.
    /// </summary>
    public static bool GetLanguageMode(int rangeId, out LanguageMode languageMode)
    {
      languageMode = null;
      switch (rangeId)
      {
        case 0:
          languageMode = Master;
          break;
        case 1:
          languageMode = Main;
          break;
        case 2:
          languageMode = SystemRegion;
          break;
        case 3:
          languageMode = UserRegion;
          break;
        default:
          AppLogging.LogWarning("invalid languageMode");
          break;
      }

      return (languageMode != null);
    }
  }

  /// <summary>
  /// Each nested region has two distinct numbers, Id and SystemId, and Norm.DefaultNormId accepts
  /// either one for the same region.
  /// </summary>
  public abstract class Languages
  {
    /// <summary>
    /// The language row with this id is taken as the tree root by the LanguageTree constructor.
    /// </summary>
    public static int MasterLanguageId = 0;

    //-------------------------------------------------

    public abstract class de
    {
      public static int Id = 1;

      public abstract class CH
      {
        public static int Id = 100;
        public static int SystemId = 10;
      }

      public abstract class AT
      {
        public static int Id = 101;
        public static int SystemId = 11;
      }

      public abstract class DE
      {
        public static int Id = 102;
        public static int SystemId = 12;
      }
    }

    public abstract class en
    {
      public static int Id = 2;

      public abstract class US
      {
        public static int Id = 200;
        public static int SystemId = 20;
      }

      public abstract class UK
      {
        public static int Id = 201;
        public static int SystemId = 21;
      }

      public abstract class AU
      {
        public static int Id = 202;
        public static int SystemId = 22;
      }
    }

    public abstract class fr
    {
      public static int Id = 3;

      public abstract class CH
      {
        public static int Id = 300;
        public static int SystemId = 30;
      }

      public abstract class FR
      {
        public static int Id = 301;
        public static int SystemId = 31;
      }
    }

    public abstract class ne
    {
      public abstract class NE
      {
        public static int Id = 400;
        public static int SystemId = 40;
      }
    }

    public abstract class es
    {
      public abstract class ES
      {
        public static int Id = 500;
        public static int SystemId = 50;
      }
    }

    public abstract class cz
    {
      public abstract class CZ
      {
        public static int Id = 600;
        public static int SystemId = 60;
      }
    }

    public abstract class gr
    {
      public abstract class GR
      {
        public static int Id = 700;
        public static int SystemId = 70;
      }
    }

    public abstract class ru
    {
      public abstract class RU
      {
        public static int Id = 800;
        public static int SystemId = 80;
      }
    }

    public abstract class pl
    {
      public abstract class PL
      {
        public static int Id = 801;
        public static int SystemId = 81;
      }
    }

    public abstract class sl
    {
      public abstract class SL
      {
        public static int Id = 802;
        public static int SystemId = 82;
      }
    }
  }

  //-------------------------------------------------

  public class LanguageMode
  {
    /// <summary>
    /// The numeric values match the RangeId of the corresponding LanguageModes instance.
    /// </summary>
    public enum eMode : int
    {
      Master = 0,
      Main,
      SystemRegion,
      UserRegion,
    };

    public LanguageMode(eMode mode, int rangeId, int startId, int lastId)
    {
      Mode = mode;
      RangeId = rangeId;
      StartId = startId;
      LastId = lastId;
    }

    public eMode Mode { get; }
    public int RangeId { get; }

    public int StartId { get; }
    public int LastId { get; }

    /// <summary>
    /// Both bounds are inclusive: 199999 is in Main and 200000 is in SystemRegion.
    /// </summary>
    public bool IsInRange(int id)
    {
      return id >= StartId && id <= LastId;
    }
  }

  public class LanguageInfo
  {
    public int Id { get; }
    public string Name { get; }
    public LanguageMode LanguageMode { get; }
    public LanguageInfo Parent { get; }

    public LanguageInfo(int id, string name, LanguageMode languageMode, LanguageInfo parent)
    {
      Id = id;
      Name = name;
      LanguageMode = languageMode;
      Parent = parent;
    }

    public bool IsMasterLanguage()
    {
      return Id == Languages.MasterLanguageId;
    }

    public override string ToString()
    {
      return (Name != null) ? string.Format("{0} {1}", Id, Name) : Id.ToString();
    }
  }

  //...................................................

  public class LanguageInfoList : List<LanguageInfo>
  {
    /// <summary>
    /// An empty list, or a first entry with an empty name, counts as not found.
    /// </summary>
    public bool LanguageFound { get { return !string.IsNullOrEmpty(LanguageName); } }
    public string LanguageName { get { return (Count > 0) ? this[0].Name : string.Empty; } }

    /// <summary>
    /// Compares the eMode value, so any LanguageMode instance with the same mode matches. It
    /// returns the first such entry, or null.
    /// </summary>
    public LanguageInfo Get(LanguageMode languageMode)
    {
      return this.FirstOrDefault(l => l.LanguageMode.Mode == languageMode.Mode);
    }
  }

  //...................................................

  public class LanguageTree : List<LanguageInfo>
  {
    /// <summary>
    /// Only the first row with the master id is used. If there is none, the tree stays empty and
    /// every later lookup fails.
    /// </summary>
    public LanguageTree(DatabaseManagerCad db)
    {
      DataCollectionLanguage dataCollectionLanguage = db.NewDataCollectionLanguage();
      dataCollectionLanguage.SelectAll();

      foreach (DataObjectLanguage it in dataCollectionLanguage)
      {
        if (it.LanguageId.Value == Languages.MasterLanguageId)
        {
          Add(new LanguageInfo(it.LanguageId.Value, it.Name.Value, LanguageModes.Master, null));

          BuildTree(1, new List<int>() { it.LanguageId.Value }, dataCollectionLanguage);
          break;
        }
      }
    }

    /// <summary>
    /// Adds the tree one level per call. Each call scans every row and adds those whose parent id
    /// belongs to the previous level. Those new ids then become the parents for the next call. For
    /// example, root 0, then a row with parent 0 at depth 1 (Main), then a row whose parent is that
    /// row at depth 2 (SystemRegion). Recursion ends when a level adds nothing.
    /// </summary>
    private void BuildTree(int rangeId, List<int> parentIdList, DataCollectionLanguage dataCollectionLanguage)
    {
      if (parentIdList == null || parentIdList.Count == 0)
      {
        return;
      }

      List<int> childParentIdList = new List<int>();
      foreach (DataObjectLanguage language in dataCollectionLanguage)
      {
        // GetNode finds the parent LanguageInfo added on the previous level. The mode lookup comes
        // last, so its warning is logged only for rows that would otherwise be added.
        if (parentIdList.Contains(language.ParentId.Value)
          && GetNode(language.ParentId.Value, out LanguageInfo parent)
          && LanguageModes.GetLanguageMode(rangeId, out LanguageMode mode))
        {
          Add(new LanguageInfo(language.LanguageId.Value, language.Name.Value, mode, parent));
          childParentIdList.Add(language.LanguageId.Value);
        }
      }

      BuildTree(rangeId + 1, childParentIdList, dataCollectionLanguage);
    }

    /// <summary>
    /// In maintenance mode it searches SystemRegion before Main; otherwise it searches only
    /// UserRegion. If no name matches, the en.UK node is used instead. The list then runs from the
    /// found node to the root; for example, a depth-3 node gives four entries. It returns false
    /// only when neither node exists.
    /// </summary>
    public bool GetLanguageInfoList(string name, bool maintenanceMode, out LanguageInfoList languageInfoList)
    {
      languageInfoList = null;
      LanguageInfo foundNode = null;
      List<LanguageMode> modes = null;

      if (maintenanceMode)
      {
        modes = new List<LanguageMode>()
        {
          LanguageModes.SystemRegion,
          LanguageModes.Main,
        };
      }
      else
      {
        modes = new List<LanguageMode>()
        {
          LanguageModes.UserRegion,
        };
      }

      foreach (LanguageMode mode in modes)
      {
        // GetNode resets its out value to null on a miss, so foundNode holds the first hit or
        // null.
        if (GetNode(name, mode, out foundNode))
        {
          break;
        }
      }

      if (foundNode != null
        || GetNode(Languages.en.UK.Id, out foundNode))
      {
        languageInfoList = new LanguageInfoList();

        for (LanguageInfo node = foundNode; node != null; node = node.Parent)
        {
          languageInfoList.Add(node);
        }
      }

      return languageInfoList != null;
    }

    /// <summary>
    /// Name comparison is exact and case-sensitive. The mode is compared by reference, which
    /// matches because tree nodes hold the shared LanguageModes instances.
    /// </summary>
    public bool GetNode(string name, LanguageMode mode, out LanguageInfo node)
    {
      node = null;

      foreach (LanguageInfo it in this)
      {
        if (it.Name == name && it.LanguageMode == mode)
        {
          node = it;
          break;
        }
      }

      return node != null;
    }

    /// <summary>
    /// Linear scan that returns the first node with that id.
    /// </summary>
    public bool GetNode(int languageId, out LanguageInfo node)
    {
      node = null;

      foreach (LanguageInfo it in this)
      {
        if (it.Id == languageId)
        {
          node = it;
          break;
        }
      }

      return node != null;
    }

    /// <summary>
    /// The out value is -1, and the result is false, both for unknown ids and for the root, which
    /// has no parent.
    /// </summary>
    public bool GetParentLanguageId(int languageId, out int parentLanguageId)
    {
      parentLanguageId = -1;

      if (GetNode(languageId, out LanguageInfo node) && node.Parent != null)
      {
        parentLanguageId = node.Parent.Id;
        return true;
      }

      return false;
    }

    /// <summary>
    /// returns languageIds for all language of passed language range
    /// </summary>
    public bool GetLanguageIdList(LanguageMode languageMode, out List<int> languageIdList)
    {
      // Matches on the eMode value rather than the instance. On false the out list is empty, not
      // null.
      languageIdList = new List<int>();

      foreach (LanguageInfo it in this)
      {
        if (it.LanguageMode.Mode == languageMode.Mode)
        {
          languageIdList.Add(it.Id);
        }
      }

      return languageIdList.Count > 0;
    }

    /// <summary>
    /// return the ids of all languages in one list
    /// </summary>
    /// <param name="languageMode">the requested language mode</param>
    /// <param name="languageIdList">list of requested language ids</param>
    /// <returns>true, if at least one language found</returns>
    public bool GetLanguageIdListOfMode(LanguageMode languageMode, out List<int> languageIdList)
    {
      List<int> list = new List<int>();
      // Unlike GetLanguageIdList, this compares instances by reference, so only nodes holding the
      // same LanguageMode object are included.
      FindAll(o => o.LanguageMode == languageMode)
        .ForEach(o => list.Add(o.Id));
      
      languageIdList = list;
      return languageIdList.Count > 0;
    }
  }
}
