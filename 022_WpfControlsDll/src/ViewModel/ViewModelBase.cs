/*
 * Supplies a common base for view models. It provides property-change notification that a nesting
 * counter can suspend, and name, rename, selection and editing flags that notify only on real
 * changes. Commands are looked up through an injected ICommandProvider. It also supports
 * IEditableObject. BeginEdit stores a snapshot made by Clone, CancelEdit copies that snapshot back
 * through CopyTo, and EndEdit discards it, so rollback needs a subclass whose Clone returns a
 * copy, since the base Clone returns null. Dispose simply forwards to the overridable OnDispose.
 */
using System;
using System.Windows.Input;
using System.Diagnostics;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using WpfControlsDll.Command;

namespace WpfControlsDll.ViewModel
{
    #region ViewModelBase

    /// <summary>
    /// ViewModelクラスのベースクラス
    /// </summary>
    public abstract class ViewModelBase : INotifyPropertyChanged, IDisposable, IEditableObject, ICloneable
    {
        //---------------------------------------------------------------------
        // コマンドプロバイダ

        /// <summary>
        /// <see cref="ICommandProvider"/>を取る
        /// </summary>
        protected ICommandProvider CommandProvider { get; private set; }

        //---------------------------------------------------------------------
        // ライフサイクル

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        /// <param name="commandProvider"><see cref="ICommandProvider"/>オブジェクト</param>
        protected ViewModelBase(ICommandProvider commandProvider) : this("", commandProvider) {}

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="displayName">このViewModelに付ける名前</param>
        /// <param name="commandProvider"><see cref="ICommandProvider"/>オブジェクト</param>
        protected ViewModelBase(string displayName, ICommandProvider commandProvider)
        {
            // The one-argument constructor passes an empty name, so DisplayName starts null only
            // if a caller passes null here.
            this.displayName = displayName;
            CommandProvider = commandProvider;
            renameActive = false;
            selected = false;
            // Starts unsuspended, so notifications fire from the first real property change.
            notifyPropertyChangedSuspended = 0;
            cachedCopy = null;
            editing = false;
        }
        
        //---------------------------------------------------------------------
        // アクセサ

        /// <summary>
        /// このViewModelにつける名前
        /// </summary>
        public virtual string DisplayName 
        { 
            get => displayName; 
            // Raises PropertyChanged only when the value actually differs; RenameActive, Editing
            // and Selected follow the same pattern.
            set { if (value != displayName) { displayName = value; OnPropertyChanged("DisplayName"); } }
        }
        /// <summary>
        /// このViewModelにつける名前
        /// </summary>
        private string displayName;
        
        /// <summary>
        /// リネームが有効か？
        /// </summary>
        public virtual bool RenameActive 
        {
            get => renameActive; 
            set { if (value != renameActive) { renameActive = value; OnPropertyChanged("RenameActive"); } }
        }
        /// <summary>
        /// リネームが有効か？
        /// </summary>
        private bool renameActive;

        /// <summary>
        /// 編集中かどうか
        /// </summary>
        public virtual bool Editing
        {
            get => editing;
            set  { if (value != editing) { editing = value; OnPropertyChanged("Editing"); } }
        }
        /// <summary>
        /// 編集中かどうか
        /// </summary>
        private bool editing;

        /// <summary>
        /// キャンセル有効時に編集を中止.
        /// </summary>
        public virtual void AbortEditing()
        {
            // Raising DisplayName without changing it makes bindings re-read the stored name
            // before rename mode is switched off.
            OnPropertyChanged("DisplayName");
            RenameActive = false;
        }

        /// <summary>
        /// 選択状態かどうか
        /// </summary>
        public bool Selected 
        { 
            get => selected; 
            set { if (selected != value) { selected = value; OnPropertyChanged("Selected"); } }
        }
        /// <summary>
        /// 選択状態かどうか
        /// </summary>
        private bool selected;

        /// <summary>
        /// PropertyChangedのイベント抑制.
        /// </summary>
        private int notifyPropertyChangedSuspended;

        /// <summary>
        /// キャッシュ.
        /// </summary>
        private ViewModelBase cachedCopy;
               
        //---------------------------------------------------------------------
        // コマンド

        /// <summary>
        /// コマンドの取得
        /// </summary>
        /// <param name="identifier">識別子</param>
        /// <returns>コマンドオブジェクト</returns>
        public virtual ICommand GetCommand(Object identifier)
        {
            // The provider receives this view model as the owner; CommandProvider must be non-null
            // here or the call throws NullReferenceException.
            return(CommandProvider.GetCommand(this, identifier));
        }

        /// <summary>
        /// 指定のコマンドを実行する.実行不可なら何もしない.
        /// </summary>
        /// <param name="command">実行するコマンド</param>
        /// <param name="param">そのコマンドのパラメータ</param>
        public virtual void ExecuteCommand(ICommand command, Object param)
        {
            // A null command, or one whose CanExecute rejects the parameter, is skipped silently,
            // so callers need not check first.
            if (command != null && command.CanExecute(param))
            {
                command.Execute(param);
            }
        }

        /// <summary>
        /// 指定のコマンドを引数なしで実行する.
        /// </summary>
        /// <param name="command">実行するコマンド</param>
        public void ExecuteCommand(ICommand command)
        {
            ExecuteCommand(command, null);
        }

