/*
 * Wraps a Windows Forms ToolStripMenuItem, held in Source, inside a WPF ItemsControl so that menu
 * items can be declared and bound from WPF. Text, Image, Checked, CheckOnClick and Emphasize each
 * push their new value into Source from their dependency-property callbacks. Source's
 * CheckedChanged writes the check state back into Checked. Init builds the Windows Forms drop-down
 * depth first from the WPF Items and hooks that check sync. RaiseClickEvent raises the routed
 * Click and then runs Command, while TestVisible and SourceVisible hide an item whose command
 * cannot execute.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using utilUIDotNet.Controls;
using WpfControlsDll.util;

namespace WpfControlsDll.Controls.Basic
{
    public class ContextMenuItem : ItemsControl, IContextMenuItem, ICommandSource
    {
        #region プロパティ
        // もはやWPFの作りではないが、ContextMenuをそのまま使うにはソースが足りないため、このラッパークラスで対応。

        #region Click

        // Click Event
        public static readonly RoutedEvent ClickEvent =
            EventManager.RegisterRoutedEvent("Click", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(ContextMenuItem));

        /// <summary>
        /// CommandプロパティによるCommand実行を変更するためにクリックイベントを保持する
        /// </summary>
        [Category("Behavior")]
        public event RoutedEventHandler Click
        {
            // Handlers go into WPF's routed-event store, so they run when RaiseClickEvent raises
            // ClickEvent and the event then bubbles to ancestors.
            add { AddHandler(ClickEvent, value); }
            remove { RemoveHandler(ClickEvent, value); }
        }

        public ContextMenuItem()
        {
            // The subscription lasts for the item's lifetime, so every DataContext change makes
            // Command recompute its value.
            DataContextChanged += ContextMenuItem_DataContextChanged;
        }

        public void RaiseClickEvent()
        {
            // Click Event Raise
            RoutedEventArgs args = new RoutedEventArgs(ClickEvent);
            // Click handlers run first, so a handler can still change Command or CommandParameter
            // before the check below reads them.
            RaiseEvent(args);

            // The command runs only when one is set and CanExecute returns true for the current
            // CommandParameter. Otherwise only the Click event is raised.
            if (Command != null &&
                Command.CanExecute(CommandParameter))
            {
                Command.Execute(CommandParameter);
            }
        }
        #endregion

        #region Commandプロパティ

        // CommandProperty
        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.Register("Command", typeof(ICommand), typeof(ContextMenuItem)
            , new PropertyMetadata(
                (s, e) =>
                {
                })
            );

        /// <summary>
        ///  Commandプロパティ
        /// </summary>
        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        /// <summary>
        /// データコンテキストが変化したタイミングで一度だけ更新する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ContextMenuItem_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // InvalidateProperty makes WPF recompute Command's effective value, so a binding on
            // Command is evaluated again against the new DataContext.
            InvalidateProperty(CommandProperty);
        }

        /// <summary>
        /// The explicit ICommandSource members forward to the dependency properties, so WPF command
        /// code sees the same values that bindings set.
        /// </summary>
        ICommand ICommandSource.Command
        {
            get
            {
                return Command;
            }
        }

        object ICommandSource.CommandParameter
        {
            get
            {
                return CommandParameter;
            }
        }

        IInputElement ICommandSource.CommandTarget
        {
            get
            {
                return CommandTarget;
            }
        }

        #endregion
        #region CommandParameterプロパティ

        // CommandParameterProperty
        public static readonly DependencyProperty CommandParameterProperty =
            DependencyProperty.Register("CommandParameter", typeof(object), typeof(ContextMenuItem)
            , new PropertyMetadata(
                (s, e) =>
                {
                })
            );

        /// <summary>
        ///  CommandParameterプロパティ
        /// </summary>
        public object CommandParameter
        {
            get { return GetValue(CommandParameterProperty); }
            set { SetValue(CommandParameterProperty, value); }
        }

        #endregion
        #region CommandTargetプロパティ

        // CommandTargetProperty
        public static readonly DependencyProperty CommandTargetProperty =
            DependencyProperty.Register("CommandTarget", typeof(IInputElement), typeof(ContextMenuItem)
            , new PropertyMetadata(
                (s, e) =>
                {
                })
            );

        /// <summary>
        ///  CommandTargetプロパティ
        /// </summary>
        public IInputElement CommandTarget
        {
            get { return (IInputElement)GetValue(CommandTargetProperty); }
            set { SetValue(CommandTargetProperty, value); }
        }

        #endregion
        #region Textプロパティ

        // TextProperty
        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register("Text", typeof(string), typeof(ContextMenuItem)
            , new PropertyMetadata(
                (s, e) =>
                {
                    ContextMenuItem menuItem = s as ContextMenuItem;
                    if (menuItem != null)
                    {
                        // Reading Source here creates the Windows Forms item on first use, so
                        // setting any of these properties is enough to bring it into being.
                        menuItem.Source.Text = e.NewValue as string;
                    }
                })
            );

        /// <summary>
        ///  Textプロパティ
        /// </summary>
        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        #endregion
        #region Imageプロパティ

        // ImageProperty
        public static readonly DependencyProperty ImageProperty =
            DependencyProperty.Register("Image", typeof(string), typeof(ContextMenuItem)
            , new PropertyMetadata(
                (s, e) =>
                {
                    ContextMenuItem menuItem = s as ContextMenuItem;
                    if (menuItem != null)
                    {
                        // The Image string is not a path but a key into imageList, and the image
                        // found under it becomes Source's image.
                        menuItem.Source.Image = menuItem.imageList[e.NewValue as string];
                    }
                })
            );

        /// <summary>
        /// Each item has its own image list. Field initializers run before any property can be set,
        /// so the Image callback always finds the list in place.
        /// </summary>
        CadResourceImageList imageList = new CadResourceImageList();

        /// <summary>
        ///  Imageプロパティ
        /// </summary>
        public string Image
        {
            get { return (string)GetValue(ImageProperty); }
            set { SetValue(ImageProperty, value); }
        }

        #endregion
        #region Checkedプロパティ

        // CheckedProperty
        public static readonly DependencyProperty CheckedProperty =
            DependencyProperty.Register("Checked", typeof(bool), typeof(ContextMenuItem)
            , new PropertyMetadata(
                false,
                (s, e) =>
                {
                    ContextMenuItem menuItem = s as ContextMenuItem;
                    if (menuItem != null)
                    {
                        // When the new value came from Source_CheckedChanged, Source already holds
                        // it, so this write leaves Source unchanged.
                        menuItem.Source.Checked = (bool)e.NewValue;
                    }
                })
            );

        /// <summary>
        ///  Checkedプロパティ
        /// </summary>
        public bool Checked
        {
            get { return (bool)GetValue(CheckedProperty); }
            set { SetValue(CheckedProperty, value); }
        }

        #endregion
        #region CheckOnClickプロパティ

        // CheckOnClickProperty
        public static readonly DependencyProperty CheckOnClickProperty =
            DependencyProperty.Register("CheckOnClick", typeof(bool), typeof(ContextMenuItem)
            , new PropertyMetadata(
                false,
                (s, e) =>
                {
                    ContextMenuItem menuItem = s as ContextMenuItem;
                    if (menuItem != null)
                    {
                        // With CheckOnClick on, Windows Forms toggles the check itself on a click,
                        // and the new state flows back through Source_CheckedChanged.
                        menuItem.Source.CheckOnClick = (bool)e.NewValue;
                    }
                })
            );

        /// <summary>
        ///  CheckOnClickプロパティ
        /// </summary>
        public bool CheckOnClick
        {
            get { return (bool)GetValue(CheckOnClickProperty); }
            set { SetValue(CheckOnClickProperty, value); }
        }

        #endregion
        #region Emphasizeプロパティ

        // EmphasizeProperty
        public static readonly DependencyProperty EmphasizeProperty =
            DependencyProperty.Register("Emphasize", typeof(bool), typeof(ContextMenuItem)
            , new PropertyMetadata(
                false,
                (s, e) =>
                {
                    ContextMenuItem menuItem = s as ContextMenuItem;
                    if (menuItem != null)
                    {
                        // Only the style is swapped. For example, true with a 9-point font gives a
                        // new 9-point Bold font of the same name, and false turns it back to
                        // Regular.
                        System.Drawing.FontStyle fontStyle = (bool)e.NewValue ? System.Drawing.FontStyle.Bold : System.Drawing.FontStyle.Regular;
                        menuItem.Source.Font =
                            new System.Drawing.Font(menuItem.Source.Font.Name, menuItem.Source.Font.SizeInPoints, fontStyle);
                    }
                })
            );

        /// <summary>
        ///  Emphasizeプロパティ
        /// </summary>
        public bool Emphasize
        {
            get { return (bool)GetValue(EmphasizeProperty); }
            set { SetValue(EmphasizeProperty, value); }
        }

        #endregion
        #region Sourceプロパティ

        /// <summary>
        /// Backing field for Source. It stays null until the getter first runs.
        /// </summary>
        ControlToolStripMenuItem source;

        /// <summary>
        ///  動的に取得した内容を画面に反映する用
        /// </summary>
        public ControlToolStripMenuItem Source
        {
            get
            {
                if (source == null)
                {
                    // Tag points back to this wrapper, so code that holds only the Windows Forms
                    // item can reach the WPF item.
                    source = new ControlToolStripMenuItem()
                    {
                        Tag = this
                    };
                }

                return source;
            }
        }

        /// <summary>
        /// The interface hands out the same instance, typed as a plain ToolStripItem.
        /// </summary>
        System.Windows.Forms.ToolStripItem IContextMenuItem.Source => Source;

        #endregion
        #endregion
        #region IContextMenuItemのメソッド

        /// <summary>
        /// A null Command counts as runnable, so items without a command stay shown. An item whose
        /// CanExecute returns false is hidden.
        /// </summary>
        void IContextMenuItem.TestVisible()
        {
            // コマンドが実行できなければ、非表示とする
            bool visible = Command == null || Command.CanExecute(CommandParameter);
            source.Visible = visible;
        }

        /// <summary>
        /// The getter reports what TestVisible would set, not Source.Visible. The setter writes
        /// Source.Visible directly, so reading after setting false can still return true.
        /// </summary>
        bool IContextMenuItem.SourceVisible { get => Command == null || Command.CanExecute(CommandParameter); set => Source.Visible = value; }

        /// <summary>
        /// Cast throws InvalidCastException if any child in Items does not implement
        /// IContextMenuItem. Each child's Init runs before its Source is returned, so deeper levels
        /// are complete when they are added. Each call appends the children again and adds another
        /// CheckedChanged handler.
        /// </summary>
        void IContextMenuItem.Init()
        {
            ((System.Windows.Forms.ToolStripDropDownItem)this.Source).DropDownItems.AddRange(
                 Items.Cast<IContextMenuItem>()
                 .Select(c =>
                 {
                     ((IContextMenuItem)c).Init();  // DropDownItem構築

                     return ((IContextMenuItem)c).Source; // 構築後にアイテムを設定するため
                 }).ToArray());

            // This hook is what lets a check toggled by CheckOnClick reach the Checked property
            // and its bindings.
            this.Source.CheckedChanged += Source_CheckedChanged;
        }

        #endregion

        #region Checked変更時
        /// <summary>
        /// Writing Checked fires the Checked callback, which sets Source.Checked to the value it
        /// already holds, so the round trip stops there.
        /// </summary>
        void Source_CheckedChanged(object sender, System.EventArgs e)
        {
            // Sourceのチェック感があればDependncyPropertyへも反映する
            this.Checked = this.Source.Checked;
        }
    }
    #endregion
}
