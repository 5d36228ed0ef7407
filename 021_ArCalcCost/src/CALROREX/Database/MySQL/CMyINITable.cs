using System;
using System.Collections.Generic;

using System.Drawing;                   // GraphicsUnit


namespace CALROREX.Database.MySQL
{
////////////////////////////////////////////////////////////////////

public class CMyINITable : IDisposable
{

protected enum eMapState
{
    NO_MAP_USED,
    VALUE_FOUND,
    VALUE_NOT_FOUND,
    GROUP_FOUND
}

private const int SIZE_OF_LOGFONTW = 92;
private const int SIZE_OF_COLORREF = 4;

protected bool m_bIsValid = true;           // is CMyINITable valid?
protected CMyRec m_INIrs         = null;    // my record set
protected bool m_bGlobal         = false;   // is a global user, not a real user
protected string m_sCachedGroup  = "";      // group name, which is cached
protected string m_sUserName     = "";      // current user ("" = global)
protected string m_USERSHORT     = "USERSHORT";
protected string m_GROUP         = "GROUP";
protected string m_KEY           = "KEY";
protected string m_VALUE         = "VALUE";
protected string m_TEXT          = "TEXT";
protected Dictionary<string, string> m_data_map = null; // contains all cached data

protected int m_nGroupLength = 0;
protected int m_nKeyLength   = 0;


/* ********************************************************************
 * Interne, nicht explizit exportierte Funktionen.
 * ********************************************************************
 */
protected bool ReadData (out string Data, string Group, string Key)
{
    if (string.IsNullOrEmpty (Group) == true)
    {
        throw new CMySQLException (CMySQLException.eError.ParameterInvalid, "Group", "Die Gruppe darf nicht leer sein");
    }
    if (string.IsNullOrEmpty (Key) == true)
    {
        throw new CMySQLException (CMySQLException.eError.ParameterInvalid, "Key", "Der Key darf nicht leer sein");
    }

    if (this.m_bIsValid == false)
    {
        throw new CMySQLException (CMySQLException.eError.MemberNotValid, "this.m_bIsValid", "CMyINITable muss gültig sein");
    }

    Data = "";

    // The cache is consulted first. VALUE_FOUND answers from memory; GROUP_FOUND means the group
    // is cached but this key is not, which is taken as a final miss without querying the database.
    eMapState map_state = GetMapValue (out Data, Group, Key);
    if (map_state == eMapState.VALUE_FOUND)
    {
        return true;
    }
    else
    if (map_state == eMapState.GROUP_FOUND)
    {
        // Group exists without any keys!
        return false;
    }

    // Reached only when no cache exists or the group is not in it, so the database decides.
    if (FindRecords (Group, Key) > 0)
    {
        Data = GetData ();
        FreeRecords ();
        return true;
    }

    // A group missing from the database is recorded with an empty marker, so later reads of any
    // key in it get GROUP_FOUND and skip the query. ExistGroup counts only cached keys of the
    // group, not the marker alone.
    if (m_data_map != null)
    {
        bool groupExists = FindRecords (Group, null) > 0;
        FreeRecords ();
        if (groupExists == false)
        {
            // the Group does not exist,
            // save this in m_data_map as Group, but without any keys!
            m_data_map[GetHashKey (Group, null)] = "";
        }
    }

    return false;
}


/// <summary>
/// Write a value into the database. Write initial Group and Key, if not exist.
/// </summary>
protected bool WriteData (string Group, string Key, string Value)
{
    CMyKey keyfind = new CMyKey ();
    keyfind.Add(m_USERSHORT, m_sUserName);
    keyfind.Add(m_GROUP, CheckGroupLength (Group, Key));
    keyfind.Add(m_KEY, CheckKeyLength (Group, Key));

    // Update and insert go through the same PutData, so the record and the cache stay in step. The
    // key fields are length-checked here, so an overlong group or key throws before the record set
    // is touched.
    if (m_INIrs.ExistRecord (keyfind))
    {
        m_INIrs.ModifyStart (keyfind);
        PutData (Group, Key, Value);
        m_INIrs.ModifyEnd ();
    }
    else
    {
        m_INIrs.AppendStart ();
        PutData (Group, Key, Value);
        m_INIrs.AppendEnd ();
    }
    return true;
}


/// <summary>
/// Check Table for right fields and fieldnames.
/// Get USERSHORT for global user '' from Table.
/// </summary>
protected bool InitTable ()
{
    // Table checks need an open connection. The TEXT column is optional; the other four must exist
    // or construction fails.
    if ((m_INIrs.Database == null) || (m_INIrs.Database.Open() == false))
    {
        throw new CMySQLException (CMySQLException.eError.MemberNotValid, "m_INIrs.Database", "Die Datenbank muss geöffnet sein");
    }

    CMyTable t = m_INIrs.GetTable ();
    if (t == null)
    {
        throw new CMySQLException (CMySQLException.eError.ResultUnexpected, "Die Tabelle " + m_INIrs.DatabaseName + "." + m_INIrs.TableName + " muss vorhanden sein");
    }

    if (t.ExistField (m_USERSHORT) == false)
    {
        throw new CMySQLException (CMySQLException.eError.ResultUnexpected, "Das Feld " + m_INIrs.DatabaseName + "." + m_INIrs.TableName + ".USERSHORT muss vorhanden sein");
    }
    if (t.ExistField (m_GROUP) == false)
    {
        throw new CMySQLException (CMySQLException.eError.ResultUnexpected, "Das Feld " + m_INIrs.DatabaseName + "." + m_INIrs.TableName + ".GROUP muss vorhanden sein");
    }
    if (t.ExistField (m_KEY) == false)
    {
        throw new CMySQLException (CMySQLException.eError.ResultUnexpected, "Das Feld " + m_INIrs.DatabaseName + "." + m_INIrs.TableName + ".KEY muss vorhanden sein");
    }
    if (t.ExistField (m_VALUE) == false)
    {
        throw new CMySQLException (CMySQLException.eError.ResultUnexpected, "Das Feld " + m_INIrs.DatabaseName + "." + m_INIrs.TableName + ".VALUE muss vorhanden sein");
    }
    if (t.ExistField (m_TEXT) == false)
    {
        // A null m_TEXT means the table has no TEXT column; GetData, PutData and CacheData test
        // for null before using it.
        m_TEXT = null;
    }
    // A size of 0 makes CheckGroupLength and CheckKeyLength throw on every call, so a table whose
    // GROUP or KEY size reads as 0 rejects all keyed access.
    m_nGroupLength = t.GetFieldSize (m_GROUP);
    m_nKeyLength   = t.GetFieldSize (m_KEY);

    // A user name longer than the USERSHORT column is cut to fit, so lookups match what the
    // database would store. Example: with a size of 8, "administrator" becomes "administ".
    int x = t.GetFieldSize (m_USERSHORT);
    if ((m_sUserName != null) && (m_sUserName.Length > x))
    {
        m_sUserName = m_sUserName.Substring (0, x);
    }

    return true;
}


/// <summary>
/// A null or empty Group or Key is left out of the filter, so FindRecords(Group, null) selects
/// every key of the group and FindRecords(null, null) selects every row of the current user. The
/// user is always part of the filter.
/// </summary>
protected long FindRecords (string Group, string Key)
{
    CMyKey keyfind = new CMyKey ();
    keyfind.Add (m_USERSHORT, m_sUserName);
    if (string.IsNullOrEmpty (Group) == false)
        keyfind.Add (m_GROUP, CheckGroupLength (Group, Key));
    if (string.IsNullOrEmpty (Key) == false)
        keyfind.Add (m_KEY, CheckKeyLength (Group, Key));

    return m_INIrs.Select (keyfind);
}


/// <summary>
/// The record set is closed only when rows were selected; callers use this after every Select.
/// </summary>
protected void FreeRecords ()
{
    if ((m_INIrs != null) && (m_INIrs.RecordCount > 0))
        m_INIrs.Close ();
}


protected string GetData ()
{
    string Data = m_INIrs.GetFieldText (m_VALUE);

    // An empty VALUE falls back to the TEXT column when it exists, presumably for values too long
    // for VALUE.
    if ((Data.Length == 0) && (m_TEXT != null))
    {
        Data = m_INIrs.GetFieldText (m_TEXT);
    }

    return Data;
}


/// <summary>
/// Builds a case-insensitive cache key from the group and an optional key, with trailing blanks
/// trimmed. Example: group "Main ", key "Width" gives "[main].[width]"; with a null key it gives
/// "[main]" for the group marker.
/// </summary>
protected string GetHashKey (string Group, string Key)
{
    string Result = "[" + CheckGroupLength (Group, Key).TrimEnd (' ') + "]";

    if (string.IsNullOrEmpty (Key) == false)
    {
        Result = Result + ".[" + CheckKeyLength (Group, Key).TrimEnd (' ') + "]";
    }

    Result = Result.ToLower ();

    return Result;
}


/// <summary>
/// Order matters: the exact key is tried before the group marker, so a cached key wins over its
/// group's empty marker.
/// </summary>
protected eMapState GetMapValue (out string data, string Group, string Key)
{
    data = "";

    if (m_data_map == null)
    {
        return eMapState.NO_MAP_USED;
    }        

    if (m_data_map.TryGetValue (GetHashKey(Group, Key), out data))
    {
        return eMapState.VALUE_FOUND;
    }

    if (m_data_map.TryGetValue (GetHashKey(Group, null), out data))
    {
        return eMapState.GROUP_FOUND;
    }

    return eMapState.VALUE_NOT_FOUND;
}


protected bool PutData (string Group, string Key, string Data)
{
    m_INIrs.SetFieldText(m_USERSHORT, m_sUserName);
    m_INIrs.SetFieldText(m_GROUP, CheckGroupLength (Group, Key));
    m_INIrs.SetFieldText(m_KEY, CheckKeyLength (Group, Key));
    m_INIrs.SetFieldText(m_VALUE, Data);

    // TEXT is cleared on every write so a stale long value in TEXT can no longer shadow the new
    // VALUE through GetData's fallback.
    if (m_TEXT != null)
    {
        m_INIrs.SetFieldText(m_TEXT, "");
    }

    // Only the key entry is cached; the group marker is left as it is, so other uncached keys of
    // the group are still read from the database.
    if (m_data_map != null)
    {
        m_data_map[GetHashKey (Group, Key)]  = Data;
    }

    return true;
}


/// <summary>
/// Overlong names throw rather than being cut, since a cut name would address a different record.
/// </summary>
protected string CheckGroupLength (string Group, string Key)
{
    if ((string.IsNullOrEmpty (Group) == true) || (m_nGroupLength == 0))
    {
        throw new CMySQLException (CMySQLException.eError.ValueInvalid, "Group", "Der Group-Wert ist NULL oder leer.");
    }

    if (Group.Length > m_nGroupLength)
    {
        throw new CMySQLException (CMySQLException.eError.ValueInvalid, "Group", "Der Wert ist zu lang.\r\n    - " + Group.Length + " statt " + m_nGroupLength + " max. Zeichen.\r\n    - Group=\"" + Group + "\"\r\n    - Key=\"" + Key + "\"");
    }

    return Group;
}


protected string CheckKeyLength (string Group, string Key)
{
    if ((string.IsNullOrEmpty (Key) == true) || (m_nKeyLength == 0))
    {
        throw new CMySQLException (CMySQLException.eError.ValueInvalid, "Key", "Der Key-Wert ist NULL oder leer.");
    }

    if (Key.Length > m_nKeyLength)
    {
        throw new CMySQLException (CMySQLException.eError.ValueInvalid, "Key", "Der Wert ist zu lang.\r\n    - " + Key.Length + " statt " + m_nKeyLength + " max. Zeichen.\r\n    - Group=\"" + Group + "\"\r\n    - Key=\"" + Key + "\"");
    }

    return Key;
}



/* ********************************************************************
 * Property    
 * ********************************************************************
 */
public CMyRec INIRecordSet
{
    get
    {
        return m_INIrs;
    }
}


public bool IsGlobal
{
    get
    {
        return m_bGlobal;
    }
}


public bool IsValid
{        
    get
    {
        return m_bIsValid;
    }
}



/* ********************************************************************
 * Interface 
 * ********************************************************************
 */

/// <summary>
/// Konstruktor: Arbeitet auf einen User oder global ("" für USERSHORT).
/// Die Datenbank und die Tabelle müssen bereits vorhanden sein.
/// Die nötigen Felder der Tabelle werden hier definiert.
/// </summary>
public CMyINITable (CMyDatabase db, string TableName) : this (db, TableName, null)
{
}


/// <summary>
/// Konstruktor: Arbeitet auf einen User oder global ("" für USERSHORT).
/// Die Datenbank und die Tabelle müssen bereits vorhanden sein.
/// Die nötigen Felder der Tabelle werden hier definiert.
/// </summary>
public CMyINITable (CMyDatabase db, string TableName, string UserShortName)
{
    if (string.IsNullOrEmpty (TableName) == true)
    {
        throw new CMySQLException (CMySQLException.eError.ParameterInvalid, "TableName", "Der Tabellen-Name darf nicht leer sein");
    }

    if ((db == null) || (db.Open() == false))
    {
        throw new CMySQLException (CMySQLException.eError.ParameterInvalid, "db", "Die Datenbank muss geöffnet sein");
    }
   
    m_INIrs = new CMyRec (db, TableName);

    m_bGlobal   = false;
    // SetUserName runs before InitTable so that the name can be cut to the USERSHORT column size
    // there.
    SetUserName (UserShortName);
   
    // InitTable either returns true or throws, so this cleanup path is reached only if it ever
    // returns false.
    if (InitTable() == false)
    {
        m_INIrs.Dispose();
        m_INIrs               = null;
        m_bIsValid            = false;
        m_USERSHORT           = null;
        m_GROUP               = null;
        m_KEY                 = null;
        m_VALUE               = null;
        m_TEXT                = null;

        throw new CMySQLException (CMySQLException.eError.MemberNotValid, "InitTable()", "CMyINITable ist nicht gültig");
    }
}


/// <summary>
/// Destruktor
/// </summary>
~CMyINITable ()
{
    // A finaliser must not rely on other managed objects still being usable; m_INIrs is disposed
    // here anyway.
    FreeData();
    if (m_INIrs != null)
    {
        m_INIrs.Dispose();
        m_INIrs = null;
    }
}


public void Dispose ()
{
    if (m_INIrs != null)
    {
        FreeData();
        m_INIrs.Dispose ();
        m_INIrs = null;
    }
    GC.SuppressFinalize (this);
}


/// <summary>
/// Set a new UserName.
/// </summary>
public void SetUserName (string UserShortName)
{
    // An empty or null name, or one that GetUserNameOnly reduces to empty, selects the global
    // user, stored as "".
    FreeData ();
    m_sUserName = "";
    if (string.IsNullOrEmpty (UserShortName) == false)
    {
        m_sUserName = MyDB.GetUserNameOnly (UserShortName);
    }

    m_bGlobal = string.IsNullOrEmpty (m_sUserName);
    if (m_bGlobal == true)
    {
        m_sUserName = "";
    }
}


/// <summary>
/// Gib die Antwort nach der Existenz eines bestimmten 'Group/Keys'.
/// </summary>
public bool ExistKey (string Group, string Key)
{
    if (string.IsNullOrEmpty (Group) == true)
    {
        throw new CMySQLException (CMySQLException.eError.ParameterInvalid, "Group", "Die Gruppe darf nicht leer sein");
    }
    if (string.IsNullOrEmpty (Key) == true)
    {
        throw new CMySQLException (CMySQLException.eError.ParameterInvalid, "Key", "Der Key darf nicht leer sein");
    }

    if (m_data_map != null)
    {
        string data = "";
        // Only the exact key counts as a hit. A cache miss still asks the database, unlike
        // ReadData, which trusts the group marker.
        if (m_data_map.TryGetValue (GetHashKey(Group, Key), out data))
        {
            return true;
        }
    }

    bool found = FindRecords (Group, Key) > 0;
    FreeRecords ();
    return found;
}


/// <summary>
/// Gib die Antwort nach der Existenz einer bestimmten Gruppe ('Group').
/// </summary>
public bool ExistGroup (string Group)
{
    if (string.IsNullOrEmpty (Group) == true)
    {
        throw new CMySQLException (CMySQLException.eError.ParameterInvalid, "Group", "Die Gruppe darf nicht leer sein");
    }

    if (m_data_map != null)
    {
        string data = "";
        if (m_data_map.TryGetValue (GetHashKey(Group, null), out data))
        {
            string prefix = GetHashKey(Group, null) + ".";
            foreach (string k in m_data_map.Keys)
            {
                if (k.StartsWith (prefix, StringComparison.Ordinal))
                {
                    return true;
                }
            }
        }
    }

    bool found = FindRecords (Group, null) > 0;
    FreeRecords ();
    return found;
}


/// <summary>
/// Speichere einen bestimmten existierenden Group-Datensatz in m_data_map.
/// Hierzu werden alle Gruppe-Elemente ('Group' wird NICHT definiert!)
/// mit der Group-Abfrage /und allen Group-Keys/ vollständig gelesen, zusammen mit dem
/// Namen des zugehörigen UserName und die Datensätze in m_data_map abspeichert.
/// </summary>
public long CacheData (string Group)
{
    // Null is allowed and means all groups (see CacheAllData); only an empty string is rejected.
    if ((Group != null) && (string.IsNullOrEmpty (Group) == true))
    {
        throw new CMySQLException (CMySQLException.eError.ParameterInvalid, "Group", "Die Gruppe darf nicht leer sein");
    }

    // The old cache is dropped first. If no rows match, m_data_map stays null, so reads go back to
    // the database.
    FreeData();

    m_sCachedGroup = Group;
    long count = FindRecords(Group, null);
    if (count > 0)
    {
        string data_map_key = "";
        string data_map_val = "";

        // Every read row adds a group marker and its key/value entry; repeated groups reuse the
        // marker.
        m_data_map = new Dictionary<string, string> (1201);

        bool b = m_INIrs.MoveFirst();
        while (b == true)
        {
            // save Group, but without any keys!
            data_map_key  = GetHashKey (m_INIrs.GetFieldText (m_GROUP), null);
            if (m_data_map.TryGetValue (data_map_key, out data_map_val) == false)
            {
                m_data_map [data_map_key] = "";
            }

            // save Group with a key - default "<global>" above, get else the current user
            data_map_val = m_INIrs.GetFieldText (m_VALUE);
            // Same VALUE-then-TEXT fallback as GetData, so cached and uncached reads return the
            // same text.
            if ((data_map_val.Length == 0) && (m_TEXT != null))
            {
                data_map_val = m_INIrs.GetFieldText (m_TEXT);
            }

            data_map_key = GetHashKey (m_INIrs.GetFieldText (m_GROUP), m_INIrs.GetFieldText (m_KEY));
            m_data_map [data_map_key] = data_map_val;

            b = m_INIrs.MoveNext ();
        }
        FreeRecords ();
    }

    return count;
}


/// <summary>
/// Speichere alle Datensätze in m_data_map.
/// Hierzu werden alle Gruppen-Einträge vollständig gelesen zusammen mit dem
/// Namen des zugehörigen USERSHORT und die Datensätze in m_data_map abspeiche.
/// </summary>
public long CacheAllData ()
{
    return CacheData (null);
}


/// <summary>
/// Free all cached data from m_data_map.
/// </summary>
public void FreeData ()
{
    if (m_data_map != null)
    {
        m_data_map.Clear ();
        m_data_map = null;
    }
}

/* ******************************************************************** *
 * Performt INIT-records of a specific table in any database.
 *
 * Div. UseFunctions:
 * ReadAllKeys          read all Keys inside a specific Group
 * ReadGroup            read all Keys and its Values inside a specific Group
 * WriteGroup           write many Keys and its Values inside a specific Group
 * DeleteGroup          delete a specific Group and all its keys inside
 * DeleteKey            delete a key/value pair inside a specific Group
 * 
 * Div. Read/Write Functions:
 * Read/WriteString     read/write a String in a specific key
 * Read/WriteInt32      read/write a Int32 in a specific key
 * Read/WriteInt64      read/write a Int64 in a specific key
 * Read/WriteBool       read/write a Bool in a specific key
 * Read/WriteDouble     read/write a Double in a specific key
 * Read/WriteBlob       read/write a Blob in a specific key
 * Read/WriteFont       read/write a Font in a specific key
 * ****************************************************************** ***/

public string[] ReadAllKeys (string Group)
{
    if (string.IsNullOrEmpty (Group) == true)
    {
        throw new CMySQLException(CMySQLException.eError.ParameterInvalid, "Group", "Die Gruppe darf nicht leer sein");
    }

    long records = FindRecords (Group, null);

    // The array size equals the selected row count; one row is read per step by moving forward
    // from the first row.
    string[] pKeys = new string[records];
    for (long i=0; i<records; i++)
    {
        pKeys[i] = m_INIrs.GetFieldText (m_KEY);
        m_INIrs.MoveNext ();
    }

    FreeRecords ();
    return pKeys;
}



/// <summary>
///  Gib die INI-Daten (alle Keys mit ihren Values) einer bestimmtem Gruppe ('Group') zurück.
///  CGroupListItem [i]
///     i             Index  0..(FindRecords-1)
///     Group         
///     Key           db.KEY
///     Value         db.VALUE
/// </summary>
public CGroupListItem [] ReadGroup (string Group)
{
    if (string.IsNullOrEmpty (Group) == true)
    {
        throw new CMySQLException(CMySQLException.eError.ParameterInvalid, "Group", "Die Gruppe darf nicht leer sein");
    }

    long records = FindRecords (Group, null);

    CGroupListItem [] list = new CGroupListItem[records];
    for (long i=0; i<records; i++)
    {
        list[i] = new CGroupListItem (Group, m_INIrs.GetFieldText(m_KEY), m_INIrs.GetFieldText(m_VALUE));
        m_INIrs.MoveNext ();
    }

    FreeRecords ();
    return list;
}


/// <summary>
/// Schreibe alle Elemente einer bestimmten Gruppe ('Group') in die DB. 
/// </summary>
public bool WriteGroup (string Group, CGroupListItem [] items)
{
    if (string.IsNullOrEmpty (Group) == true)
    {
        throw new CMySQLException(CMySQLException.eError.ParameterInvalid, "Group", "Die Gruppe darf nicht leer sein");
    }
    // An empty list writes nothing and returns false; a null list throws. Items with an empty key
    // are skipped.
    if (items.Length == 0)
    {
        return false;
    }

    for (int i=0; i<items.Length; i++)
    {
        if (string.IsNullOrEmpty (items[i].Key) == false)
        {
            WriteString (Group, items[i].Key, items[i].Value);
        }
    }
    return true;
}


/// <summary>
/// Lösche eine bestimmte Gruppe ('Group').
/// </summary>
public bool DeleteGroup (string Group)
{
    if (string.IsNullOrEmpty (Group) == true)
    {
        throw new CMySQLException(CMySQLException.eError.ParameterInvalid, "Group", "Die Gruppe darf nicht leer sein");
    }

    CMyKey keyfind = new CMyKey ();
    keyfind.Add(m_USERSHORT, m_sUserName);
    // An empty key is passed only to the error text; CheckGroupLength checks the group alone. All
    // keys of the group for the current user are removed.
    keyfind.Add(m_GROUP, CheckGroupLength (Group, ""));

    m_INIrs.ModifyStart (keyfind);
    m_INIrs.DeleteRec ();
    m_INIrs.ModifyEnd ();

    // Update the cached group in m_data_map
    if (m_data_map != null)
    {
        // The whole cache is rebuilt for the group last cached (null meaning all), since the
        // deleted group may hold many cached keys.
        CacheData (m_sCachedGroup);
    }

    return true;
}


/// <summary>
/// Lösche einen bestimmten Eintrag einer bestimmten Gruppe ('Group','Key').
/// </summary>
public bool DeleteKey (string Group, string Key)
{
    if (string.IsNullOrEmpty (Group) == true)
    {
        throw new CMySQLException(CMySQLException.eError.ParameterInvalid, "Group", "Die Gruppe darf nicht leer sein");
    }
    if (string.IsNullOrEmpty (Key) == true)
    {
        throw new CMySQLException(CMySQLException.eError.ParameterInvalid, "Key", "Der Key darf nicht leer sein");
    }
    // A missing key counts as success, so deleting twice is harmless.
    if (FindRecords (Group, Key) <= 0)
    {
        return true;
    }

    m_INIrs.ModifyStart ();
    m_INIrs.DeleteRec ();
    m_INIrs.ModifyEnd ();
    FreeRecords();

    // Update existing Key in m_data_map
    if (m_data_map != null)
    {
        // Only the key entry is removed; the group marker stays even when this was the group's
        // last key.
        m_data_map.Remove(GetHashKey (Group, Key));
    }

    return true;
}


/* ******************************************************************** *
 * Liest eine Blob ein (key,value')
 * Returns the current entry of value' as a binary blob.
 * ********************************************************************/
public byte[] ReadBlob (string Group, string Key)
{
    if (string.IsNullOrEmpty (Group) == true)
    {
        throw new CMySQLException(CMySQLException.eError.ParameterInvalid, "Group", "Die Gruppe darf nicht leer sein");
    }
    if (string.IsNullOrEmpty (Key) == true)
    {
        throw new CMySQLException(CMySQLException.eError.ParameterInvalid, "Key", "Der Key darf nicht leer sein");
    }

    if (FindRecords (Group, Key) > 0)
    {
        // Reads VALUE only, without the TEXT fallback and without the cache, unlike text reads.
        byte [] retval = m_INIrs.GetFieldBlob(m_VALUE);
        FreeRecords();
        return retval;
    }
    else
    {
        return new byte[0];
    }
}


/// <summary>
/// Read a font definition from a INI file.
/// 
/// LogFont is the structure filled in by the operating system. It defines the height, width, character
/// widths, escapement angles, orientation angles, weight style, and other attributes of the logical font.
/// 
/// typedef  struct tagLOGFONT
/// {
///      LONG lfHeight;            //  Specifies the height, in logical units, of the font's character cell or character.
///                                // The character height value (also known as the em height) is the character cell height
///                                // value minus the internal-leading value.
///      LONG lfWidth;             // width, all characters
///      LONG lfEscapement;        // angle of escapement
///      LONG lfOrientation;       // base-line orientation angle
///      LONG lfWeight;            // font weight (0..1000)
///      BYTE lfItalic;            // italic attribute flag
///      BYTE lfUnderline;         // underline attribute flag
///      BYTE lfStrikeOut;         // strikeout attribute flag
///      BYTE lfCharSet;           // character set identifier
///      BYTE lfOutPrecision;      // output precision
///      BYTE lfClipPrecision;     // clipping precision
///      BYTE lfQuality;           // output quality
///      BYTE lfPitchAndFamily;    // pitch and family
///      TCHAR lfFaceName[LF_FACESIZE]; // pointer to typeface name string
/// } LOGFONT, *PLOGFONT;
/// 
/// The FontName TCHAR SIZE = 8bit characters per FontName, for 32 characters - LF_FACESIZE
/// 
/// http://msdn.microsoft.com/library/default.asp?url=/library/en-us/winui/winui/windowsuserinterface/resources/fonts/fontreference/fontstructures/logfont.asp
/// </summary>
/// <param name="Group">the Group</param>
/// <param name="Key">the Key</param>
/// <param name="font">output: the font</param>
/// <param name="textColor">output: the text color</param>
public bool ReadFont (string Group, string Key, out Font font, out Color textColor)
{
    if (string.IsNullOrEmpty (Group) == true)
    {
        throw new CMySQLException(CMySQLException.eError.ParameterInvalid, "Group", "Die Gruppe darf nicht leer sein");
    }
    if (string.IsNullOrEmpty (Key) == true)
    {
        throw new CMySQLException(CMySQLException.eError.ParameterInvalid, "Key", "Der Key darf nicht leer sein");
    }

    font      = null;
    textColor = Color.FromArgb(0,0,0,0);
    byte[] ar = ReadBlob (Group, Key);
    // The blob must be exactly 96 bytes: a 92-byte LOGFONTW (4*23) followed by 4 colour bytes in
    // A, R, G, B order, as WriteFont lays them out. Any other length, including the empty array
    // ReadBlob returns when no record exists, yields false with font null and a fully transparent
    // black colour.
    if (ar.Length == 4*23+4)
    {
        try
        {
            font = Font.FromLogFont (ar);
        }
        catch (Exception)
        {
            font = null;
            return false;
        }
        // Colour bytes follow the LOGFONTW, at offsets 92 to 95, in A, R, G, B order to match
        // Color.FromArgb. Example: bytes 255,0,0,255 give opaque blue.
        textColor = Color.FromArgb (ar[4*23+0], ar[4*23+1], ar[4*23+2], ar[4*23+3]);
        // A font may come back in a unit other than Point; it is rebuilt from SizeInPoints, so
        // callers always get a point-sized font.
        if (font.Unit != GraphicsUnit.Point)
        {
            font = new Font(font.Name, font.SizeInPoints, font.Style, GraphicsUnit.Point);
        }

        return true;
    }

    return false;
}


/// <summary>
/// Lies einen Wert in einer INI-Datei (Group,Key) als Boolean ein.
/// </summary>
public bool ReadBool (string Group, string Key, bool Default)
{
    string pWertString = "";
    if (ReadData (out pWertString, Group, Key) == false)
    {
        return Default;
    }

    pWertString    = pWertString.ToUpper();
    // Comparison runs on the upper-cased text, so "true", "Yes" and "on" are all accepted; any
    // other stored text, including empty, reads as false, not as Default.
    bool bPos      = (pWertString == "1")    || (pWertString == "TRUE") || (pWertString == "YES") || (pWertString == "ON")   || (pWertString == "JA");
    return bPos;
}


public bool ReadBool (string Group, string Key)
{
    return ReadBool (Group, Key, false);
}


/// <summary>
/// Lies einen Wert in einer INI-Datei (Group,Key) als Long ein.
/// </summary>
public int ReadInt32 (string Group, string Key, int Default)
{
    // The 64-bit result is cast without a check, so a stored value outside the Int32 range wraps.
    return (int) ReadInt64 (Group, Key, Default);
}


/// <summary>
/// Lies einen Wert in einer INI-Datei (Group,Key) als Long ein.
/// </summary>
public int ReadInt32 (string Group, string Key)
{
    return ReadInt32 (Group, Key, 0);
}


/// <summary>
/// Lies einen Wert in einer INI-Datei (Group,Key) als Long ein.
/// </summary>
public long ReadInt64 (string Group, string Key, long Default)
{
    string pWertString = "";
    if (ReadData (out pWertString, Group, Key) == false)
    {
        return Default;
    }

    // A key that exists with an empty value gives 0, not Default; non-numeric text throws from
    // Convert.
    if (string.IsNullOrEmpty (pWertString)) return 0;
    return Convert.ToInt64 (pWertString);
}


/// <summary>
/// Lies einen Wert in einer INI-Datei (Group,Key) als Long ein.
/// </summary>
public long ReadInt64 (string Group, string Key)
{
    return ReadInt64 (Group, Key, 0);
}


/// <summary>
/// Lies einen Wert in einer INI-Datei (Group,Key) als Double ein.
/// </summary>
public double ReadDouble (string Group, string Key, double Default)
{
    string pWertString = "";
    if (ReadData (out pWertString, Group, Key) == false)
    {
        return Default;
    }

    if (string.IsNullOrEmpty (pWertString)) return 0;
    // Parsing uses the current culture, as does WriteDouble's ToString, so a value written under
    // one decimal separator may fail or misread under another.
    return Convert.ToDouble (pWertString);
}


/// <summary>
/// Lies einen Wert in einer INI-Datei (Group,Key) als Double ein.
/// </summary>
public double ReadDouble (string Group, string Key)
{
    return ReadDouble (Group, Key, 0);
}


/// <summary>
/// Lies einen Wert in einer INI-Datei (Group,Key) als String ein.
/// </summary>
public string ReadString (string Group, string Key, string Default)
{
    string sData = "";
    if (ReadData (out sData, Group, Key) == false)
    {
        return Default;
    }

    // An existing key with a null or empty value returns "", never Default.
    if (string.IsNullOrEmpty (sData))
    {
        return "";
    }

    return sData;
}


/// <summary>
/// Lies einen Wert in einer INI-Datei (Group,Key) als String ein.
/// </summary>
public string ReadString (string Group, string Key)
{
    return ReadString(Group, Key, "");
}


/* ******************************************************************** *
 * Schreibe BLOB-Werte (key,value')
 * ********************************************************************/

public bool WriteBlob (string Group, string Key, byte[] arr)
{
    CMyKey keyfind = new CMyKey ();
    keyfind.Add(m_USERSHORT, m_sUserName);
    keyfind.Add(m_GROUP, CheckGroupLength (Group, Key));
    keyfind.Add(m_KEY, CheckKeyLength (Group, Key));

    if (m_INIrs.ExistRecord (keyfind))
    {
        m_INIrs.ModifyStart (keyfind);
        // Blob writes bypass PutData, so neither TEXT nor the cache is touched; a cached text
        // value for this key stays unchanged.
        m_INIrs.SetFieldText(m_USERSHORT, m_sUserName);
        m_INIrs.SetFieldText(m_GROUP, Group);
        m_INIrs.SetFieldText(m_KEY, Key);
        m_INIrs.SetFieldBlob(m_VALUE, arr);
        m_INIrs.ModifyEnd ();
    }
    else
    {
        m_INIrs.AppendStart ();
        m_INIrs.SetFieldText(m_USERSHORT, m_sUserName);
        m_INIrs.SetFieldText(m_GROUP, Group);
        m_INIrs.SetFieldText(m_KEY, Key);
        m_INIrs.SetFieldBlob(m_VALUE, arr);
        m_INIrs.AppendEnd ();
    }

    return true;
}


/// <summary>
/// Write a font into the database.
/// The font.Unit must be ALWAYS Point!
/// </summary>
public bool WriteFont (string Group, string Key, Font font, Color TextColor)
{
    if (font == null)
    {
        throw new CMySQLException (CMySQLException.eError.ParameterInvalid, "font", "Die Font darf nicht null sein");
    }
    // Only point-sized fonts are stored, so the LOGFONT height written here and the size ReadFont
    // rebuilds refer to the same unit.
    if (font.Unit != GraphicsUnit.Point)
    {
        throw new CMySQLException (CMySQLException.eError.ParameterInvalid, "font.Unit", "Die Font-Grösse: Font.Unit muss in Points sein");
    }

    // Layout: 92 bytes of LOGFONTW, then 4 bytes of colour (A, R, G, B), 96 bytes in total.
    // ReadFont accepts only this exact length.
    byte [] ar = new byte[4*23+4];

    try
    {
        font.ToLogFont(ar);
    }
    catch (Exception)
    {
        return false;
    }

    ar[4*23+0] = TextColor.A;
    ar[4*23+1] = TextColor.R;
    ar[4*23+2] = TextColor.G;
    ar[4*23+3] = TextColor.B;

    return WriteBlob (Group, Key, ar);
}


/// <summary>
/// Write a boolean value into the database.
/// </summary>
public bool WriteBool (string Group, string Key, bool Value)
{
    return WriteData (Group, Key, Value ? "true" : "false");
}


/// <summary>
/// Write a 32 bit value (integer) into the database.
/// </summary>
public bool WriteInt32 (string Group, string Key, Int32 Value)
{
    return WriteData (Group, Key, Value.ToString());
}


/// <summary>
/// Write a 64 bit value (long) into the database.
/// </summary>
public bool WriteInt64 (string Group, string Key, Int64 Value)
{
    return WriteData (Group, Key, Value.ToString());
}


/// <summary>
/// Write a double value into the database.
/// </summary>
public bool WriteDouble (string Group, string Key, double Value)
{
    return WriteData (Group, Key, Value.ToString());
}


/// <summary>
/// Write a string into the database.
/// </summary>
public bool WriteString (string Group, string Key, string Value)
{
    return WriteData (Group, Key, Value);
}


public override string ToString ()
{
    return "CMyINITable (" + (m_bGlobal==true ? "<global>" : m_sUserName) + "): " + m_INIrs.DatabaseName + "." + m_INIrs.TableName;
}

}
////////////////////////////////////////////////////////////////////
}
