/*
 * Holds the outcome of one Excel report run: an id, a display name, a success state, and either
 * the produced file or an error message. Name adds ExcelReport's prefix and postfix on every read,
 * so it follows changes to them. Clone copies the result fields, which the constructor's Clear
 * would otherwise reset.
 */
namespace ArCalcCad
{
    public class ExcelReportStatus
    {
        public string Id { get; set; }
        private string m_name;
        public string Name => ExcelReport.NamePrefix + m_name + ExcelReport.NamePostfix;
        public enum eSuccess { Yes, No, Undefined}
        public eSuccess Success { get; set; }
        public string ErrorMessage { get; set; }
        public string ExcelFile { get; set; }

        public ExcelReportStatus(string id, string name)
        {
            Id = id;
            m_name = name;
            // Every new status starts as Undefined, with no message and no file.
            Clear();
        }

        public void Clear()
        {
            Success = eSuccess.Undefined;
            ErrorMessage = null;
            ExcelFile = null;
        }

        public ExcelReportStatus Clone()
        {
            return new ExcelReportStatus(Id, m_name)
            {
                Success = Success,
                ErrorMessage = ErrorMessage,
                ExcelFile = ExcelFile
            };
        }

        public override string ToString()
        {
            // Undefined shows only the name; Yes appends the Excel file, and No appends the error
            // message.
            return Success == eSuccess.Undefined ? Name : $"{Name}: {(Success == eSuccess.Yes ? ExcelFile : ErrorMessage)}";
        }

    }
}
