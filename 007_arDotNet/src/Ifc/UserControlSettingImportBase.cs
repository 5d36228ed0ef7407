using utilUIDotNet.UserControls;

namespace arDotNet.Ifc
{
    /// <summary>
    /// IFC 导入设置基础
    /// </summary>
    public class UserControlSettingImportBase : UserControlBase
    {
        /// <summary>
        /// Designer container, disposed in Dispose below.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 用户修改后更新数据
        /// 对应到窗体类型进行更新
        /// </summary>
        protected void UpdateData()
        {
            // ParentForm is the containing form, not the direct parent panel, so pages nested in
            // Panel2 still reach the dialog.
            FormIfcImportSetting parent = this.ParentForm as FormIfcImportSetting;

            if (parent != null)
            {
                parent.UpdateData();
            }
        }

        public UserControlSettingImportBase()
            : base()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
