using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Reflection;
using System.Windows.Input;
using WpfControlsDll.ViewModel;

namespace WpfControlsDll.util
{
    public class DragStartEventArgs : EventArgs
    {
        /// <summary>
        /// Determines weather the event was handled 
        /// </summary>
        public bool Handled { get; set; }

        /// <summary>
        /// Defines the dragged data object
        /// </summary>
        public DataObject Data { get; set; }

        /// <summary>
        /// Defines the allowed drag effect
        /// </summary>
        public DragDropEffects AllowedEffect { get; set; }

        /// <summary>
        /// Defines the drag image
        /// </summary>
        public System.Drawing.Image DragImage { get; set; }

        /// <summary>
        /// Defines the number of drag items
        /// </summary>
        public int ItemsCount { get; set; }

    }
    /// <summary>
    /// Manages drag and drop for WPF controls. 
    /// The class handles MouseMove drag start gestures, selection, as well as drap'n'drop auto scroll for scroll viewers.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    internal class DragDropManager<T> where T : Control
    {
        
        #region fields
        private ItemsControl dragControl;
        private IDragDropHandler handler;
        private Point dragStartPoint;
        private bool dragStarted;

        private WpfDragDropPreview preview;

        /// <summary>
        /// Holds the item pressed on until the button is released; it is only marked selected when
        /// no drag started in between.
        /// </summary>
        private ViewModelBase delaySelectedViewModel;
        #endregion

        #region properties
        public bool UseOriginalDragImageSize { get; set; }

        public bool DragOnModifierKeys { get; set; }
        #endregion



        /// <summary>
        /// Hooks the Preview mouse events so this class sees clicks before the list applies its own
        /// selection.
        /// </summary>
        public DragDropManager(ItemsControl dragControl, IDragDropHandler handler)
        {
            preview = new WpfDragDropPreview(dragControl);
            this.dragControl = dragControl;
            this.handler = handler;

            dragStarted = false;
            delaySelectedViewModel = null;

            UseOriginalDragImageSize = false;
            DragOnModifierKeys = true;

            this.dragControl.PreviewMouseLeftButtonDown += dragControl_PreviewMouseLeftButtonDown;
            this.dragControl.PreviewMouseLeftButtonUp += dragControl_PreviewMouseLeftButtonUp;
            this.dragControl.PreviewMouseMove += dragControl_MouseMove;
            
            this.dragControl.DragEnter += dragControl_DragEnter;
            this.dragControl.DragOver += dragControl_DragOver;
            this.dragControl.Drop += dragControl_Drop;
            this.dragControl.DragLeave += dragControl_DragLeave;
            this.dragControl.GiveFeedback += dragControl_GiveFeedback;
        }

        /// <summary>
        /// Defines the drag cursor
        /// </summary>
        private void dragControl_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            preview.GiveFeedback(sender, e);
        }
        /// <summary>
        /// Defines the <see cref="IDragDropHandler.DragEnter"/> Action.
        /// </summary>
        private void dragControl_DragEnter(object sender, DragEventArgs e)
        {
            var action = handler.DragEnter;
            if (action.CanExecute(e.OriginalSource))
                action.Execute(e.OriginalSource);

        }

        /// <summary>
        /// Defines the <see cref="IDragDropHandler.DragOver"/> Action.
        /// </summary>
        private void dragControl_DragOver(object sender, DragEventArgs e)
        {
            var action = handler.DragOver;
            if (action.CanExecute(e.OriginalSource))
                action.Execute(e.OriginalSource);
        }

        /// <summary>
        /// Defines the <see cref="IDragDropHandler.Drop"/> Action.
        /// </summary>
        private void dragControl_Drop(object sender, DragEventArgs e)
        {
            var action = handler.Drop;
            if (action.CanExecute(e.OriginalSource))
                action.Execute(e.OriginalSource);
        }

        /// <summary>
        /// Defines the <see cref="IDragDropHandler.DragLeave"/> Action.
        /// </summary>
        private void dragControl_DragLeave(object sender, DragEventArgs e)
        {
            var action = handler.DragLeave;
            if (action.CanExecute(e.OriginalSource))
                action.Execute(e.OriginalSource);
        }

        /// <summary> 
        /// Handle selection on PreviewMouseLeftButtonDown 
        /// to allow drag on PreviewMouseLeftButtonUp and selection on MouseMove (without drag).
        /// Handle PreviewMouseLeftButtonDown and stopp routing if user
        /// clicked currently selected item - otherwise remove selection, since we want a single selection
        /// at once.
        /// </summary>
        private void dragControl_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Double clicks are left to the control, so item activation still works.
            if (e.ClickCount != 1)
            {
                return;
            }


            T targetItem = TreeHelper.FindAnchestor<T>(e.OriginalSource as DependencyObject);
            ViewModelBase vm = null;
            if (targetItem != null)
            {
                vm = targetItem.DataContext as ViewModelBase;
            }


