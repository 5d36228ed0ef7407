using WpfControlsDll.Command;

namespace WpfControlsDll.Manager.Block.ViewModel
{
    /// <summary>
    /// An internal reference (block): whether it is the one being edited, and its scale.
    /// </summary>
    public class BlockViewModel : BlockViewModelBase
    {
        private bool act;
        /// <summary>
        /// The block is activated (opened for editing).
        /// </summary>
        public bool Act
        {
            get { return act; }
            set { if (act != value) { act = value; OnPropertyChanged("Act"); } }
        }

        private double scale = 1.0;
        public double Scale
        {
            get { return scale; }
            set { if (scale != value) { scale = value; OnPropertyChanged("Scale"); } }
        }

        public BlockViewModel(string displayName, ICommandProvider commandProvider)
            : base(displayName, commandProvider)
        {
        }
    }

    /// <summary>
    /// An external reference (a drawing loaded into this one).
    /// </summary>
    public class ExternViewModel : BlockViewModelBase
    {
        public ExternViewModel(string displayName, ICommandProvider commandProvider)
            : base(displayName, commandProvider)
        {
        }
    }
}
