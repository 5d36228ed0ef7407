/*
 * Holds one import file and the importers to apply to it. The constructor reads every line of the
 * file into Lines up front. Callers register importers with AddDataImport, and Import then runs
 * them in registration order, handing each this object. Afterwards Info builds a per-importer
 * summary of counts and errors, and HasError reports whether any importer recorded an error. The
 * nested Line class parses one semicolon-separated line field by field.
 */
using CutilDotNet.Translation;

using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ArCalcCad
{
    public class DataImport
    {
        public double Version { get; }

        /// <summary>
        /// Per importer: one summary line, its errors each on a line indented two spaces, then a
        /// blank line, all ended with CRLF.
        /// </summary>
        public string Info
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                foreach (DataImportBase dataImportBase in ImportItems)
                {
                    sb.Append($"{dataImportBase.Name}: {dataImportBase.CountRead} {TrtMsg.Get(TrtMsg.Group.Default, 5735, "erfolgreich eingelesen!")}");
                    sb.Append($"  ({TrtMsg.Get(TrtMsg.Group.Project, 509, "neu")}: {dataImportBase.CountNew}");
                    sb.Append($", {TrtMsg.Get(TrtMsg.Group.Default, 6311, "geändert")}: {dataImportBase.CountChg}");
                    sb.Append($", {TrtMsg.Get(TrtMsg.Group.Default, 9697, "gelöscht")}: {dataImportBase.CountDel}");
                    sb.Append($", {TrtMsg.Get(TrtMsg.Group.Default, 4757, "aktuell")}: {dataImportBase.CountKeep})\r\n");
                    foreach (string error in dataImportBase.Errors)
                    {
                        sb.Append($"  {error}\r\n");
                    }
                    sb.Append("\r\n");
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// True once any importer holds at least one error; false when no importer is registered.
        /// </summary>
        public bool HasError
        {
            get
            {
                foreach (DataImportBase dataImportBase in ImportItems)
                {
                    if (dataImportBase.Errors.Count > 0)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        private List<DataImportBase> ImportItems { get; } = new List<DataImportBase>();
        internal List<string> Lines { get; } = new List<string>();

        public DataImport(string fileName, double version)
        {
            Version = version;
            // File.OpenText reads as UTF-8, keeping blank lines, and the reader is closed even
            // when reading throws.
            using (StreamReader sr = File.OpenText(fileName))
            {
                string currentLine;
                while ((currentLine = sr.ReadLine()) != null)
                {
                    Lines.Add(currentLine);
                }
            }
        }

        public void AddDataImport(DataImportBase dataImport)
        {
            ImportItems.Add(dataImport);
        }

        /// <summary>
        /// Importers run in the order they were added, and an exception from one stops the ones
        /// after it.
        /// </summary>
        public virtual void Import()
        {
            foreach (DataImportBase dataImport in ImportItems)
            {
                dataImport.Import(this);
            }
        }

        /// <summary>
        /// Values stored in Line.ErrorNo; zero there means no error.
        /// </summary>
        public abstract class ErrorCodes
        {
            protected ErrorCodes() { }
            public static int cEndOfLine = 1000;
            public static int cFormatNoInteger = 1001;
            public static int cFormatNoDouble = 1002;
            public static int cFormatNoBool = 1003;
        }

        /// <summary>
        /// Splits on ';' with no quoting, so a field cannot contain a semicolon, and each read
        /// consumes the next field. Once ErrorNo is set, later reads leave it unchanged and return
        /// a default: empty string, 0, 0 or true.
        /// </summary>
        public class Line
        {
            private string[] Parts { get; set; }
            private int Pos { get; set; }

            public int ErrorNo { get; private set; }
            public bool HasError => ErrorNo != 0;
            /// <summary>
            /// For a null input line Parts is null, so Pos is compared with itself and end of line
            /// is reported at once.
            /// </summary>
            public bool EndOfLine => (Parts?.Length ?? Pos) <= Pos;

            public Line(string line)
            {
                this.Parts = line?.Split(';');
                this.Pos = 0;
            }

            public string ReadString()
            {
                if (this.ErrorNo == 0)
                {
                    if (this.EndOfLine)
                    {
                        this.ErrorNo = ErrorCodes.cEndOfLine;
                    }
                    else
                    {
                        return this.Parts[this.Pos++];
                    }
                }
                // Reached at end of line or after an earlier error.
                return string.Empty;
            }

            public int ReadInt()
            {
                if (this.ErrorNo == 0)
                {
                    // Parses with the current culture. A missing field sets cEndOfLine inside
                    // ReadString, then the failed parse replaces it with cFormatNoInteger.
                    if (int.TryParse(this.ReadString(), out int i))
                    {
                        return i;
                    }
                    this.ErrorNo = ErrorCodes.cFormatNoInteger;
                }
                return 0;
            }

            public double ReadDouble()
            {
                if (this.ErrorNo == 0)
                {
                    // Invariant culture with NumberStyles.Any: "1.5" gives 1.5 on any system
                    // locale, and thousands separators are accepted, so "1,500" gives 1500.
                    if (double.TryParse(this.ReadString(), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out double d))
                    {
                        return d;
                    }
                    this.ErrorNo = ErrorCodes.cFormatNoDouble;
                }
                return 0;
            }

            public bool ReadBool()
            {
                if (this.ErrorNo == 0)
                {
                    if (bool.TryParse(this.ReadString(), out bool b))
                    {
                        return b;
                    }
                    this.ErrorNo = ErrorCodes.cFormatNoBool;
                }
                // On failure this returns true, unlike the empty or zero defaults of the other
                // readers, so HasError has to be checked before the value is used.
                return true;
            }
        }
    }
}
