namespace WpfControlsDll.ViewModel
{
    /// <summary>
    /// Command ids a <see cref="ViewModelCollection{T}"/> asks its command provider for.
    /// </summary>
    public enum eCmd
    {
        None,
        New,
        Delete,
        Rename,
        Max_ = Rename
    }

    /// <summary>
    /// Command ids of a collection whose items can be dragged: the collection ids of
    /// <see cref="eCmd"/>, then one id per drag-and-drop event. Derived classes continue from
    /// <see cref="Max_"/>.
    /// </summary>
    public class DragableViewModelCollectionCommands
    {
        public const int New        = (int)eCmd.New;
        public const int Delete     = (int)eCmd.Delete;
        public const int Rename     = (int)eCmd.Rename;
        public const int DragStart  = (int)eCmd.Max_+1;
        public const int DragEnter  = (int)eCmd.Max_+2;
        public const int DragOver   = (int)eCmd.Max_+3;
        public const int Drop       = (int)eCmd.Max_+4;
        public const int DragLeave  = (int)eCmd.Max_+5;
        public const int Max_       = DragLeave;
    }
}
