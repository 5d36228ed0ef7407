using System.Windows.Forms;

namespace FlatControls
{
    /// <summary>Icon button of the issue editor; flat, without the focus frame.</summary>
    internal class FlatButton : Button
    {
        public FlatButton()
        {
            FlatStyle = FlatStyle.Flat;
        }

        protected override bool ShowFocusCues => false;
    }
}
