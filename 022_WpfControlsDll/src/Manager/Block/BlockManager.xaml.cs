/*
 * Toolbar-topped panel for managing block references. It embeds a BlockControl and fills the
 * default toolstrip group with buttons for new and defined internal references, loading and
 * managing external references, and a toggle for automatic reload of internal references. Clicks
 * are mapped from the button's command id back to ToolStripCommands and run as commands through
 * the BlockManagerViewModel found in DataContext. When DataContext changes, the panel moves its
 * PropertyChanged and selection handlers from the old view model to the new one, so the toggle
 * mirrors AutoReloadBlock and each selection change refreshes the toolstrip items. The toolstrip
 * is not shown when SystemUtil.IsGbr() is true.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using System.Drawing;

using utilUIDotNet.Controls.Basic;

using Cutil2dll;
using CutilDotNet.Translation;
using TrtMsg = CutilDotNet.Translation.TrtMsg;

using WpfControlsDll.util;
using WpfControlsDll.Manager.Block.ViewModel;


namespace WpfControlsDll.Manager.Block
{
    public class BlockManager : WpfControlsDll.Controls.ToolBarControl
    {
        /// <summary>
        /// Cast to int as each button's command id and cast back in ToolStripItem_Clicked and
        /// BlockManagerViewModel_PropertyChanged, so both sides use the same values.
        /// </summary>
        private enum ToolStripCommands
        {
            NewReference,
            DefineReference,
            OpenExternReference,
            ExternReferenceParameters,
            AutoReloadReferences
        }
        private BlockControl                        block;
        private CadResourceImageList                imageList = new CadResourceImageList();
        /// <summary>
        /// Never assigned, so the group id is 0; all buttons are added to and shown from that
        /// group.
        /// </summary>
        private int                                 commandGroupDefault;

        public BlockManager()
        {
            // The BlockControl is built in code and loaded with its XAML before being added to the
            // content panel.
            block = new BlockControl();
            block.InitializeComponent();
            content.Children.Add(block);

            // The host is fixed at 35 units while the strip's height follows the DPI-scaled button
            // plus border size.
            toolStripHost.Height = 35;
            System.Drawing.Size size = utilUIDotNet.utilUI.DpiScale.ScaledSize(utilUIDotNet.utilUI.ToolButtonSize + utilUIDotNet.utilUI.ToolBorderSize);
            toolStrip.Height = size.Height;


            ControlToolStrip.ControlToolStripItemGroup group = toolStrip.GetToolStripItemGroup(commandGroupDefault);
            // Each entry pairs a ToolStripCommands id with an icon from the image list, text from
            // TrtMsg, the shared click handler and an optional can-execute handler.
            group.AddToolStripItem(new ControlToolStripButtonData(
                (int)ToolStripCommands.NewReference, imageList["ass_block_add_"], "",
                TrtMsg.Get(TrtMsg.Group.global, 10417, "Neue Referenz"),//Create a new internal reference
                ToolStripItem_Clicked, null));

            group.AddToolStripItem(new ControlToolStripButtonData(
                (int)ToolStripCommands.DefineReference, imageList["ass_block_define_"], "",
                TrtMsg.Get(TrtMsg.Group.global, 10539, "Referenz definieren"),//Define as Internal Assembly
                ToolStripItem_Clicked, null));

            group.AddToolStripItem(new ControlToolStripSeparatorData());

            // Only this button passes a can-execute handler, and that handler always returns true.
            group.AddToolStripItem(new ControlToolStripButtonData(
                (int)ToolStripCommands.OpenExternReference, imageList["open_ext_ref_"], "",
                    TrtMsg.Get(TrtMsg.Group.global, 9448, "Externe Referenz laden"),//Extern Block/Drawing laden
                    ToolStripItem_Clicked, ToolStripItem_CanExecute));


            group.AddToolStripItem(new ControlToolStripButtonData(
                (int)ToolStripCommands.ExternReferenceParameters, imageList["ass_ext_params_"], "",
                    TrtMsg.Get(TrtMsg.Group.global, 9731, "Externe Referenzen verwalten"), // Externe Referenzen verwalten
                    ToolStripItem_Clicked, null));

            group.AddToolStripItem(new ControlToolStripSeparatorData());

            // Toggle entry whose Checked state is later synced from the view model's
            // AutoReloadBlock in BlockManagerViewModel_PropertyChanged.
            group.AddToolStripItem(new ControlToolStripButtonToggleData(
                (int)ToolStripCommands.AutoReloadReferences, imageList["ass_auto_update_block_"], "",
                TrtMsg.Get(TrtMsg.Group.global, 10788, "Interne Referenzen automatisch aktualisieren"),   // Auto reload internal references
                0, true, ToolStripItem_Clicked, null));

            ShowToolStripGroup(commandGroupDefault);

            // Handlers follow DataContext: they are hooked on the new view model and unhooked from
            // the old one, so a replaced view model no longer drives this panel.
            DataContextChanged += delegate (object sender, DependencyPropertyChangedEventArgs e)
            {
                BlockManagerViewModel viewModel       = e.NewValue as BlockManagerViewModel;
                BlockManagerViewModel oldViewModel    = e.OldValue as BlockManagerViewModel;

                if (viewModel != null)
                {
                    viewModel.PropertyChanged += BlockManagerViewModel_PropertyChanged;
                    viewModel.BlockCollection.BindingCollection.SelectionChanged += viewModel_SelectionChanged;
                }

                if (oldViewModel != null)
                {
                    oldViewModel.PropertyChanged -= BlockManagerViewModel_PropertyChanged;
                    oldViewModel.BlockCollection.BindingCollection.SelectionChanged -= viewModel_SelectionChanged;
                }
            };
        }

        private void ShowToolStripGroup(int group)
        {
            // Don't show toolstrip in gbr
            if (!SystemUtil.IsGbr())
            {
                toolStrip.ShowToolStrip(group);
            }            
        }

        private void BlockManagerViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only AutoReloadBlock is mirrored: the toggle's Checked is set from the view model,
            // then the group is shown again.
            if (e.PropertyName == "AutoReloadBlock")
            {
                ControlToolStripButtonToggleData data = toolStrip.GetToolStripItemGroup(commandGroupDefault).GetToolStripItem((int)ToolStripCommands.AutoReloadReferences) as ControlToolStripButtonToggleData;
                if (data != null)
                {
                    data.Checked = ViewModel.AutoReloadBlock;
                    ShowToolStripGroup(commandGroupDefault);
                }
            }
        }

        private void viewModel_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Re-evaluates all toolstrip items whenever the block selection changes.
            toolStrip.UpdateToolStripItems(toolStrip.Items);
        }

        private BlockManagerViewModel ViewModel
        {
            get
            {
                return DataContext as BlockManagerViewModel;
            } 
        }

        private void ToolStripItem_Clicked (ControlToolStripItemData sender)
        {
            // Every case except default needs a BlockManagerViewModel as DataContext, read fresh
            // from DataContext on each click.
            switch((ToolStripCommands)sender.Command)
            {
                default:
                    break;

                case ToolStripCommands.NewReference:
                    ViewModel.ExecuteCommand(ViewModel.BlockCollection.NewCommand);
                    break;

                case ToolStripCommands.DefineReference:
                    ViewModel.ExecuteCommand(ViewModel.BlockCollection.DefineCommand);
                    break;

                case ToolStripCommands.OpenExternReference:
                    ViewModel.ExecuteCommand(ViewModel.ExternCollection.InsertCommand);                    
                    break;

                case ToolStripCommands.ExternReferenceParameters:
                    ViewModel.ExecuteCommand(ViewModel.ExternCollection.OpenParameters);
                    break;

                case ToolStripCommands.AutoReloadReferences:
                    // The toggle's Checked value is passed along as the command parameter of
                    // SetAutoReloadBlockCommand.
                    ControlToolStripButtonToggleData buttonData = sender as ControlToolStripButtonToggleData;
                    if (buttonData != null)
                        ViewModel.ExecuteCommand(ViewModel.BlockCollection.SetAutoReloadBlockCommand, buttonData.Checked);
                    break;

            }
        }

        private bool ToolStripItem_CanExecute(ControlToolStripItemData sender)
        {
            return true;
        }

        /// <summary>
        /// Passes the native handle straight to the embedded BlockControl.
        /// </summary>
        public void SetAssemblyMgrControl(IntPtr handle)
        {
            block.SetAssemblyMgrControl(handle);
        }
    }
}