            // Only an already selected item can start a drag; handling the press stops the list
            // from collapsing a multiple selection before the drag begins.
            if (DragOperatonAllowed(vm))
            {
                dragStartPoint = e.GetPosition(dragControl);
                dragStarted = false;
                delaySelectedViewModel = vm;
                e.Handled = true;

            }
        }

        /// <summary>
        /// Handle selection on PreviewMouseLeftButtonUp 
        /// to allow drag on PreviewMouseLeftButtonUp and selection on MouseMove (without drag).
        /// Handle PreviewMouseLeftButtonUp and remove selection from all items 
        /// and add selection to current item if no dragStart occured.
        /// </summary>
        private void dragControl_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // A release without a drag turns the delayed press into a plain single selection.
            if (!dragStarted && delaySelectedViewModel != null)
            {
                try
                {
                    // Clearing and setting the anchor mirrors what a normal click would have done,
                    // since the press was swallowed.
                    ClearSelection();
                    SetAnchorItem(delaySelectedViewModel);

                    // Focus is set here because the handled press never let the control take
                    // focus.
                    dragControl.Focus();
                    return;

                }
                catch (TargetInvocationException)
                {
                    return;
                    /* SetSelection fails to access the Anchor property
                     * if the mouse is released outside of an item,
                     * but we don't want to allow that anyway
                     */
                }
                finally
                {
                    // Runs on every path, including the reflection failure, so the pressed item
                    // always ends up selected and the pending state is reset.
                    delaySelectedViewModel.Selected = true;
                    delaySelectedViewModel = null;
                }
            }
        }



        /// <summary>
        /// Removes all selected items.
        /// Invokes protected UnselectAll()-Method.
        /// </summary>
        private void ClearSelection()
        {

            // UnselectAll is looked up by name so it also works where it is not public; if no such
            // method exists, nothing is cleared.
            MethodInfo mInfo = dragControl.GetType().GetMethod("UnselectAll",
                BindingFlags.NonPublic |
                BindingFlags.Public |
                BindingFlags.Instance);
            if (mInfo != null)
            {
                mInfo.Invoke(dragControl, null);
            }

        }


        /// <summary>
        /// Set the anchor item.
        /// Invokes protected AnchorItem.set-Method via reflection.
        /// </summary>
        private void SetAnchorItem(object item)
        {
            // AnchorItem is set by reflection because it is not public on the list controls; if
            // the property is absent, the call does nothing.
            PropertyInfo mInfo = dragControl.GetType().GetProperty("AnchorItem",
                   BindingFlags.NonPublic |
                   BindingFlags.Public |
                   BindingFlags.Instance);
            if (mInfo != null)
            {
                mInfo.SetValue(dragControl, item, BindingFlags.NonPublic |
                    BindingFlags.Public |
                    BindingFlags.Instance, null, null, null);
            }
        }


        private bool DragOperatonAllowed(ViewModelBase vm)
        {
            if (vm == null || !vm.Selected || vm.RenameActive)
                return false;

            // When DragOnModifierKeys is false, a drag needs Shift, Ctrl or Alt held down.
            if (DragOnModifierKeys)
                return true;

            return Keyboard.Modifiers != ModifierKeys.None;
        }


        /// <summary>
        /// Checks if a drag operation should be initialized form a given point. If so the drag-drop-process is started.
        /// Otherwise the event is ignored.
        /// </summary>
        private void dragControl_MouseMove(object sender, MouseEventArgs e)
        {

            var hitPoint = e.GetPosition(dragControl);
            Vector diff = dragStartPoint - hitPoint;
            T targetItem = TreeHelper.FindAnchestor<T>(e.OriginalSource as DependencyObject);

            if (e.LeftButton == MouseButtonState.Pressed &&
                targetItem != null)
            {
                // dragStarted keeps one gesture from starting a second drag while the first is
                // still running.
                if (DragOperatonAllowed(targetItem.DataContext as ViewModelBase) && !dragStarted)
                {
                    // The system thresholds keep small jitter during a click from turning into a
                    // drag.
                    if (Math.Abs(diff.X) > SystemParameters.MinimumHorizontalDragDistance || Math.Abs(diff.Y) > SystemParameters.MinimumVerticalDragDistance)
                    {
                        DragStartEventArgs args = new DragStartEventArgs();
                        var action = handler.DragStart;
                        if (targetItem != null && action != null)
                        {
                            // CanExecute gets the original source while Execute gets the args, so
                            // the handler fills in Data, image and effects; only Handled = true
                            // starts the drag.
                            if (action.CanExecute(e.OriginalSource))
                                action.Execute(args);

                            if (args.Handled)
                            {
                                preview.Create(args.DragImage, args.ItemsCount, this.UseOriginalDragImageSize);

                                // DoDragDrop blocks until the drop ends, so the resets and preview
                                // cleanup below run only after the whole operation.
                                DragDrop.DoDragDrop(targetItem, args.Data, args.AllowedEffect);

                                dragStarted = false;
                                delaySelectedViewModel = null;

                                preview.Delete();
                            }
                        }
                    }
                }
            }
        }
    }
}
