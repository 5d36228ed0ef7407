/*
 * Keeps an ordered list of sort criteria used to compare data rows. Criteria are added and removed
 * at the end like a stack, and a comparison checks them in order until one of them decides.
 */
using CutilDotNet;
using DocumentFormat.OpenXml.Office2013.Excel;
using System.Collections.Generic;
using System.Data;

namespace ExcelDotNet
{
  public class SortCriteriumList : List<SortCriterium>
  {
    public override string ToString()
       => Util.ListToString( this, "|");

    /// <summary>
    /// Returns the first non-zero result. An empty list, or criteria that all find the rows equal,
    /// yields 0.
    /// </summary>
    public int Compare( DataRow dataRow1, DataRow dataRow2 )
    {
      int c = 0;
      foreach( SortCriterium sortCriterium in this )
      {
        c = sortCriterium.Compare( dataRow1, dataRow2);
        if( c != 0 )
        {
          break;
        }
      }
      return c;
    }

    /// <summary>
    /// Ignores a null property or one without criteria and reports false, so callers should only
    /// call RemoveInnermost after a true result.
    /// </summary>
    public bool AddInnermost( DefinedNameProperty.PropertySort property )
    {
      if( property != null && property.SortCriterium.Count > 0 )
      {
        Add( property.SortCriterium);
        return true;
      }
      return false;
    }

    public void RemoveInnermost()
    {
      if( Count > 0 )
      {
        RemoveAt( Count - 1 );
      }
    }
  }
}
