using System;
using cadUIDotNet.Manager;
using CutilDotNet.Util;

namespace cadUIDll
{
    /// <summary>
    /// Managed half of a manager of the CAD program. The program creates the manager, opens it
    /// (Open creates the panel through CreateForm and listens to its callbacks) and builds the
    /// panel's tool strip; every callback of the panel (tool strip clicks, visibility, size, the
    /// events of its elements) reaches the manager's Handle.
    /// </summary>
    public class MgrBase : IDisposable
    {
        private FormMgrBase formMgrBase;
        private bool disposed;

        /// <summary>The panel of this manager; the default manager has none.</summary>
        public virtual FormMgrBase CreateForm()
        {
            return null;
        }

        public FormMgrBase GetFormMgrBase()
        {
            return formMgrBase;
        }

        /// <summary>
        /// Creates the panel on the first call, subscribes to its callbacks and readies it.
        /// Later calls return the same panel.
        /// </summary>
        public FormMgrBase Open()
        {
            if (formMgrBase == null && !disposed)
            {
                formMgrBase = CreateForm();
                if (formMgrBase != null)
                {
                    formMgrBase.CallbackEvent += FormMgrBase_Callback;
                    formMgrBase.Init();
                }
            }
            return formMgrBase;
        }

        private void FormMgrBase_Callback(object sender, DotNetCallbackArgs args)
        {
            Dispatch(sender, args);
        }

        /// <summary>Hands a callback of the panel to the manager's Handle.</summary>
        internal virtual void Dispatch(object sender, DotNetCallbackArgs args)
        {
            HandleBase(sender, args);
        }

        /// <summary>What every manager does with a callback: a panel that was hidden is closed.</summary>
        internal void HandleBase(object sender, DotNetCallbackArgs args)
        {
            if (args is FormMgrBase.FormAfterVisibleChangedEventArgs && !((FormMgrBase.FormAfterVisibleChangedEventArgs)args).IsVisible)
                OnClosed();
        }

        /// <summary>Empties the manager; 0 on success.</summary>
        public virtual int Clear()
        {
            return 0;
        }

        /// <summary>Called when the panel has been closed (hidden).</summary>
        protected virtual void OnClosed()
        {
        }

        public void SetToolStripItemVisible(int group, int command, bool visible)
        {
            formMgrBase?.SetToolStripItemVisible(group, command, visible);
        }

        public void ShowToolStripGroup(int group)
        {
            formMgrBase?.ShowToolStripGroup(group);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing && formMgrBase != null)
            {
                formMgrBase.CallbackEvent -= FormMgrBase_Callback;
                formMgrBase.Dispose();
                formMgrBase = null;
            }
            disposed = true;
        }
    }
}
