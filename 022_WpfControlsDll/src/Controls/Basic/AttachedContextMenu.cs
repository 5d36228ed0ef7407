/*
 * Lets a WPF element open one of this library's ContextMenu objects when the right mouse button is
 * released over it. Setting the attached Menu hooks the element's right-button-up, Loaded and
 * Unloaded events and records the menu in a static map. The mouse handler looks the menu up in
 * that map, gives it the element's DataContext and shows it at the click's screen point. The
 * attached Enabled value is copied onto the menu's IsEnabled.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using System.Collections.Generic;

namespace WpfControlsDll.Controls.Basic
{
	public static class AttachedContextMenu
	{
		public static readonly DependencyProperty MenuProperty =
		DependencyProperty.RegisterAttached("Menu", typeof(ContextMenu), typeof(AttachedContextMenu), new UIPropertyMetadata(MenuChanged));

		public static ContextMenu GetMenu(DependencyObject obj)
		{
			return (ContextMenu)obj.GetValue(MenuProperty);
		}
		public static void SetMenu(DependencyObject obj, ContextMenu value)
		{
			obj.SetValue(MenuProperty, value);
		}

		/// <summary>
		/// An element stays in this map from the time its Menu is set until the Menu is cleared or
		/// replaced, except while the element is unloaded; it is added back when loaded again.
		/// </summary>
		private static Dictionary<FrameworkElement, ContextMenu> mapping = new Dictionary<FrameworkElement, ContextMenu>();

		/// <summary>
		/// Targets that are not FrameworkElements are ignored. The old menu is detached before the
		/// new one is attached, which also removes the map entry so the Add below does not meet an
		/// existing key when one menu replaces another.
		/// </summary>
		private static void MenuChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			FrameworkElement target = sender as FrameworkElement;
			if (target == null) return;

            if (e.OldValue != null)
            {
                ContextMenu oldCotentMenu = e.OldValue as ContextMenu;
                target.MouseRightButtonUp -= c_MouseRightButtonUp;
                target.Loaded -= target_Loaded;
                target.Unloaded -= target_Unloaded;
				// This clears the element's DataContext, which the mouse handler copied onto the
				// menu.
				oldCotentMenu.DataContext = null;
                mapping.Remove(target);
            }

			if (e.NewValue != null)
			{
				ContextMenu contextMenu = e.NewValue as ContextMenu;

				target.MouseRightButtonUp += c_MouseRightButtonUp;
				target.Loaded += target_Loaded;
				target.Unloaded += target_Unloaded;
				mapping.Add(target, contextMenu);
			}
		}

		private static void target_Loaded(object sender, RoutedEventArgs e)
		{
			FrameworkElement element = (FrameworkElement)sender;
			ContextMenu contextMenu = GetMenu(element);
			// The indexer is used rather than Add because the entry may already be present, as on
			// the first Loaded after the menu was set.
			if (contextMenu != null) mapping[element] = contextMenu;
		}

		private static void target_Unloaded(object sender, RoutedEventArgs e)
		{
			mapping.Remove((FrameworkElement)sender);
		}

		public static bool GetEnabled(DependencyObject obj)
		{
			return (bool)obj.GetValue(EnabledProperty);
		}
		public static void SetEnabled(DependencyObject obj, bool value)
		{
			obj.SetValue(EnabledProperty, value);
		}

		/// <summary>
		/// The default of true raises no callback, so a menu's IsEnabled is only changed when
		/// Enabled is set to a different value.
		/// </summary>
		public static readonly DependencyProperty EnabledProperty =
		DependencyProperty.RegisterAttached("Enabled", typeof(bool), typeof(AttachedContextMenu), new PropertyMetadata(true, (s, e) =>
		{
            ContextMenu contextMenu = null;
            // This takes effect only on a menu already attached to the element (also while it is
            // unloaded). A menu attached later keeps its own IsEnabled.
            if (mapping.TryGetValue(s as FrameworkElement, out contextMenu) || (contextMenu = GetMenu(s)) != null)
            {
	            contextMenu.IsEnabled = (bool)e.NewValue;
			}
		}));
		

		private static void c_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
		{
			FrameworkElement sen = sender as FrameworkElement;
			if (sen == null) return;

			//マウス右ボタン以外の押下は対象外
			if (e.ChangedButton != MouseButton.Right || e.RightButton != MouseButtonState.Released) return;

			// The element-relative point is converted to screen coordinates before it is passed to
			// ContextMenu.Show. For example, at 100% scaling a click at (10,5) in an element whose
			// origin is at screen (200,300) gives (210,305), truncated to int.
			Point position = e.GetPosition(sen);
			position = sen.PointToScreen(position);

			ContextMenu contextMenu = null;
			// Only elements with an entry in the map, meaning the menu is set and the element is
			// not unloaded, get a menu.
			if (mapping.TryGetValue(sen, out contextMenu))
			{
				contextMenu.DataContext = sen.DataContext;
				// Handled is set only when Show reports that the menu was actually displayed.
				e.Handled = contextMenu.Show((int)position.X, (int)position.Y);
			}
		}
	}
}
