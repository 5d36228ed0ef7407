/*
 * Base for importers. Import walks every line of the data and passes each line that starts with
 * "prefix:" to the subclass's ReadLine, with the prefix removed. Lines with errors add a
 * translated message with their line number to Errors. CountRead counts every matching line,
 * including failed ones. The other counters are left to subclasses.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CutilDotNet.Translation;
using arDotNet.Provider.Cad;

namespace ArCalcCad {
  /**
   * <summary>Basisklasse für Datenimport</summary>
   */
  public abstract class DataImportBase {
    private string prefix;
    public string Name { get; private set; }
    public bool DeleteExisting { get; private set; }
    public List<string> Errors { get; private set; }

    public int CountRead { get; protected set; }
    public int CountNew { get; protected set; }
    public int CountChg { get; protected set; }
    public int CountDel { get; protected set; }
    public int CountKeep { get; protected set; }

    public DataImportBase(string name, string prefix, bool deleteExisting) {
      this.Name = name;
      // The colon is appended here, so prefix "WALL" matches "WALL:..." but not "WALLS:...".
      this.prefix = prefix + ":";
      this.DeleteExisting = deleteExisting;
      this.Errors = new List<string>();
    }

    /**
     * <summary>Einlesen der Daten aus Datei</summary>
     * <param name="dataImport">zu importierende Daten</param>
     */
    public virtual void Import(DataImport dataImport) {
      int lineNo = 0;
      foreach (string simpleLine in dataImport.Lines) {
        // The counter advances on every line, including non-matching ones, so it gives the 1-based
        // line number within the whole data.
        lineNo++;
        if (simpleLine.StartsWith(prefix)) {
          DataImport.Line line = new DataImport.Line(simpleLine.Substring(prefix.Length));
          ReadLine(line);
          if (line.HasError) {
            // Produces, for example, "[3] Fehler beim Lesen! Zeile 17" when no translation
            // replaces the default texts.
            Errors.Add(string.Format("[{0}] {1} {2} {3}", line.ErrorNo, TrtMsg.Get(TrtMsg.Group.COMMON, 9474, "Fehler beim Lesen!"), TrtMsg.Get(TrtMsg.Group.COMMON, 10217, "Zeile"), lineNo));
          }
          // Also counted when the line had an error.
          CountRead++;
        }
      }
    }

    /**
     * <summary>Einlesen einer Datenzeile</summary>
     * <param name="line">Datenzeile</param>
     */
    protected abstract void ReadLine(DataImport.Line line);
  }
}
