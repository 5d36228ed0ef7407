/*
 * Base class for the IFC4 import settings pages. It finds the hosting FormIfc4ImportSetting
 * through ParentForm, so a page can ask that dialog to turn its options back into create-type
 * codes.
 */
using utilUIDotNet.UserControls;
using CutilDotNet.Translation;

namespace arDotNet.Ifc4
{
	public class UserControlSettingImportBase : UserControlBase
	{
		private System.ComponentModel.IContainer components;
		
		protected bool TryGetParent(out FormIfc4ImportSetting formIFCImport)
		{
			formIFCImport = this.ParentForm as FormIfc4ImportSetting;
			return (formIFCImport != null);
		}

		/// <summary>
		/// This does nothing while the page has no parent form, or when the parent form is some
		/// other form type.
		/// </summary>
		protected void UpdateData()
		{
			FormIfc4ImportSetting formIFCImport;
			if (this.TryGetParent(out formIFCImport))
			{
				formIFCImport.UpdateData();
			}
		}

		public UserControlSettingImportBase()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
		}
	}
}
