/*
 * Common base for the export setting panels. It holds one short setting value and calls the
 * overridable UpdateControl each time that value is assigned, so a subclass can bring its controls
 * in line. Subclasses call UpdateData to make the hosting settings form refresh its tree.
 */
using System.Windows.Forms;


namespace arDotNet.Ifc4
{
    public partial class UserControlSettingExportBase : utilUIDotNet.UserControls.UserControlBase
    {
        #region Members

        private short settingValue;

        #endregion

        #region Property

        public short SettingValue
        {
            get { return settingValue; }
            set
            {
                settingValue = value;
                UpdateControl();
            }
        }

        #endregion

        #region ==== Constructors ===========================================================

        public UserControlSettingExportBase()
        {
            // Sets the field, not the property, so UpdateControl is not called while a subclass's
            // controls have not been created yet.
            settingValue = 0;
            InitializeComponent();
        }

        #endregion

        #region ==== functions ==============================================================
        protected virtual void UpdateControl() { }
        protected void UpdateData()
        {
            // Does nothing when the panel is not inside a FormIfc4ExportSetting, for example
            // before it has been added to the form.
            FormIfc4ExportSetting formIfcExportSetting = ParentForm as FormIfc4ExportSetting;
            if (formIfcExportSetting != null)
                formIfcExportSetting.UpdateData();
        }
        #endregion
    }
}
