/*
 * Shows check and radio marks on split-button drop-down items by switching each item's image
 * index, not through the item's own checked state. The initializers give the drop-down a shared
 * image list, make each item toggle its Checked flag on click and route that change to one shared
 * handler, which resets Checked to false and sets the mark image. A context menu can be cloned
 * from the drop-down, with each clone and its source linked through their Tag properties so that
 * marks stay in step. Handlers registered per item are invoked after a mark changes, unless the
 * change came from CheckMenuItem with skipHandlers set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using BcfManagerResources;

namespace BCF_Manager.ControlExtension;

public static class ToolStripExtension
{
   /// <summary>
   /// Indexes into sMenuItemImages, in the order the static constructor adds the images.
   /// </summary>
   private const int MARK_OFF_INDEX = 0;
   private const int RADIO_ON_INDEX = 1;
   private const int CHECK_ON_INDEX = 2;

   private static readonly ImageList sMenuItemImages = new();
   /// <summary>
   /// Group key to member items, plus the reverse map from item to key. Only source items are
   /// stored, never clones. Keys compare ignoring case under the current culture, so "View" and
   /// "view" name one group.
   /// </summary>
   private static Dictionary<string, ICollection<ToolStripMenuItem>> sRadioGroupsMap;
   private static Dictionary<ToolStripMenuItem, string> sRadioGroupsMapReverse;
   private static EventHandlerList                      sEventHandlerList;

   /// <summary>
   /// Re-entry guard, needed because the handler's own writes to Checked raise CheckedChanged
   /// again.
   /// </summary>
   private static bool bToolStripMenuItem_CheckedChangedInProgress;
   /// <summary>
   /// Set only for the duration of CheckMenuItem, so programmatic changes can bypass the registered
   /// handlers.
   /// </summary>
   private static bool bToolStripMenuItem_CheckedChangedSkipHandlers;

   [MethodImpl(MethodImplOptions.NoInlining)]
   static ToolStripExtension()
   {
      sRadioGroupsMap        = new Dictionary<string, ICollection<ToolStripMenuItem>>(StringComparer.CurrentCultureIgnoreCase);
      sRadioGroupsMapReverse = new Dictionary<ToolStripMenuItem, string>();

      sEventHandlerList = new EventHandlerList();

      int cw = IconResources.IconLoader.GetSmallIconDimension();
      sMenuItemImages.ImageSize = new Size(cw, cw);

      // A transparent image at index 0 lets unmarked items keep the same image space as marked
      // ones.
      Bitmap bitmap = new(cw, cw);

      using (Graphics g = Graphics.FromImage(bitmap))
         g.FillRectangle(Brushes.Transparent, 0, 0, cw, cw);

      sMenuItemImages.Images.Add(bitmap);

      sMenuItemImages.Images.Add(IconResources.IconLoader.LoadIconBitmap(global::ResourceLookup.ResourceLookup.GetString(74454)));
      sMenuItemImages.Images.Add(Resources.Icon_Check_Sign);

      bToolStripMenuItem_CheckedChangedInProgress = false;
      bToolStripMenuItem_CheckedChangedSkipHandlers = false;
   }

   [MethodImpl(MethodImplOptions.NoInlining)]
   public static void Destroy()
   {
      sMenuItemImages.Dispose();
   }

   [MethodImpl(MethodImplOptions.NoInlining)]
   public static void InitializeRadioGroup(this ToolStripSplitButton parent, string key, params ToolStripMenuItem[] menuItems)
   {
      if (menuItems == null || menuItems.Length == 0)
         return;

      // The drop-down must get the image list before InitializeCloneMenu runs, since the clone
      // copies it from there.
      parent._InitializeCloneMenu();

      // Registering the same key again replaces the item array for that group.
      sRadioGroupsMap[key] = menuItems;
      foreach (ToolStripMenuItem itr in menuItems)
      {
         itr.CheckOnClick = true;
         itr.Checked      = false;
         itr.ImageIndex   = MARK_OFF_INDEX;

         itr.CheckedChanged += _CheckedChanged;

         sRadioGroupsMapReverse[itr] = key;
      }
   }

   [MethodImpl(MethodImplOptions.NoInlining)]
   public static void InitializeCheckItems(this ToolStripSplitButton parent, params ToolStripMenuItem[] menuItems)
   {
      if (menuItems == null || menuItems.Length == 0)
         return;

      parent._InitializeCloneMenu();

      foreach (ToolStripMenuItem itr in menuItems)
      {
         itr.CheckOnClick = true;
         itr.Checked      = false;
         itr.ImageIndex   = MARK_OFF_INDEX;

         itr.CheckedChanged += _CheckedChanged;
      }
   }

   [MethodImpl(MethodImplOptions.NoInlining)]
   private static void _InitializeCloneMenu(this object c)
   {
      // Any argument that is not a ToolStripDropDownItem makes this cast throw.
      ToolStripDropDown menuStrip = ((ToolStripDropDownItem)c).DropDown;

      // Matching the scaling size to the image size keeps the marks from being rescaled.
      menuStrip.ImageScalingSize = sMenuItemImages.ImageSize;
      menuStrip.ImageList        = sMenuItemImages;
   }

   [MethodImpl(MethodImplOptions.NoInlining)]
   public static void InitializeCloneMenu(this ContextMenuStrip menuStrip, ToolStripSplitButton source)
   {
      // A menu that already has items is left as it is, so the clone is built only once.
      if (menuStrip.Items.Count != 0)
         return;

      menuStrip.ImageList = source.DropDown.ImageList;

      foreach (ToolStripItem item in source.DropDownItems)
      {
         ToolStripSeparator? separator = item as ToolStripSeparator;
         if (separator != null)
         {
            ToolStripSeparator newSeparator = new();

            newSeparator.Available = separator.Available;

            menuStrip.Items.Add(newSeparator);
            continue;
         }

         ToolStripMenuItem? menuItem = item as ToolStripMenuItem;
         if (menuItem != null)
         {
            ToolStripMenuItem newMenuItem = new();

            // The source name plus a resource suffix gives the clone a distinct name.
            newMenuItem.Name = menuItem.Name + global::ResourceLookup.ResourceLookup.GetString(74476);

            newMenuItem.Text          = menuItem.Text;
            newMenuItem.ToolTipText   = menuItem.ToolTipText;
            newMenuItem.Size          = menuItem.Size;

            newMenuItem.Available = menuItem.Available;
            newMenuItem.ImageIndex = menuItem.ImageIndex;

            newMenuItem.CheckOnClick = menuItem.CheckOnClick;

            newMenuItem.CheckedChanged += _CheckedChanged;

            // These links let each side find its twin. The source item's previous Tag is
            // overwritten.
            newMenuItem.Tag = menuItem;
            menuItem.Tag    = newMenuItem;

            menuStrip.Items.Add(newMenuItem);
         }
      }
   }

   [MethodImpl(MethodImplOptions.NoInlining)]
   public static void CheckMenuItem(this ToolStripMenuItem menuItem, bool check = true, bool skipHandlers = true)
   {
      // A radio item is marked through the handler. Checked is always false after the handler
      // runs, so setting it to true raises CheckedChanged. Passing check = false leaves a radio
      // item unchanged.
      bToolStripMenuItem_CheckedChangedSkipHandlers = skipHandlers;
      if (sRadioGroupsMapReverse.TryGetValue(menuItem, out string? key))
      {
         if (check)
            menuItem.Checked = true;
      }
      else
      {
         // A check item's mark is written directly. No event is raised, so its clone is
         // updated here as well.
         menuItem.Checked    = false;
         menuItem.ImageIndex = check ? CHECK_ON_INDEX : MARK_OFF_INDEX;
         if (menuItem.Tag is ToolStripMenuItem twinMenuItem)
            twinMenuItem.ImageIndex = menuItem.ImageIndex;
      }
      bToolStripMenuItem_CheckedChangedSkipHandlers = false;
   }

   [MethodImpl(MethodImplOptions.NoInlining)]
   public static bool IsMenuItemChecked(this ToolStripMenuItem menuItem)
   {
      // The mark image is the real state. Index 1 (radio) or 2 (check) counts as checked.
      return 0 != menuItem.ImageIndex;
   }

   [MethodImpl(MethodImplOptions.NoInlining)]
   public static void AddItemCheckedChangedEventHandler(this ToolStripMenuItem key, ToolStripItemClickedEventHandler handler)
   {
      // EventHandlerList combines repeated handlers added for the same item, and all of them are
      // invoked together.
      sEventHandlerList.AddHandler(key, handler);
   }

   [MethodImpl(MethodImplOptions.NoInlining)]
   private static void _CheckedChanged(object? sender, object? e)
   {
      if (bToolStripMenuItem_CheckedChangedInProgress)
         return;

      bToolStripMenuItem_CheckedChangedInProgress = true;

      ToolStripMenuItem? clickedMenuItem = sender as ToolStripMenuItem;
      if (clickedMenuItem != null)
      {
         // A clone is not in the reverse map, so its group is looked up through the source item in
         // its Tag.
         string? groupKey = string.Empty;
         if (!sRadioGroupsMapReverse.TryGetValue(clickedMenuItem, out groupKey))
         {
            ToolStripMenuItem? sourceMenuItem = clickedMenuItem.Tag as ToolStripMenuItem;
            if (sourceMenuItem != null)
               sRadioGroupsMapReverse.TryGetValue(sourceMenuItem, out groupKey);
         }

         // An empty or whitespace group key is treated as a plain check item.
         if (string.IsNullOrWhiteSpace(groupKey))
         {
            clickedMenuItem.Checked    = false;
            // This toggles the mark: 2 becomes 0 and 0 becomes 2. Setting Checked to false first
            // clears the flag that the click set.
            clickedMenuItem.ImageIndex = clickedMenuItem.ImageIndex != MARK_OFF_INDEX ? MARK_OFF_INDEX : CHECK_ON_INDEX;

            ToolStripMenuItem? twinMenuItem = clickedMenuItem.Tag as ToolStripMenuItem;
            if (twinMenuItem != null)
            {
               twinMenuItem.Checked    = clickedMenuItem.Checked;
               twinMenuItem.ImageIndex = clickedMenuItem.ImageIndex;
            }
         }
         else
         {
            // Every member of the group and its clone is unmarked first. If the click came from a
            // clone, its source is among the members, so its clone is reset as well.
            foreach (ToolStripMenuItem itr in sRadioGroupsMap[groupKey])
            {
               itr.Checked    = false;
               itr.ImageIndex = MARK_OFF_INDEX;

               ToolStripMenuItem? itrMenuItem = itr.Tag as ToolStripMenuItem;
               if (itrMenuItem != null)
               {
                  itrMenuItem.Checked    = itr.Checked;
                  itrMenuItem.ImageIndex = itr.ImageIndex;
               }
            }

            // For a clone, the Tag points to its source, so the source is marked too.
            clickedMenuItem.Checked    = false;
            clickedMenuItem.ImageIndex = RADIO_ON_INDEX;

            ToolStripMenuItem? radpMenuItem = clickedMenuItem.Tag as ToolStripMenuItem;
            if (radpMenuItem != null)
            {
               radpMenuItem.Checked    = clickedMenuItem.Checked;
               radpMenuItem.ImageIndex = clickedMenuItem.ImageIndex;
            }
         }

         if (!bToolStripMenuItem_CheckedChangedSkipHandlers)
         {
            ToolStripItemClickedEventHandler? baseClickEventHandler = sEventHandlerList[clickedMenuItem] as ToolStripItemClickedEventHandler;
            if (baseClickEventHandler != null)
            {
               baseClickEventHandler(clickedMenuItem, new ToolStripItemClickedEventArgs(clickedMenuItem));
            }
            else
            {
               // A clone normally has no handler of its own, so the handler registered for its
               // source runs, with the source passed as sender and as the item.
               ToolStripMenuItem? ownerMenuItem = clickedMenuItem.Tag as ToolStripMenuItem;
               if (ownerMenuItem != null)
               {
                  ToolStripItemClickedEventHandler? ownerClickEventHandler = sEventHandlerList[ownerMenuItem] as ToolStripItemClickedEventHandler;
                  if (ownerClickEventHandler != null)
                     ownerClickEventHandler(ownerMenuItem, new ToolStripItemClickedEventArgs(ownerMenuItem));
               }
            }
         }
      }

      bToolStripMenuItem_CheckedChangedInProgress = false;
   }
}