        /// <summary>
        /// 指定のコマンドが実行され得るか.
        /// </summary>
        /// <param name="command">コマンド</param>
        /// <param name="param">引数</param>
        /// <returns>執行可能か？</returns>
        public virtual bool ExecutePredicate(ICommand command, Object param)
        {
            // Uses the same test as ExecuteCommand, so true means ExecuteCommand(command, param)
            // would run the command at that moment.
            return (command != null && command.CanExecute(param));
        }

        //---------------------------------------------------------------------
        // INotifyPropertyChanged実装     
           
        /// <summary>
        /// プロパティ名が実際に存在しているか？
        /// </summary>
        /// <param name="propertyName">プロパティ名</param>
        [Conditional("DEBUG"), DebuggerStepThrough]
        public void VerifyPropertyName(string propertyName)
        {
            // If you raise PropertyChanged and do not specify a property name,
            // all properties on the object are considered to be changed by the binding system.
            if (TypeDescriptor.GetProperties(this)[propertyName] == null)
            {
                string msg = "Invalid property name: " + propertyName;
                // An unknown name throws only when a subclass overrides ThrowOnInvalidPropertyName
                // to return true; because of Conditional("DEBUG"), calls to this method are
                // dropped from builds without DEBUG.
                if (ThrowOnInvalidPropertyName)
                    throw new Exception(msg);
            }
        }

        /// <summary>
        /// PropertyNameが不正の場合に例外を投げるかフラグ
        /// </summary>
        protected virtual bool ThrowOnInvalidPropertyName { get; private set; }

        /// <summary>
        /// プロパティが變更された場合のイベント
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// PropertyChangedイベントを送出
        /// </summary>
        /// <param name="propertyName">プロパティ名</param>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            // Copying the delegate to a local first stops a handler that unsubscribes between the
            // check and the call from causing a null call; while suspended, notifications are
            // dropped, not queued for later.
            if (handler != null && notifyPropertyChangedSuspended == 0) 
            {
                var e = new PropertyChangedEventArgs(propertyName);
                handler(this, e);
            }
        }

        /// <summary>
        /// プロパティの通知を抑止.
        /// </summary>
        public void SuspendPropertyChangedNotifications()
        {
            // This is a counter rather than a flag, so two Suspend calls need two Resume calls
            // before notifications flow again.
            notifyPropertyChangedSuspended++;
        }

        /// <summary>
        /// プロパティの通知を抑止の解除.
        /// </summary>
        public void ResumePropertyChangedNotifications()
        {
            // The guard stops the counter going below zero; otherwise an extra Resume would leave
            // it at -1, and the next Suspend would bring it back to 0 without suppressing
            // anything.
            if (notifyPropertyChangedSuspended > 0) 
            {
                notifyPropertyChangedSuspended--;
            }
        }

        //---------------------------------------------------------------------
        // IDisposable実装

        /// <summary>
        /// 破棄処理実施.
        /// </summary>
        public void Dispose()
        {
            // Subclasses release their resources in OnDispose; each call to Dispose reaches
            // OnDispose again.
            OnDispose();
        }

        /// <summary>
        /// 破棄処理
        /// </summary>
        protected virtual void OnDispose()
        {
        }

        //---------------------------------------------------------------------
        // ICloneable実装

        /// <summary>
        /// このオブジェクトをコピーする
        /// </summary>
        /// <param name="dest">コピー先のオブジェクト</param>
        protected virtual void CopyTo(ViewModelBase dest)
        {
            // DisplayName and Selected go through their setters and so notify the destination's
            // listeners, while renameActive is written directly without a RenameActive
            // notification; editing and the snapshot are not copied.
            dest.DisplayName = DisplayName;
            dest.Selected = Selected;
            dest.CommandProvider = CommandProvider;
            dest.renameActive = renameActive;
        }

        //---------------------------------------------------------------------
        // IEditableObject実装

        /// <summary>
        /// 編集開始.
        /// </summary>
        public virtual void BeginEdit()
        {
            // If Clone returns null, as the base version does, CancelEdit later has nothing to
            // restore; editing is set on the field, so no Editing notification is raised.
            cachedCopy = Clone() as ViewModelBase;
            editing = true;
        }

        /// <summary>
        ///  編集をキャンセル.
        /// </summary>
        public virtual void CancelEdit()
        {
            if (cachedCopy != null)
            {
                // Only what the snapshot's CopyTo, including subclass overrides, copies is rolled
                // back; cachedCopy is kept, so a second CancelEdit restores the same snapshot
                // again.
                cachedCopy.CopyTo(this);
            }
            // Like BeginEdit and EndEdit, this writes the field directly, so listeners bound to
            // Editing are not told.
            editing = false;
        }

        /// <summary>
        /// 編集を終了.
        /// </summary>
        public virtual void EndEdit()
        {
            // Dropping the snapshot lets the edited values stand and means a later CancelEdit
            // restores nothing.
            cachedCopy = null;
            editing = false;
        }

        //---------------------------------------------------------------------
        // IClonable実装

        /// <summary>
        /// このViewModelのコピー
        /// </summary>
        /// <returns>コピーしたオブジェクト</returns>
        public virtual Object Clone()
        {
            // An override can create an instance of its own type and fill it with CopyTo, giving
            // CancelEdit a snapshot to restore from.
            return (null);
        }
    }

    #endregion ViewModelBase
}
