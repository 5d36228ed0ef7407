using System.Windows.Forms;

using CutilDotNet.Translation;

namespace arDotNet.Ifc
{
    /// <summary>
    /// Die Klasse UserControlSettingExportBase ist die Basisklasse für alle Benutzerkontrollelemente
    /// zur Einstellung der Exportfunktionalität.
    /// </summary>
    public partial class UserControlSettingExportBase : utilUIDotNet.UserControls.UserControlBase
    {
        #region Membervariablen

        private short settingValue;

        #endregion

        #region Properties

        /// <summary>
        /// Einstellung für diese Kategorie.
        /// </summary>
        public short SettingValue
        {
            get
            {
                return settingValue;
            }
            set
            {
                // Every assignment, even of the same value, calls UpdateControl so the derived
                // control's display follows the stored value.
                settingValue = value;
                UpdateControl();
            }
        }

        #endregion

        #region Konstruktoren

        /// <summary>
        /// Konstruktor.
        /// </summary>
        public UserControlSettingExportBase() : base()
        {
            // 0 is the value before a derived constructor assigns its own default.
            settingValue = 0;
            InitializeComponent();
        }

        #endregion

        #region allgemeine Funktionen

        /// <summary>
        /// Aktualisiert das Benutzerkontrollelement.
        /// </summary>
        protected virtual void UpdateControl()
        {
            // Derived controls override this to show settingValue. The base has nothing to
            // display.
            ;
        }

        /// <summary>
        /// Aktualisiert die Anzeige in übergeordneten Elementen.
        /// </summary>
        protected void UpdateData()
        {
            // A control not yet placed on a FormIfcExportSetting has no such parent form, and then
            // this call does nothing.
            FormIfcExportSetting dlg = ParentForm as FormIfcExportSetting;
            if (dlg != null)
                dlg.UpdateData();
        }

        #endregion // allgemeine Funktionen
    }
}
