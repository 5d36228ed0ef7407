/*
 * Pulls the first and last runs of digits out of a CAD object's docu text and caches each value
 * once it has been parsed. DocuNumberDictionary loads one DocuNumber per CAD id. It collects the
 * CAD objects of every storey of a project variant.
 */
using System.Collections.Generic;
using System;

namespace arDotNet.Provider.Cad
{
  using CutilDotNet.Util;

  public class DocuNumber
  {
    /// <summary>
    /// The value -1 means "not parsed yet". Once a parse yields a value of 0 or more, the getters
    /// return the cached value without scanning the text again.
    /// </summary>
    private int first = -1;
    private int last = -1;

    public string DocuText { get; private set; }
    public int ObjectKindId { get; private set; }

    public int First
    {
      get { return ParseDocuText(true, ref first); }
    }

    public int Last
    {
      get { return ParseDocuText(false, ref last); }
    }

    public DocuNumber(string docuText, int objectKindId)
    {
      DocuText = docuText;
      ObjectKindId = objectKindId;
    }

    /// <summary>
    /// If the text has no digits, length stays 0 and the -1 passed in is returned, so the text is
    /// scanned again on the next access. For "A12-B34", First skips 'A' (start 1), reads "12" (end
    /// 3, length 2) and returns 12.
    /// </summary>
    private int ParseDocuText(bool firstNotLast, ref int docuNumber)
    {
      if (docuNumber >= 0)
      {
        return docuNumber;
      }

      int length = 0;
      int start = 0;
      int end = 0;

      if (firstNotLast)
      {
        start = 0;
        for (; start < DocuText.Length && !char.IsDigit(DocuText[start]); start++)
        {
        }

        end = start;
        for (; end < DocuText.Length && char.IsDigit(DocuText[end]); end++)
        {
        }

        length = end - start;
      }
      else
      {
        // For "A12-B34", end stops on index 6. Start walks back to the '-' at index 4, so length
        // is 6-4=2. Start++ then moves to index 5, and the code reads "34".
        end = DocuText.Length - 1;
        for (; end >= 0 && !char.IsDigit(DocuText[end]); end--)
        {
        }

        start = end;
        for (; start >= 0 && char.IsDigit(DocuText[start]); start--)
        {
        }

        length = end - start;
        start++;
      }

      if (start >= 0 && length > 0 && (start + length) <= DocuText.Length)
      {
        try
        {
          string numberText = DocuText.Substring(start, length);
          // Digit runs too long for an int, such as "99999999999", fail TryParse and are stored as
          // 0, not as -1.
          if (numberText.Length == 0 || !int.TryParse(numberText, out docuNumber) || docuNumber < 0)
          {
            docuNumber = 0;
          }
        }
        catch (Exception ex)
        {
          docuNumber = 0;
          AppLogging.LogException(ex);
        }
      }

      return docuNumber;
    }
  }

  public class DocuNumberDictionary : Dictionary<string, DocuNumber>
  {
    /// <summary>
    /// CAD ids are collected across all storeys. When an id appears more than once, the first
    /// CadObject encountered is kept and later ones are skipped.
    /// </summary>
    public void Load(int projectId, int variantId)
    {
      DataCollectionValvaTray storeys = DB.Get().NewDataCollectionValvaTray();
      storeys.SelectStoreys(projectId, variantId);

      foreach (DataObjectValvaTray storey in storeys)
      {
        DataCollectionCadObject cadObjects = DB.Get().NewDataCollectionCadObject();
        cadObjects.SelectByStoreyId(storey.StoreyId.Value);

        foreach (DataObjectCadObject cadObject in cadObjects)
        {
          if (!ContainsKey(cadObject.CadId.Value))
          {
            Add(cadObject.CadId.Value, new DocuNumber(cadObject.DocuText.Value, cadObject.ObjectKindId.Value));
          }
        }
      }
    }
  }
}
