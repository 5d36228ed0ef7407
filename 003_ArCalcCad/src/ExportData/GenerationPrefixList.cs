using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace ArCalcCad.ExportData
{
  /// <summary>
  /// zu berücksichtigende Generationen bei Objekten
  /// </summary>
  public class GenerationPrefixList : List<string>
  {
    /// <summary>
    /// Liste mit Objekt, Eltern und Großeltern vorbelegen
    /// </summary>
    public GenerationPrefixList()
    {
      // Index 0 is the object itself, with an empty prefix, 1 the parent and 2 the grandparent;
      // every further "great" raises the index by one.
      Add(string.Empty);
      Add("parent");
      Add("grandparent");
    }

    /// <summary>
    /// Liste bis zur Mindestanzahl auffüllen
    /// </summary>
    /// <param name="minCount">Mindestanzahl der Einträge</param>
    /// <remarks>
    /// jeder neue Eintrag entsteht aus dem letzten Eintrag mit vorangestelltem "great",
    /// zum Beispiel 'greatgrandparent'
    /// </remarks>
    public void EnsureCount(int minCount)
    {
      while (Count < minCount)
      {
        // Each new entry extends the previous one, so the list always stays a continuous
        // generation sequence.
        Add("great" + this[Count - 1]);
      }
    }

    /// <summary>
    /// Index eines Generationen-Prefix abfragen
    /// </summary>
    /// <param name="prefix">gesucht</param>
    /// <returns>Index innerhalb des Array oder -1</returns>
    /// <remarks>
    /// Prefixe der Form 'great...grandparent' werden auch erkannt, wenn sie noch nicht in der Liste stehen;
    /// die Liste wird dann bis zu dieser Generation aufgefüllt
    /// </remarks>
    public new int IndexOf(string prefix)
    {
      int index = base.IndexOf(prefix);
      // Only complete names are accepted; for example "greatgreatgrandparent" has two "great"s,
      // which gives index 4, and the list grows to five entries. Other unknown prefixes return -1.
      if (index < 0 && Regex.Match(prefix, @"\A(great)+grandparent\z").Success)
      {
        index = Regex.Matches(prefix, "great").Count + 2;
        EnsureCount(index + 1); // notfalls die Generationenlücke auffüllen
      }
      return index;
    }

  }
}
