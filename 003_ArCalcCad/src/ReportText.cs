/*
 * A dictionary of named report texts used to fill "[NAME]" placeholders. Read loads txt_var.xml
 * from each report path, last path first, so where paths share a name the earlier path's value
 * wins. Database texts for each norm are added after that; they replace XML values but not other
 * database values. SetText sets a value directly, and ConvertText substitutes all entries into a
 * template.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

using arDotNet.Provider.Cad;

namespace ArCalcCad
{
    public class ReportText : Dictionary<string, ReportText.Text>
    {
        /// <summary>
        /// Each key is upper-cased and bracketed, and Replace is case-sensitive, so key "date"
        /// fills "[DATE]" but not "[date]". Each entry works on the result of the previous ones.
        /// </summary>
        public string ConvertText(string text)
        {
            string work = text;
            foreach (var pair in this)
            {
                string searchText = "[" + pair.Key.ToUpper() + "]";
                work = work.Replace(searchText, pair.Value.Value);
            }
            return work;
        }

        /// <summary>
        /// Overwrites the value of an existing entry of any kind, keeping its kind. A new name gets
        /// a plain Text, which later XML and database reads never replace.
        /// </summary>
        public void SetText(string name, string value)
        {
            if (this.ContainsKey(name))
            {
                this[name].Value = value;
            }
            else
            {
                this.Add(name, new Text(value));
            }
        }

        public class Text
        {
            protected string value_;
            public string Value { get => value_; set => value_ = value; }

            public Text(string value)
            {
                this.value_ = value;
            }

            public override string ToString()
            {
                return this.Value;
            }
        }

        public class XmlText : Text
        {
            public XmlText(string value) : base(value) { }
        }

        public class DbText : Text
        {
            protected int normId_;
            public int NormId => this.normId_;
            /// <summary>
            /// The master language id is only the initial value; the constructor always overwrites
            /// it.
            /// </summary>
            protected int languageId_ = Languages.MasterLanguageId;
            public int LanguageId => this.languageId_;

            public DbText(string value, int normId, int languageId) : base(value)
            {
                this.normId_ = normId;
                this.languageId_ = languageId;
            }
        }

        public void Read(List<string> reportPathList)
        {
            // Reading backwards lets each later read overwrite XML entries, so the first path in
            // the list takes precedence.
            for (int i = reportPathList.Count - 1; i >= 0; --i)
            {
                this.ReadXmlDocument(reportPathList[i]);
            }

            this.ReadFromDatabase();
        }

        private void ReadFromDatabase()
        {
            // Skipped when the database is not initialized, leaving only XML texts.
            if (DB.Initialized())
            {
                var dcReportText = DB.Get().NewDataCollectionReportText();
                foreach (Norm norm in DB.Get().NormList)
                {
                    // One select per norm. A name already held by a database text from an earlier
                    // norm is kept, so earlier norms in NormList win.
                    dcReportText.Select(norm.Id, DB.Get().LanguageInfoList);
                    foreach (DataObjectReportText dataObjectReportText in dcReportText)
                    {
                        if (!this.ContainsKey(dataObjectReportText.Name.Value))
                        {
                            this.Add(dataObjectReportText.Name.Value, new DbText(dataObjectReportText.Value.Value, dataObjectReportText.NormId.Value, dataObjectReportText.LanguageId.Value));
                        }
                        else
                        {
                            // Exact type test: only XML-loaded entries give way to database text,
                            // and plain Text entries stay.
                            if (this[dataObjectReportText.Name.Value].GetType() == typeof(XmlText))
                            {
                                this[dataObjectReportText.Name.Value] = new DbText(dataObjectReportText.Value.Value, dataObjectReportText.NormId.Value, dataObjectReportText.LanguageId.Value);
                            }
                        }
                    }
                }
            }
        }

        private void ReadXmlDocument(string reportPathNorm)
        {
            string fileName = Path.Combine(reportPathNorm, "txt_var.xml");
            if (File.Exists(fileName))
            {
                using (XmlTextReader xmlTextReader = new XmlTextReader(fileName))
                {
                    // With no resolver, external entities or DTDs referenced by the file are not
                    // fetched.
                    xmlTextReader.XmlResolver = null;

                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.Load(xmlTextReader);
                    xmlTextReader.Close();
                    XmlNode rootNode = xmlDoc.DocumentElement;
                    // A file whose root element is not "texte" is ignored.
                    if (rootNode.Name == "texte")
                    {
                        ProcessXmlNode(rootNode);
                    }
                }
            }
        }

        private void ProcessXmlNode(XmlNode xmlNode)
        {
            if (xmlNode.HasChildNodes)
            {
                // Each direct child's name becomes the key and its InnerText the value, so any
                // nested markup is flattened into that text.
                foreach (XmlNode child in xmlNode.ChildNodes)
                {
                    this.SetXmlText(child.Name, child.InnerText);
                }
            }
        }

        /// <summary>
        /// An existing XmlText is overwritten, while existing texts of other kinds stay unchanged.
        /// </summary>
        private void SetXmlText(string name, string value)
        {
            if (this.ContainsKey(name))
            {
                if (this[name] is XmlText xmlText)
                {
                    xmlText.Value = value;
                }
            }
            else
            {
                this.Add(name, new XmlText(value));
            }
        }
    }
}
