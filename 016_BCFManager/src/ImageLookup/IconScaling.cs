/*
 * Loads button and menu images sized to the system's small-icon size. The static constructor reads
 * that size once into smallIconSize. Each lookup rounds it down to a step of 16, 20, 24 or 32,
 * picks the resource-name suffix for that step and appends it to an icon name. It then fetches
 * that entry from the BcfManagerResources resource manager. The Apply and Refresh methods take
 * arrays of name/control pairs, share one suffix across the array, and set each control's image.
 */
using System.Drawing;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace ImageLookup
{
	internal partial class IconScaling
	{
		static void InitializeInstance(object instance) { } // the base-constructor call, routed through a helper by the obfuscator
		/// <summary>
		/// Height of the system small-icon size, read only in the static constructor, so every size
		/// and suffix choice below sees the same value for the life of the process.
		/// </summary>
		private static int smallIconSize;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static float GetScaleFactor()
		{
			// Scale relative to a 16 px base, taken from the rounded step: a 24 step gives 1.5 and
			// a 20 step gives 1.25.
			return GetCurrentIconSize() / 16f;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int GetIconSizeStep()
		{
			// Thresholds are tested from largest down, so the result is the largest step not above
			// the size: 22 gives 20, 40 gives 32, and anything under 20 (even 12) gives 16.
			if (smallIconSize >= 32)
			{
				return 32;
			}
			if (smallIconSize >= 24)
			{
				return 24;
			}
			if (smallIconSize >= 20)
			{
				return 20;
			}
			return 16;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Size GetSquareIconSize()
		{
			int num = GetCurrentIconSize();
			return new Size(num, num);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string BuildIconResourceName(string iconName = "")
		{
			// The first suffix is the default for the 16 step and is replaced in the same
			// threshold order as GetIconSizeStep, so names and reported sizes agree; a size of 28
			// takes the 24 branch.
			string suffix = (string)GetStringResource(39314);
			if (smallIconSize >= 32)
			{
				suffix = (string)GetStringResource(39324);
			}
			else if (smallIconSize >= 24)
			{
				suffix = (string)GetStringResource(39334);
			}
			else if (smallIconSize >= 20)
			{
				suffix = (string)GetStringResource(39344);
			}
			// With the default empty iconName this returns the suffix alone, which the Apply
			// methods rely on to build names per item.
			return (string)ConcatStrings(iconName, suffix);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Bitmap LoadIconBitmap(string iconName = "")
		{
			object resourceManager = GetResourceManager();
			string suffix = (string)GetStringResource(39314);
			if (smallIconSize >= 32)
			{
				suffix = (string)GetStringResource(39324);
			}
			else if (smallIconSize >= 24)
			{
				suffix = (string)GetStringResource(39334);
			}
			else if (smallIconSize >= 20)
			{
				suffix = (string)GetStringResource(39344);
			}
			// ResourceManager.GetObject returns null for an unknown name, and "as Bitmap" also
			// yields null for a non-bitmap entry, so callers must handle null.
			return GetResourceObject(resourceManager, ConcatStrings(iconName, suffix)) as Bitmap;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Icon LoadIcon(string iconName = "")
		{
			object resourceManager = GetResourceManager();
			string suffix = (string)GetStringResource(39314);
			if (smallIconSize >= 32)
			{
				suffix = (string)GetStringResource(39324);
			}
			else if (smallIconSize >= 24)
			{
				suffix = (string)GetStringResource(39334);
			}
			else if (smallIconSize >= 20)
			{
				suffix = (string)GetStringResource(39344);
			}
			// Same lookup as LoadIconBitmap, but the entry must be an Icon or the result is null.
			return GetResourceObject(resourceManager, ConcatStrings(iconName, suffix)) as Icon;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void ApplyControlIcons(object icons)
		{
			ResourceManager resourceManager = (ResourceManager)GetResourceManager();
			// The suffix is computed once for the whole array, since every item uses the same size
			// step.
			string suffix = BuildIconResourceName("");
			// The argument must be an ButtonIcons.ButtonIcon array; any other type throws
			// InvalidCastException.
			ButtonIcons.ButtonIcon[] items = (ButtonIcons.ButtonIcon[])icons;
			for (int i = 0; i < items.Length; i++)
			{
				ButtonIcons.ButtonIcon item = items[i];
				Bitmap bitmap = GetResourceObject(resourceManager, ConcatStrings(item.iconName, suffix)) as Bitmap;
				// Items with no matching bitmap keep their current image and AutoSize setting;
				// only found images switch AutoSize on.
				if (bitmap != null)
				{
					SetControlAutoSize(item.control, true);
					SetButtonImage(item.control, bitmap);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void ApplyToolStripButtonIcons(object icons)
		{
			ResourceManager resourceManager = (ResourceManager)GetResourceManager();
			string suffix = BuildIconResourceName("");
			// Same pattern as ApplyControlIcons, but the controls are ToolStripItems, and a wrong
			// array type throws InvalidCastException.
			ToolStripIcons.ToolStripButtonIcon[] items = (ToolStripIcons.ToolStripButtonIcon[])icons;
			for (int i = 0; i < items.Length; i++)
			{
				ToolStripIcons.ToolStripButtonIcon item = items[i];
				Bitmap bitmap = GetResourceObject(resourceManager, ConcatStrings(item.iconName, suffix)) as Bitmap;
				if (bitmap != null)
				{
					SetToolStripItemAutoSize(item.control, true);
					SetToolStripItemImage(item.control, bitmap);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void RefreshToolStripIcons(object icons)
		{
			ResourceManager resourceManager = (ResourceManager)GetResourceManager();
			string suffix = BuildIconResourceName("");
			// Split-button entries go through the ToolStripItem setters, so their controls must
			// derive from ToolStripItem.
			SplitButtonIcons.SplitButtonIcon[] items = (SplitButtonIcons.SplitButtonIcon[])icons;
			for (int i = 0; i < items.Length; i++)
			{
				SplitButtonIcons.SplitButtonIcon item = items[i];
				Bitmap bitmap = GetResourceObject(resourceManager, ConcatStrings(item.iconName, suffix)) as Bitmap;
				if (bitmap != null)
				{
					SetToolStripItemAutoSize(item.control, true);
					SetToolStripItemImage(item.control, bitmap);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void ApplyDropDownButtonIcons(object icons)
		{
			ResourceManager resourceManager = (ResourceManager)GetResourceManager();
			string suffix = BuildIconResourceName("");
			// Drop-down entries are handled exactly like the tool-strip buttons above.
			DropDownButtonIcons.DropDownButtonIcon[] items = (DropDownButtonIcons.DropDownButtonIcon[])icons;
			for (int i = 0; i < items.Length; i++)
			{
				DropDownButtonIcons.DropDownButtonIcon item = items[i];
				Bitmap bitmap = GetResourceObject(resourceManager, ConcatStrings(item.iconName, suffix)) as Bitmap;
				if (bitmap != null)
				{
					SetToolStripItemAutoSize(item.control, true);
					SetToolStripItemImage(item.control, bitmap);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void ApplyToolStripIconsFromPairs(object icons)
		{
			ResourceManager resourceManager = (ResourceManager)GetResourceManager();
			string suffix = BuildIconResourceName("");
			// Menu item entries likewise set ToolStripItem.Image and AutoSize.
			MenuItemIcons.MenuItemIcon[] items = (MenuItemIcons.MenuItemIcon[])icons;
			for (int i = 0; i < items.Length; i++)
			{
				MenuItemIcons.MenuItemIcon item = items[i];
				Bitmap bitmap = GetResourceObject(resourceManager, ConcatStrings(item.iconName, suffix)) as Bitmap;
				if (bitmap != null)
				{
					SetToolStripItemAutoSize(item.control, true);
					SetToolStripItemImage(item.control, bitmap);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public IconScaling()
		{
			// The startup hook runs before the instance initialization helper.
			InitializeStartup();
			InitializeInstance(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static IconScaling()
		{
			// The startup hook runs before the system size is sampled.
			InitializeStartup();
			Size iconSize = GetSystemSmallIconSize();
			smallIconSize = iconSize.Height;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetCurrentIconSize()
		{
			// Returns the rounded step, not the raw system size.
			return GetIconSizeStep();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetStringResource(int id)
		{
			return ResourceLookup.ResourceLookup.GetString(id);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatStrings(object first, object second)
		{
			// string.Concat treats a null argument as empty, so a null icon name yields just the
			// suffix.
			return string.Concat((string)first, (string)second);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetResourceManager()
		{
			return BcfManagerResources.Resources.ResourceManager;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetResourceObject(object resourceManager, object name)
		{
			// The name must be a string, and an unknown name gives null rather than an exception.
			return ((ResourceManager)resourceManager).GetObject((string)name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlAutoSize(object c, bool e)
		{
			((Control)c).AutoSize = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetButtonImage(object c, object e)
		{
			((ButtonBase)c).Image = (Image)e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripItemAutoSize(object c, bool e)
		{
			((ToolStripItem)c).AutoSize = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripItemImage(object c, object e)
		{
			((ToolStripItem)c).Image = (Image)e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeStartup()
		{
			RuntimeSupport.Bootstrapper.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Size GetSystemSmallIconSize()
		{
			// SmallIconSize reflects the system's small-icon metric when this is first called.
			return SystemInformation.SmallIconSize;
		}
	}
}
