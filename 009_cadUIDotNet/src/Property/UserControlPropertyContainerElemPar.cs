/*
 * A container row for element parameters that adds no behavior of its own: it runs the designer
 * setup and passes every update straight to the base container.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace cadUIDotNet.Property
{
	[ToolboxItem(false)]
	public partial class UserControlPropertyContainerElemPar : cadUIDotNet.Property.UserControlPropertyContainerBase
    {
		#region cadUIDotNneto.Control

		public UserControlPropertyContainerElemPar() : base()
		{
			InitializeComponent();
		}
		
		protected override void UpdateControl(utilUIDotNet.UserControls.UserControlElementItem.UpdateControlArgs args)
		{
			base.UpdateControl(args);
		}
		#endregion
	}
}
