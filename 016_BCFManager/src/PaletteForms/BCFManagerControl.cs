/*
 * Hosts a WPF IDS palette view inside a Windows Forms window and reports the window's closing to
 * listeners through PaletteClosed. The constructor builds the empty host, sets the localized
 * title, creates the view at zoom 80 and only then attaches it to the host. Later zoom changes go
 * through SetPaletteZoom to that same view. A separate tool strip class makes the first click on
 * an inactive window act on its buttons.
 */
#pragma warning disable CS1591, CS1573, CS0419, CS0169, CS0649, CS8981

using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using AppConfiguration;

namespace PaletteForms
{
	internal class IdsPaletteForm : Form
	{
		/// <summary>
		/// The one view created in the constructor; SetPaletteZoom reaches it through this field.
		/// </summary>
		private BCF_Manager.IDSPaletteView idsPaletteView;

		/// <summary>
		/// A public delegate field, not an event, so callers can also overwrite it; it is raised
		/// after closing, with this form as sender.
		/// </summary>
		public EventHandler PaletteClosed;

		private IContainer components;

		private ElementHost idsPaletteViewHost;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public IdsPaletteForm()
		{
			// Must come first: it creates idsPaletteViewHost with no child, which SetHostChild
			// fills below.
			InitializeComponent();
			ApplyLocalizedText();
			idsPaletteView = new BCF_Manager.IDSPaletteView();
			// Zoom is set before the view is attached, so it appears at 80 from the start.
			SetZoomLevel(idsPaletteView, 80);
			SetHostChild(idsPaletteViewHost, idsPaletteView);
			this.Closed += new EventHandler(OnClosed);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ApplyLocalizedText()
		{
			base.Text = (string)GetLocalizedText(AppSettings.GUI_IDS_PALETTE_HEADER);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetPaletteZoom(int zoom)
		{
			SetZoomLevel(idsPaletteView, zoom);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnClosed(object sender, EventArgs e)
		{
			this.PaletteClosed?.Invoke(this, EventArgs.Empty);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// components can be null, so it is disposed only when set, while base.Dispose runs in
			// every case.
			if (disposing && components != null)
			{
				DisposeComponents(components);
			}
			base.Dispose(disposing);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			idsPaletteViewHost = new ElementHost();
			this.SuspendLayout();
			idsPaletteViewHost.Dock = DockStyle.Fill;
			idsPaletteViewHost.Location = new Point(0, 0);
			idsPaletteViewHost.Margin = new Padding(4, 4, 4, 4);
			idsPaletteViewHost.Name = (string)GetResourceString(16030);
			idsPaletteViewHost.Size = new Size(526, 622);
			idsPaletteViewHost.TabIndex = 0;
			idsPaletteViewHost.Text = "";
			idsPaletteViewHost.Child = null;
			this.AutoScaleDimensions = new SizeF(96f, 96f);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.ClientSize = new Size(420, 560);
			this.Controls.Add(idsPaletteViewHost);
			this.Icon = BcfManagerResources.Resources.Icon;
			this.Margin = new Padding(4, 4, 4, 4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new Size(400, 400);
			this.Name = (string)GetResourceString(16070);
			this.StartPosition = FormStartPosition.CenterParent;
			this.ResumeLayout(performLayout: false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeComponents(object disposable)
		{
			((IDisposable)disposable).Dispose();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetLocalizedText(object key)
		{
			return PRIVIVEX.Localization.GetText((string)key);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetZoomLevel(object view, int zoom)
		{
			((BCF_Manager.IDSPaletteView)view).SetZoom(zoom);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetHostChild(object host, object child)
		{
			((ElementHost)host).Child = (System.Windows.UIElement)child;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetResourceString(int num)
		{
			return MessageCatalog.StringTable.K33uONRDcH(num);
		}
	}
}
namespace soMpdv8ZL7WtbsakRvf
{
	internal class ClickThroughToolStrip : ToolStrip
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void WndProc(ref Message m)
		{
			// The base handler runs first so m.Result already holds its answer when it is checked
			// here.
			base.WndProc(ref m);
			// WM_MOUSEACTIVATE: turn "activate and eat" into "activate" so the first click is handled.
			if (m.Msg == 33 && IsSameHandle(m.Result, ToIntPtr(2L)))
			{
				m.Result = ToIntPtr(1L);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static IntPtr ToIntPtr(long num)
		{
			return (IntPtr)num;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsSameHandle(IntPtr num, IntPtr num2)
		{
			return num == num2;
		}
	}
}
