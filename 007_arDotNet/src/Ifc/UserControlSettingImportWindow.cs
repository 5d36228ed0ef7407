/*
 * Settings panel whose constructor builds a two-option radio group (values 1 and 2) that supplies
 * CreateType.
 */
using System.Windows.Forms;
using DbInterfaceDotNet;
using arDotNet.Ifc;

namespace arDotNet.Ifc
{
	public partial class UserControlSettingImportWindow : arDotNet.Ifc.UserControlSettingImportBase

	{
		public UserControlSettingImportWindow()
		{
			this.InitializeComponent();
		}	  
	}
}
