/*
 * Central access point for a CAD database: the constructor creates one data provider per table,
 * each holding a reference back to this manager, and the New… factories hand out fresh data
 * collections bound to those shared providers. Init must run first: it sets up the status and
 * connection, makes sure every table has a last-id row for each language range, and resolves the
 * language list, after which the language and norm getters stop logging warnings. The norm state
 * (dictionary, current norm, norm list, norm language list) is built lazily and discarded together
 * by InitNorm and SetNorm. Database properties are cached in a hashtable loaded once and updated
 * after each committed write, and version numbers are stored as such properties under fixed names.
 */
using System;


using CutilDotNet;
using CutilDotNet.Util;

using DbInterfaceDotNet;
using static DbInterfaceDotNet.Layer.DatabaseConnection;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
  /// <summary>
  /// Besides the providers, the manager keeps the per-connection state shared by all callers: the
  /// initialization flag, the language selection, the current norm, the property cache and three
  /// lazily loaded lookup collections.
  /// </summary>
  public class DatabaseManagerCad: DatabaseManager
  {
    /// <summary>
    /// Property names under which GetDbVersion and SetDbVersion keep the version numbers; the Ext
    /// pair is used when the ext argument is true and the plain pair otherwise.
    /// </summary>
    protected const string cVersionMajor = "VERSION_MAJOR";
    protected const string cVersionMinor = "VERSION_MINOR";
    protected const string cVersionMajorExt = "VERSION_MAJOR_EXT";
    protected const string cVersionMinorExt = "VERSION_MINOR_EXT";
    public const int cVersionMinorDigits = 3;

    /// <summary>
    /// Each provider is assigned once in the constructor and receives this manager, so every
    /// collection produced by the matching New… factory shares the same provider instance.
    /// </summary>
    public DataProviderCadAttributeId DataProviderCadAttributeId { get; }
    public DataProviderCadAttributeValue DataProviderCadAttributeValue { get; }
    public DataProviderCadBuilding DataProviderCadBuilding { get; }
    public DataProviderCadCamera DataProviderCadCamera { get; }
    public DataProviderCadCraft DataProviderCadCraft { get; }
    public DataProviderCadDbProperty DataProviderCadDbProperty { get; }
    public DataProviderCadDocuText DataProviderCadDocuText { get; }
    public DataProviderCadGuidMapping DataProviderCadGuidMapping { get; }
    public DataProviderCadIfcMapping DataProviderCadIfcMapping { get; }
    public DataProviderCadIni DataProviderCadIni { get; }
    public DataProviderCadLastId DataProviderCadLastId { get; }
    public DataProviderCadModification DataProviderCadModification { get; }
    public DataProviderCadModificationBase DataProviderCadModificationBase { get; }
    public DataProviderCadObject DataProviderCadObject { get; }
    public DataProviderCadObjectAttribute DataProviderCadObjectAttribute { get; }
    public DataProviderCadObjectAttrTree DataProviderCadObjectAttrTree { get; }
    public DataProviderCadObjectCost DataProviderCadObjectCost { get; }
    public DataProviderCadObjectFormula DataProviderCadObjectFormula { get; }
    public DataProviderCadObjectFormulaBase DataProviderCadObjectFormulaBase { get; }
    public DataProviderCadObjectFormulaGroundObject DataProviderCadObjectFormulaGroundObject { get; }
    public DataProviderCadObjectGeometry DataProviderCadObjectGeometry { get; }
    public DataProviderCadObjectGroup DataProviderCadObjectGroup { get; }
    public DataProviderCadObjectKind DataProviderCadObjectKind { get; }
    public DataProviderCadObjectKindRelation DataProviderCadObjectKindRelation { get; }
    public DataProviderCadObjectPreview DataProviderCadObjectPreview { get; }
    public DataProviderCadObjectRelation DataProviderCadObjectRelation { get; }
    public DataProviderCadObjectValue DataProviderCadObjectValue { get; }
    public DataProviderCadOption DataProviderCadOption { get; }
    public DataProviderCadOptionPreset DataProviderCadOptionPreset { get; }
    public DataProviderCadOptionPresetValue DataProviderCadOptionPresetValue { get; }
    public DataProviderCadOptionProject DataProviderCadOptionProject { get; }
    public DataProviderCadOptionProjectPreset DataProviderCadOptionProjectPreset { get; }
    public DataProviderCadPicture DataProviderCadPicture { get; }
    public DataProviderCadPreviewType DataProviderCadPreviewType { get; }
    public DataProviderCadProject DataProviderCadProject { get; }
    public DataProviderCadProjectAttribute DataProviderCadProjectAttribute { get; }
    public DataProviderCadProjectOverride DataProviderCadProjectOverride { get; }
    public DataProviderCadProjectValue DataProviderCadProjectValue { get; }
    public DataProviderCadRule DataProviderCadRule { get; }
    public DataProviderCadRuleParameter DataProviderCadRuleParameter { get; }
    public DataProviderValvaTray DataProviderValvaTray { get; }
    public DataProviderCadSubstRule DataProviderCadSubstRule { get; }
    public DataProviderCadSubstUnknown DataProviderCadSubstUnknown { get; }
    public DataProviderCadSubstValue DataProviderCadSubstValue { get; }
    public DataProviderCadSurrogate DataProviderCadSurrogate { get; }
    public DataProviderCadValueKind DataProviderCadValueKind { get; }
    public DataProviderCadValueKindType DataProviderCadValueKindType { get; }
    public DataProviderCadVariant DataProviderCadVariant { get; }
    public DataProviderCost DataProviderCost { get; }
    public DataProviderCostAssign DataProviderCostAssign { get; }
    public DataProviderEbkpNorm DataProviderEbkpNorm { get; }
    public DataProviderEbkpNormCostAssign DataProviderEbkpNormCostAssign { get; }
    public DataProviderEbkpNormVersion DataProviderEbkpNormVersion { get; }
    public DataProviderMatProdMapping DataProviderMatProdMapping { get; }
    public DataProviderMatProdMappingPreset DataProviderMatProdMappingPreset { get; }
    public DataProviderMatProdMappingPresetValue DataProviderMatProdMappingPresetValue { get; }
    public DataProviderMatProdMappingProjectPreset DataProviderMatProdMappingProjectPreset { get; }
    public DataProviderMatProdMappingRank DataProviderMatProdMappingRank { get; }
    public DataProviderMatProdMappingSource DataProviderMatProdMappingSource { get; }
    public DataProviderMatProdMappingType DataProviderMatProdMappingType { get; }
    public DataProviderLanguage DataProviderLanguage { get; }
    public DataProviderNorm DataProviderNorm { get; }
    public DataProviderObjectAttrSel DataProviderObjectAttrSel { get; }
    public DataProviderObjectValueSel DataProviderObjectValueSel { get; }
    public DataProviderReportText DataProviderReportText { get; }
    public DataProviderRoomCode DataProviderRoomCode { get; }
    public DataProviderRoomUse DataProviderRoomUse { get; }

    public DatabaseManagerCad()
    {
      // The last-id provider is created first; InitLastIds later compares table names against its
      // TableName to leave its own table out of the last-id seeding.
      DataProviderCadLastId = new DataProviderCadLastId(this);
      DataProviderCadAttributeId = new DataProviderCadAttributeId(this);
      DataProviderCadAttributeValue = new DataProviderCadAttributeValue(this);
      DataProviderCadBuilding = new DataProviderCadBuilding(this);
      DataProviderCadCamera = new DataProviderCadCamera(this);
      DataProviderCadCraft = new DataProviderCadCraft(this);
      DataProviderCadDbProperty = new DataProviderCadDbProperty(this);
      DataProviderCadDocuText = new DataProviderCadDocuText(this);
      DataProviderCadGuidMapping = new DataProviderCadGuidMapping(this);
      DataProviderCadIfcMapping = new DataProviderCadIfcMapping(this);
      DataProviderCadIni = new DataProviderCadIni(this);
      DataProviderCadModification = new DataProviderCadModification(this);
      DataProviderCadModificationBase = new DataProviderCadModificationBase(this);
      DataProviderCadObject = new DataProviderCadObject(this);
      DataProviderCadObjectAttribute = new DataProviderCadObjectAttribute(this);
      DataProviderCadObjectAttrTree = new DataProviderCadObjectAttrTree(this);
      DataProviderCadObjectCost = new DataProviderCadObjectCost(this);
      DataProviderCadObjectFormula = new DataProviderCadObjectFormula(this);
      DataProviderCadObjectFormulaBase = new DataProviderCadObjectFormulaBase(this);
      DataProviderCadObjectFormulaGroundObject = new DataProviderCadObjectFormulaGroundObject(this);
      DataProviderCadObjectGeometry = new DataProviderCadObjectGeometry(this);
      DataProviderCadObjectGroup = new DataProviderCadObjectGroup(this);
      DataProviderCadObjectKind = new DataProviderCadObjectKind(this);
      DataProviderCadObjectKindRelation = new DataProviderCadObjectKindRelation(this);
      DataProviderCadObjectPreview = new DataProviderCadObjectPreview(this);
      DataProviderCadObjectRelation = new DataProviderCadObjectRelation(this);
      DataProviderCadObjectValue = new DataProviderCadObjectValue(this);
      DataProviderCadOption = new DataProviderCadOption(this);
      DataProviderCadOptionPreset = new DataProviderCadOptionPreset(this);
      DataProviderCadOptionPresetValue = new DataProviderCadOptionPresetValue(this);
      DataProviderCadOptionProject = new DataProviderCadOptionProject(this);
      DataProviderCadOptionProjectPreset = new DataProviderCadOptionProjectPreset(this);
      DataProviderCadPicture = new DataProviderCadPicture(this);
      DataProviderCadPreviewType = new DataProviderCadPreviewType(this);
      DataProviderCadProject = new DataProviderCadProject(this);
      DataProviderCadProjectAttribute = new DataProviderCadProjectAttribute(this);
      DataProviderCadProjectOverride = new DataProviderCadProjectOverride(this);
      DataProviderCadProjectValue = new DataProviderCadProjectValue(this);
      DataProviderCadRule = new DataProviderCadRule(this);
      DataProviderCadRuleParameter = new DataProviderCadRuleParameter(this);
      DataProviderValvaTray = new DataProviderValvaTray(this);
      DataProviderCadSubstRule = new DataProviderCadSubstRule(this);
      DataProviderCadSubstUnknown = new DataProviderCadSubstUnknown(this);
      DataProviderCadSubstValue = new DataProviderCadSubstValue(this);
      DataProviderCadSurrogate = new DataProviderCadSurrogate(this);
      DataProviderCadValueKind = new DataProviderCadValueKind(this);
      DataProviderCadValueKindType = new DataProviderCadValueKindType(this);
      DataProviderCadVariant = new DataProviderCadVariant(this);
      DataProviderCost = new DataProviderCost(this);
      DataProviderCostAssign = new DataProviderCostAssign(this);
      DataProviderEbkpNormCostAssign = new DataProviderEbkpNormCostAssign(this);
      DataProviderEbkpNormVersion = new DataProviderEbkpNormVersion(this);
      DataProviderEbkpNorm = new DataProviderEbkpNorm(this);
      DataProviderMatProdMapping = new DataProviderMatProdMapping(this);
      DataProviderMatProdMappingPreset = new DataProviderMatProdMappingPreset(this);
      DataProviderMatProdMappingPresetValue = new DataProviderMatProdMappingPresetValue(this);
      DataProviderMatProdMappingProjectPreset = new DataProviderMatProdMappingProjectPreset(this);
      DataProviderMatProdMappingRank = new DataProviderMatProdMappingRank(this);
      DataProviderMatProdMappingSource = new DataProviderMatProdMappingSource(this);
      DataProviderMatProdMappingType = new DataProviderMatProdMappingType(this);
      DataProviderLanguage = new DataProviderLanguage(this);
      DataProviderNorm = new DataProviderNorm(this);
      DataProviderObjectAttrSel = new DataProviderObjectAttrSel(this);
      DataProviderObjectValueSel = new DataProviderObjectValueSel(this);
      DataProviderReportText = new DataProviderReportText(this);
      DataProviderRoomCode = new DataProviderRoomCode(this);
      DataProviderRoomUse = new DataProviderRoomUse(this);

      // Apart from languageInfoList, which starts as an empty list so that LanguageInfoList never
      // returns null before Init, all cached state starts null and is built on first access.
      languageTree = null;
      languageInfoList = new LanguageInfoList();
      languageInfo = null;
      normLanguageList = null;
      normDictionary = null;
      normList = null;
      norm = null;
      dbProperties = null;
      ekpCatalogueInformation = null;
      dataCollectionCadObjectKind = null;
      dataCollectionCadAttributeId = null;
      dataCollectionCadAttributeValue = null;
      Initialized = false;
    }

    /// <summary>
    /// True only after an Init in which the language lookup succeeded and maintenance mode was
    /// requested; a failed lookup forces it to false.
    /// </summary>
    public bool MaintenanceMode { get; private set; }
    /// <summary>
    /// Null until SetDatabaseInformation is called; nothing else in this class assigns it.
    /// </summary>
    public DatabaseInformation DatabaseInformation { get; private set; }

    /// <summary>
    /// Created on first read and kept afterwards; unlike the language and norm getters it does not
    /// check the initialization flag.
    /// </summary>
    public EkpCatalogueInformation EkpCatalogueInformation
    {
      get
      {
        if (ekpCatalogueInformation == null)
        {
          ekpCatalogueInformation = new EkpCatalogueInformation();
        }

        return ekpCatalogueInformation;
      }
    }

    /// <summary>
    /// No initialization check here, because Init itself reads this tree to resolve the language
    /// list before it sets Initialized.
    /// </summary>
    public LanguageTree LanguageTree
    {
      get
      {
        if (languageTree == null)
        {
          languageTree = new LanguageTree(this);
        }

        return languageTree;
      }
    }

    /// <summary>
    /// CheckInitialized only logs a warning, so before Init this still returns the empty list made
    /// by the constructor.
    /// </summary>
    public LanguageInfoList LanguageInfoList
    {
      get
      {
        CheckInitialized();
        return languageInfoList;
      }
    }

    public LanguageInfo LanguageInfo
    {
      get
      {
        CheckInitialized();
        return languageInfo;
      }
    }

    /// <summary>
    /// Built from the current NormList and the language list; SetNorm and InitNorm reset it to
    /// null, so after a norm change the next read rebuilds it for the new norm.
    /// </summary>
    public NormLanguageList NormLanguageList
    {
      get
      {
        CheckInitialized();

        if (normLanguageList == null)
        {
          normLanguageList = new NormLanguageList(NormList, this.LanguageInfoList);
        }

        return normLanguageList;
      }
    }

    /// <summary>
    /// A null dictionary triggers InitNorm, which reads the dictionary and, when it holds any
    /// norms, also picks the default norm.
    /// </summary>
    public NormDictionary NormDictionary
    {
      get
      {
        CheckInitialized();

        if (normDictionary == null)
        {
          InitNorm();
        }

        return normDictionary;
      }
    }

    /// <summary>
    /// Reading Norm first may run InitNorm; the list is then built from that norm and the
    /// dictionary and cached until a norm change clears it.
    /// </summary>
    public NormList NormList
    {
      get
      {
        CheckInitialized();

        if (normList == null)
        {
          normList = new NormList(Norm, NormDictionary);
        }

        return normList;
      }
    }

    /// <summary>
    /// When the dictionary read yields no norms, norm stays null and every later read of this
    /// property runs InitNorm again, rereading the dictionary.
    /// </summary>
    public Norm Norm
    {
      get
      {
        CheckInitialized();
        if (norm == null)
        {
          InitNorm();
        }

        return norm;
      }
    }

    /// <summary>
    /// Created and loaded once with the master language on first access; no code in this class
    /// reloads it later, so it reflects the rows present at that first read.
    /// </summary>
    protected DataCollectionCadObjectKind ObjectKindCollection
    {
      get
      {
        if (dataCollectionCadObjectKind == null)
        {
          dataCollectionCadObjectKind = NewDataCollectionCadObjectKind();
          dataCollectionCadObjectKind.Select(0, Languages.MasterLanguageId);
        }

        return dataCollectionCadObjectKind;
      }
    }

    /// <summary>
    /// Same one-time lazy load as the object kind collection, keyed to the master language.
    /// </summary>
    protected DataCollectionCadAttributeId AttributeIdCollection
    {
      get
      {
        if (dataCollectionCadAttributeId == null)
        {
          dataCollectionCadAttributeId = NewDataCollectionCadAttributeId();
          dataCollectionCadAttributeId.Select(0, Languages.MasterLanguageId);
        }

        return dataCollectionCadAttributeId;
      }
    }

    /// <summary>
    /// Loaded through SelectByLanguageId instead of the two-argument Select used by the other two
    /// lookup collections.
    /// </summary>
    protected DataCollectionCadAttributeValue AttributeValueCollection
    {
      get
      {
        if (dataCollectionCadAttributeValue == null)
        {
          dataCollectionCadAttributeValue = NewDataCollectionCadAttributeValue();
          dataCollectionCadAttributeValue.SelectByLanguageId(Languages.MasterLanguageId);
        }

        return dataCollectionCadAttributeValue;
      }
    }

    /// <summary>
    /// Every call returns a separate transaction; callers here Start it, then Commit, or Cancel it
    /// when it is still Active after a failure.
    /// </summary>
    public Transaction NewTransaction()
    {
      return new Transaction(this);
    }

    public bool Initialized { get; private set; }

    public DataRevision DataRevisionCadAttribute
    {
      get { return dataRevisionCadAttribute;}
    }
    private readonly DataRevision dataRevisionCadAttribute = new DataRevision();

    public DatabaseStatus DatabaseStatus { get; } = new DatabaseStatus();

    /// <summary>
    /// None of the callers here use the returned flag, so an uninitialized access logs a warning
    /// and then proceeds with whatever the field holds.
    /// </summary>
    private bool CheckInitialized()
    {
      if (!Initialized)
      {
        AppLogging.LogWarning("Database manager is not initialized!");
      }

      return Initialized;
    }

    /// <summary>
    /// Runs its steps only while Initialized is false, so a repeated call after a success does
    /// nothing. The order matters: the connection must exist before InitLastIds reads and writes
    /// last-id rows, and the language lookup runs last. Any exception is logged and not rethrown,
    /// leaving Initialized false so a later call starts the whole sequence again.
    /// </summary>
    public void Init(
      DatabaseType databaseType,
      string connectionStr,
      string infoConnectionStr,
      string languageName,
      bool maintenanceMode)
    {
      try
      {
        if (!Initialized)
        {
          DatabaseStatus.Init(databaseType, infoConnectionStr);
          Init(databaseType, connectionStr);
          InitLastIds();

          // The language name is normalized before lookup, for example "de_at" becomes "DE-AT"; a
          // null name throws here and ends in the catch block below.
          if (LanguageTree.GetLanguageInfoList(languageName.Replace("_", "-").ToUpper(), maintenanceMode, out languageInfoList))
          {
            MaintenanceMode = maintenanceMode;
            // On success the first entry of the returned list becomes the current language.
            languageInfo = languageInfoList[0];
          }
          else
          {
            // On failure the manager still becomes initialized, but with an empty language list
            // and a placeholder language whose id is -1 and whose mode is UserRegion.
            MaintenanceMode = false;
            languageInfoList = new LanguageInfoList();
            languageInfo = new LanguageInfo(-1, string.Empty, LanguageModes.UserRegion, null);
          }

          Initialized = true;
        }
      }
      catch (Exception e)
      {
        Initialized = false;
        ExceptionHandler.Log(e);
      }
    }

    /// <summary>
    /// Clearing the flag makes the next Init rerun connection setup, last-id seeding and language
    /// lookup; the cached norms, property hashtable and lookup collections are not cleared here or
    /// by Init.
    /// </summary>
    public void ResetAfterSqlFileImport()
    {
      DatabaseStatus.Reset();
      Initialized = false;
    }

    /// <summary>
    /// Replaces any earlier value with a new object built from the given arguments.
    /// </summary>
    public void SetDatabaseInformation(
      string host,
      string port,
      int majorVersion,
      int minorVersion,
      int majorVersionExt,
      int minorVersionExt)
    {
      DatabaseInformation = new DatabaseInformation(host, port, majorVersion, minorVersion, majorVersionExt, minorVersionExt);
    }

    #region New dataCollections
    /// <summary>
    /// Each factory returns a new, empty collection bound to the shared provider of its table; rows
    /// are only loaded when the caller invokes one of its Select methods.
    /// </summary>
    public DataCollectionCadAttributeId NewDataCollectionCadAttributeId()
    {
      return new DataCollectionCadAttributeId(this.DataProviderCadAttributeId);
    }

    public DataCollectionCadAttributeValue NewDataCollectionCadAttributeValue()
    {
      return new DataCollectionCadAttributeValue(this.DataProviderCadAttributeValue);
    }

    public DataCollectionCadBuilding NewDataCollectionCadBuilding()
    {
      return new DataCollectionCadBuilding(this.DataProviderCadBuilding);
    }

    public DataCollectionCadCamera NewDataCollectionCadCamera()
    {
      return new DataCollectionCadCamera(this.DataProviderCadCamera);
    }

    public DataCollectionCadCraft NewDataCollectionCadCraft()
    {
      return new DataCollectionCadCraft(this.DataProviderCadCraft);
    }

    public DataCollectionCadDocuText NewDataCollectionCadDocuText()
    {
      return new DataCollectionCadDocuText(this.DataProviderCadDocuText);
    }

    public DataCollectionCadGuidMapping NewDataCollectionCadGuidMapping()
    {
      return new DataCollectionCadGuidMapping(this.DataProviderCadGuidMapping);
    }

    public DataCollectionCadIfcMapping NewDataCollectionCadIfcMapping()
    {
      return new DataCollectionCadIfcMapping(this.DataProviderCadIfcMapping);
    }

    public DataCollectionCadIni NewDataCollectionCadIni()
    {
      return new DataCollectionCadIni(this.DataProviderCadIni);
    }

    public DataCollectionCadDbProperty NewDataCollectionCadDbProperty()
    {
      return new DataCollectionCadDbProperty(this.DataProviderCadDbProperty);
    }

    public DataCollectionCadLastId NewDataCollectionCadLastId()
    {
      return new DataCollectionCadLastId(this.DataProviderCadLastId);
    }

    public DataCollectionCadModification NewDataCollectionCadModification()
    {
      return new DataCollectionCadModification(this.DataProviderCadModification);
    }

    public DataCollectionCadModificationBase NewDataCollectionCadModificationBase()
    {
      return new DataCollectionCadModificationBase(this.DataProviderCadModificationBase);
    }

    public DataCollectionCadObject NewDataCollectionCadObject()
    {
      return new DataCollectionCadObject(this.DataProviderCadObject);
    }

    public DataCollectionCadObjectAttribute NewDataCollectionCadObjectAttribute()
    {
      return new DataCollectionCadObjectAttribute(this.DataProviderCadObjectAttribute);
    }

    public DataCollectionCadObjectAttrTree NewDataCollectionCadObjectAttrTree()
    {
      return new DataCollectionCadObjectAttrTree(this.DataProviderCadObjectAttrTree);
    }

    public DataCollectionCadObjectCost NewDataCollectionCadObjectCost()
    {
      return new DataCollectionCadObjectCost(this.DataProviderCadObjectCost);
    }

    public DataCollectionCadObjectFormula NewDataCollectionCadObjectFormula()
    {
      return new DataCollectionCadObjectFormula(this.DataProviderCadObjectFormula);
    }

    public DataCollectionCadObjectFormulaBase NewDataCollectionCadObjectFormulaBase()
    {
      return new DataCollectionCadObjectFormulaBase(this.DataProviderCadObjectFormulaBase);
    }

    public DataCollectionCadObjectFormulaGroundObject NewDataCollectionCadObjectFormulaGroundObject()
    {
      return new DataCollectionCadObjectFormulaGroundObject(this.DataProviderCadObjectFormulaGroundObject);
    }

    public DataCollectionCadObjectGeometry NewDataCollectionCadObjectGeometry()
    {
      return new DataCollectionCadObjectGeometry(this.DataProviderCadObjectGeometry);
    }

    public DataCollectionCadObjectGroup NewDataCollectionCadObjectGroup()
    {
      return new DataCollectionCadObjectGroup(this.DataProviderCadObjectGroup);
    }

    public DataCollectionCadObjectKind NewDataCollectionCadObjectKind()
    {
      return new DataCollectionCadObjectKind(this.DataProviderCadObjectKind);
    }

    public DataCollectionCadObjectKindRelation NewDataCollectionCadObjectKindRelation()
    {
      return new DataCollectionCadObjectKindRelation(this.DataProviderCadObjectKindRelation);
    }

    public DataCollectionCadObjectPreview NewDataCollectionCadObjectPreview()
    {
      return new DataCollectionCadObjectPreview(this.DataProviderCadObjectPreview);
    }

    public DataCollectionCadObjectRelation NewDataCollectionCadObjectRelation()
    {
      return new DataCollectionCadObjectRelation(this.DataProviderCadObjectRelation);
    }

    public DataCollectionCadObjectValue NewDataCollectionCadObjectValue()
    {
      return new DataCollectionCadObjectValue(this.DataProviderCadObjectValue);
    }

    public DataCollectionCadOption NewDataCollectionCadOption()
    {
      return new DataCollectionCadOption(this.DataProviderCadOption);
    }

    public DataCollectionCadOptionPreset NewDataCollectionCadOptionPreset()
    {
      return new DataCollectionCadOptionPreset(this.DataProviderCadOptionPreset);
    }

    public DataCollectionCadOptionPresetValue NewDataCollectionCadOptionPresetValue()
    {
      return new DataCollectionCadOptionPresetValue(this.DataProviderCadOptionPresetValue);
    }

    public DataCollectionCadOptionProject NewDataCollectionCadOptionProject()
    {
      return new DataCollectionCadOptionProject(this.DataProviderCadOptionProject);
    }

    public DataCollectionCadOptionProjectPreset NewDataCollectionCadOptionProjectPreset()
    {
      return new DataCollectionCadOptionProjectPreset(this.DataProviderCadOptionProjectPreset);
    }

    public DataCollectionCadPicture NewDataCollectionCadPicture()
    {
      return new DataCollectionCadPicture(this.DataProviderCadPicture);
    }

    public DataCollectionCadPreviewType NewDataCollectionCadPreviewType()
    {
      return new DataCollectionCadPreviewType(this.DataProviderCadPreviewType);
    }

    public DataCollectionCadProject NewDataCollectionCadProject()
    {
      return new DataCollectionCadProject(this.DataProviderCadProject);
    }

    public DataCollectionCadProjectAttribute NewDataCollectionCadProjectAttribute()
    {
      return new DataCollectionCadProjectAttribute(this.DataProviderCadProjectAttribute);
    }

    public DataCollectionCadProjectOverride NewDataCollectionCadProjectOverride()
    {
      return new DataCollectionCadProjectOverride(this.DataProviderCadProjectOverride);
    }

    public DataCollectionCadProjectValue NewDataCollectionCadProjectValue()
    {
      return new DataCollectionCadProjectValue(this.DataProviderCadProjectValue);
    }

    public DataCollectionCadRule NewDataCollectionCadRule()
    {
      return new DataCollectionCadRule(this.DataProviderCadRule);
    }

    public DataCollectionCadRuleParameter NewDataCollectionCadRuleParameter()
    {
      return new DataCollectionCadRuleParameter(this.DataProviderCadRuleParameter);
    }

    public DataCollectionValvaTray NewDataCollectionValvaTray()
    {
      return new DataCollectionValvaTray(this.DataProviderValvaTray);
    }

    public DataCollectionCadSubstValue NewDataCollectionCadSubstValue()
    {
      return new DataCollectionCadSubstValue(this.DataProviderCadSubstValue);
    }

    public DataCollectionCadSubstRule NewDataCollectionCadSubstRule()
    {
      return new DataCollectionCadSubstRule(this.DataProviderCadSubstRule);
    }

    public DataCollectionCadSubstUnknown NewDataCollectionCadSubstUnknown()
    {
      return new DataCollectionCadSubstUnknown(this.DataProviderCadSubstUnknown);
    }

    public DataCollectionCadSurrogate NewDataCollectionCadSurrogate()
    {
      return new DataCollectionCadSurrogate(this.DataProviderCadSurrogate);
    }

    public DataCollectionCadVariant NewDataCollectionCadVariant()
    {
      return new DataCollectionCadVariant(this.DataProviderCadVariant);
    }

    public DataCollectionCadValueKind NewDataCollectionCadValueKind()
    {
      return new DataCollectionCadValueKind(this.DataProviderCadValueKind);
    }

    public DataCollectionCadValueKindType NewDataCollectionCadValueKindType()
    {
      return new DataCollectionCadValueKindType(this.DataProviderCadValueKindType);
    }

    public DataCollectionCost NewDataCollectionCost()
    {
      return new DataCollectionCost(this.DataProviderCost);
    }

    public DataCollectionCostAssign NewDataCollectionCostAssign()
    {
      return new DataCollectionCostAssign(this.DataProviderCostAssign);
    }

    public DataCollectionEbkpNorm NewDataCollectionEbkpNorm()
    {
      return new DataCollectionEbkpNorm(this.DataProviderEbkpNorm);
    }

    public DataCollectionEbkpNormCostAssign NewDataCollectionEbkpNormCostAssign()
    {
      return new DataCollectionEbkpNormCostAssign(this.DataProviderEbkpNormCostAssign);
    }

    public DataCollectionEbkpNormVersion NewDataCollectionEbkpNormVersion()
    {
      return new DataCollectionEbkpNormVersion(this.DataProviderEbkpNormVersion);
    }

    public DataCollectionMatProdMapping NewDataCollectionMatProdMapping()
    {
      return new DataCollectionMatProdMapping(this.DataProviderMatProdMapping);
    }

    public DataCollectionMatProdMappingPreset NewDataCollectionMatProdMappingPreset()
    {
      return new DataCollectionMatProdMappingPreset(this.DataProviderMatProdMappingPreset);
    }

    public DataCollectionMatProdMappingPresetValue NewDataCollectionMatProdMappingPresetValue()
    {
      return new DataCollectionMatProdMappingPresetValue(this.DataProviderMatProdMappingPresetValue);
    }

    public DataCollectionMatProdMappingProjectPreset NewDataCollectionMatProdMappingProjectPreset()
    {
      return new DataCollectionMatProdMappingProjectPreset(this.DataProviderMatProdMappingProjectPreset);
    }

    public DataCollectionMatProdMappingRank NewDataCollectionMatProdMappingRank()
    {
      return new DataCollectionMatProdMappingRank(this.DataProviderMatProdMappingRank);
    }

    public DataCollectionMatProdMappingSource NewDataCollectionMatProdMappingSource()
    {
      return new DataCollectionMatProdMappingSource(this.DataProviderMatProdMappingSource);
    }

    public DataCollectionMatProdMappingType NewDataCollectionMatProdMappingType()
    {
      return new DataCollectionMatProdMappingType(this.DataProviderMatProdMappingType);
    }

    public DataCollectionLanguage NewDataCollectionLanguage()
    {
      return new DataCollectionLanguage(this.DataProviderLanguage);
    }

    public DataCollectionNorm NewDataCollectionNorm()
    {
      return new DataCollectionNorm(this.DataProviderNorm);
    }

    public DataCollectionObjectAttrSel NewDataCollectionObjectAttrSel()
    {
      return new DataCollectionObjectAttrSel(this.DataProviderObjectAttrSel);
    }

    public DataCollectionObjectValueSel NewDataCollectionObjectValueSel()
    {
      return new DataCollectionObjectValueSel(this.DataProviderObjectValueSel);
    }

    public DataCollectionReportText NewDataCollectionReportText()
    {
      return new DataCollectionReportText(this.DataProviderReportText);
    }

    public DataCollectionRoomCode NewDataCollectionRoomCode()
    {
      return new DataCollectionRoomCode(this.DataProviderRoomCode);
    }

    public DataCollectionRoomUse NewDataCollectionRoomUse()
    {
      return new DataCollectionRoomUse(this.DataProviderRoomUse);
    }
    #endregion

    #region Datenbank-Utilities

    /// <summary>
    /// Returns true as soon as the major property exists, even when the minor one is missing, in
    /// which case minorVersion stays 0. Values are stored as doubles and rounded with Math.Round,
    /// whose default rounds halves to even, so a stored 12.0 gives 12 and 2.5 gives 2.
    /// </summary>
    public bool GetDbVersion(bool ext, out int majorVersion, out int minorVersion)
    {
      majorVersion = minorVersion = 0;
      double value;
      if (GetDbProperty(GetVersionMajor(ext), out value))
      {
        majorVersion = Convert.ToInt32(Math.Round(value));
        if (GetDbProperty(GetVersionMinor(ext), out value))
        {
          minorVersion = Convert.ToInt32(Math.Round(value));
        }

        return true;
      }

      return false;
    }

    /// <summary>
    /// Same lookup, with the minor version read and discarded.
    /// </summary>
    public bool GetDbVersion(bool ext, out int majorVersion)
    {
      int minorVersion;
      return GetDbVersion(ext, out majorVersion, out minorVersion);
    }

    /// <summary>
    /// Each SetDbProperty call uses its own transaction, so if the second write fails the major
    /// version has already been committed.
    /// </summary>
    public void SetDbVersion(bool ext, int majorVersion, int minorVersion)
    {
      SetDbProperty(GetVersionMajor(ext), Convert.ToDouble(majorVersion));
      SetDbProperty(GetVersionMinor(ext), Convert.ToDouble(minorVersion));
    }
    #endregion

    /// <summary>
    /// With ext true the call selects VERSION_MAJOR_EXT, otherwise VERSION_MAJOR; GetVersionMinor
    /// makes the same choice for the minor names.
    /// </summary>
    protected string GetVersionMajor(bool ext)
    {
      if (ext)
      {
        return cVersionMajorExt;
      }

      return cVersionMajor;
    }

    protected string GetVersionMinor(bool ext)
    {
      if (ext)
      {
        return cVersionMinorExt;
      }

      return cVersionMinor;
    }

    /// <summary>
    /// Makes sure that every table has one last-id row per language mode, inserting missing rows
    /// with the mode's StartId and RangeId. The existing rows are read once before the loops, and
    /// each missing combination is saved in its own transaction; a failure cancels that transaction
    /// and rethrows, which makes Init log the error and stay uninitialized.
    /// </summary>
    private void InitLastIds()
    {
      bool found;
      // The four modes whose ranges are seeded; with N tables, up to 4·N rows can be inserted on a
      // fresh database.
      LanguageMode[] modes = new LanguageMode[]
      {
        LanguageModes.Master, 
        LanguageModes.Main,
        LanguageModes.SystemRegion, 
        LanguageModes.UserRegion
      };

      DataCollectionCadLastId dataCollectionCad = NewDataCollectionCadLastId();
      dataCollectionCad.SelectAll();
      // Tables comes from the base class; each table is checked against every mode, and each check
      // scans the whole loaded last-id collection.
      for (int i = 0; i < Tables.Count; i++)
      {
        foreach (LanguageMode mode in modes)
        {
          found = false;

          foreach (DataObjectCadLastId dataObjectCad in dataCollectionCad)
          {
            // A row counts as present only when both the range id and the table name match, so one
            // table may hold up to four rows, one per range.
            if ((mode.RangeId == dataObjectCad.RangeId.Value) && (Tables[i].TableName == dataObjectCad.TableName.Value))
            {
              found = true;
              break;
            }
          }

          if (!found)
          {
            // required for the DataProviderCadLastId in extended databases
            if (Tables[i].TableName != DataProviderCadLastId.TableName)
            {
              Transaction transaction = NewTransaction();
              try
              {
                transaction.Start();

                // The new row starts at the mode's StartId for this table and range.
                DataObjectCadLastId data = new DataObjectCadLastId(dataCollectionCad);
                data.LastId.Value = mode.StartId;
                data.TableName.Value = Tables[i].TableName;
                data.RangeId.Value = mode.RangeId;

                data.Save(transaction);
                transaction.Commit();
              }
              catch (Exception)
              {
                if (transaction.Active)
                {
                  transaction.Cancel();
                }

                throw;
              }
            }
          }
        }
      }
    }
    
    #region Norms
    /// <summary>
    /// Discards the current norm and its derived lists, then rereads the dictionary for the current
    /// language list. The default norm is selected only when the read returns a positive count;
    /// otherwise norm stays null. DefaultNorm reads the NormDictionary property, which does not
    /// recurse here because the field was just assigned.
    /// </summary>
    public void InitNorm()
    {
      this.norm = null;
      this.normList = null;
      this.normLanguageList = null;
      this.normDictionary = new NormDictionary();
      if (this.normDictionary.Read(this.LanguageInfoList) > 0)
      {
        SetNorm(DefaultNorm());
      }
    }

    /// <summary>
    /// Looks up the default norm id for the current language; after a failed language lookup this
    /// is the placeholder language with id -1. A null result makes SetNorm return false.
    /// </summary>
    public Norm DefaultNorm()
    {
      return NormDictionary.Get(Norm.DefaultNormId(this.LanguageInfo));
    }

    /// <summary>
    /// Like DefaultNorm, but maps the newer norm ids to their older counterparts: OENORM2011
    /// becomes OENORM and DIN2016 becomes DIN, while any other id passes through unchanged.
    /// </summary>
    public Norm DefaultNormV13()
    {
      Norm.eNorm normId = Norm.DefaultNormId(this.LanguageInfo);
      if (normId == Norm.eNorm.OENORM2011)
      {
        normId = Norm.eNorm.OENORM;
      }
      else if (normId == Norm.eNorm.DIN2016)
      {
        normId = Norm.eNorm.DIN;
      }

      return NormDictionary.Get(normId);
    }

    /// <summary>
    /// A failed lookup by id or by neutral name reaches SetNorm(Norm) as null, which returns false
    /// and keeps the current norm.
    /// </summary>
    public bool SetNorm(int normId)
    {
      return(SetNorm(this.NormDictionary.Get(normId)));
    }

    public bool SetNorm(string neutralName)
    {
      return(SetNorm(this.NormDictionary.Get(neutralName)));
    }

    /// <summary>
    /// Replacing the norm also drops NormList and NormLanguageList so their getters rebuild them
    /// for the new norm; the dictionary itself is kept.
    /// </summary>
    public bool SetNorm(Norm newNorm)
    {
      if (newNorm == null)
      {
        return false;
      }

      this.norm = newNorm;
      this.normList = null;
      this.normLanguageList = null;
      return true;
    }
    #endregion

    #region DbProperty Utilities

    /// <summary>
    /// Loads all property rows into the cache only on the first call. When several rows share a
    /// name, only the first one read is kept.
    /// </summary>
    private void InitDbProperties()
    {
      if (dbProperties == null)
      {
        dbProperties = new System.Collections.Hashtable();
        DataCollectionCadDbProperty dataCollectionCadDbProperty = NewDataCollectionCadDbProperty();
        dataCollectionCadDbProperty.SelectAll();
        for (int i = 0; i < dataCollectionCadDbProperty.Count; i++)
        {
          if (dbProperties.ContainsKey(dataCollectionCadDbProperty[i].Name.Value) == false)
          {
            dbProperties.Add(dataCollectionCadDbProperty[i].Name.Value, dataCollectionCadDbProperty[i].Value.Value);
          }
        }
      }
    }

    /// <summary>
    /// The first call loads the cache from the database; later calls answer from the cache only.
    /// </summary>
    public bool HasDbProperty(string name)
    {
      InitDbProperties();
      return dbProperties.ContainsKey(name);
    }

    /// <summary>
    /// The value is 0 when the name is missing; the cast to double requires the cached object to be
    /// a boxed double.
    /// </summary>
    public bool GetDbProperty(string name, out double value)
    {
      value = 0;
      InitDbProperties();
      bool found = dbProperties.ContainsKey(name);
      if (found)
      {
        value = (double)dbProperties[name];
      }

      return found;
    }

    /// <summary>
    /// Writes the property in its own transaction and updates the cache only after the commit, so a
    /// failure leaves both the database and the cache unchanged and the exception is rethrown.
    /// </summary>
    public void SetDbProperty(string name, double value)
    {
      Transaction transaction = NewTransaction();
      try
      {
        transaction.Start();


        DataCollectionCadDbProperty dataCollectionCadDbProperty = NewDataCollectionCadDbProperty();
        dataCollectionCadDbProperty.SelectByName(name);

        DataObjectCadDbProperty dataObjectCadDbProperty;
        // No row with this name yet, so a new object with a fresh id is created.
        if (dataCollectionCadDbProperty.Count == 0)
        {
          dataObjectCadDbProperty = new DataObjectCadDbProperty(dataCollectionCadDbProperty);
          dataObjectCadDbProperty.Id.NewId();
        }
        else
          if (dataCollectionCadDbProperty.Count == 1)
        {
          dataObjectCadDbProperty = dataCollectionCadDbProperty[0];
        }
        else
        {
          // More than one row with this name: all of them are deleted within the same transaction
          // and replaced by a single new row. For example, three rows named VERSION_MAJOR become
          // one.
          dataCollectionCadDbProperty.Delete(transaction);
          dataObjectCadDbProperty = new DataObjectCadDbProperty(dataCollectionCadDbProperty);
          dataObjectCadDbProperty.Id.NewId();
        }

        dataObjectCadDbProperty.Name.Value = name;
        dataObjectCadDbProperty.Value.Value = value;

        dataObjectCadDbProperty.Save(transaction);
        transaction.Commit();

        // If the cache was never loaded, it is loaded now from the database, which already holds
        // the committed row; the assignment then makes sure the cached value matches.
        InitDbProperties();
        this.dbProperties[name] = value;
      }
      catch (Exception)
      {
        if (transaction.Active)
        {
          transaction.Cancel();
        }

        throw;
      }
    }

    /// <summary>
    /// Deletes every row with the given name and removes the name from the cache; a missing name
    /// leaves the database untouched, and Hashtable.Remove ignores absent keys.
    /// </summary>
    public void DeleteDbProperty(string name)
    {
      Transaction transaction = NewTransaction();
      try
      {
        transaction.Start();

        DataCollectionCadDbProperty dataCollectionCadDbProperty = NewDataCollectionCadDbProperty();
        dataCollectionCadDbProperty.SelectByName(name);
        // The commit happens only when rows were deleted. With nothing to delete, the started
        // transaction is cancelled.
        if (dataCollectionCadDbProperty.Count > 0)
        {
          dataCollectionCadDbProperty.Delete(transaction);
          transaction.Commit();
        }
        else
        {
          transaction.Cancel();
        }

        // Loads the cache first if needed, so that the removal applies to a populated table and a
        // later read does not bring back the deleted name.
        InitDbProperties();
        this.dbProperties.Remove(name);
      }
      catch (Exception)
      {
        if (transaction.Active)
        {
          transaction.Cancel();
        }

        throw;
      }
    }
    #endregion

    #region privat class members

    private LanguageTree languageTree;
    /// <summary>
    /// Non-null from construction on; Init either fills it through the language lookup or replaces
    /// it with an empty list.
    /// </summary>
    private LanguageInfoList languageInfoList;
    private LanguageInfo languageInfo;
    private NormLanguageList normLanguageList;
    private NormDictionary normDictionary;
    private NormList normList;
    private Norm norm;
    /// <summary>
    /// Maps property name to value; null until the first property access, then kept for the
    /// manager's lifetime.
    /// </summary>
    private System.Collections.Hashtable dbProperties;
    private EkpCatalogueInformation ekpCatalogueInformation;
    private DataCollectionCadObjectKind dataCollectionCadObjectKind;
    private DataCollectionCadAttributeId dataCollectionCadAttributeId;
    private DataCollectionCadAttributeValue dataCollectionCadAttributeValue;

    #endregion

    /// <summary>
    /// Only tables that are DataProviderTableCad instances have their id cache reset; any other
    /// table type in Tables is skipped.
    /// </summary>
    public void ResetIdCache()
    {
      for (int i = 0; i < Tables.Count; i++)
      {
        if (Tables[i] is DataProviderTableCad dataProviderTableCad)
        {
          dataProviderTableCad.ResetIdCache();
        }
      }
    }
  }
}
