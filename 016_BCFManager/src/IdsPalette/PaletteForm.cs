/*
 * Shows a fixed-layout tool window that hosts a WPF IDSPaletteView inside a WinForms ElementHost.
 * The constructor calls InitializeRuntime, then InitializeComponent builds and lays out the empty
 * host, the title is set from localized text, and only then is the view created, zoomed to 80 and
 * attached as the host's child. When the form closes it invokes the public PaletteClosed delegate,
 * so callers are notified through that field rather than through Form.Closed. Almost every
 * property assignment goes through a static wrapper that casts object arguments to the concrete
 * type, so a wrong argument fails with InvalidCastException at run time instead of at compile
 * time.
 */
using System;
using System.Text;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Forms;
using System.Drawing;
using PRIVIVEX;
using BCF_Manager;



namespace IdsPalette
{
	internal partial class PaletteForm
		: System.Windows.Forms.Form
	{	
		static void PrepareForm(object instance) { } // the base-constructor call, routed through a helper by the obfuscator
		#region Konstruktory
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public PaletteForm(
		): base()
		{
			// Runs first, so the bootstrapper has been initialized before InitializeComponent
			// performs its string-resource and icon lookups.
			InitializeRuntime();
			PrepareForm(this);
			// InitializeComponent leaves the host's Child set to null; the palette view is
			// attached only after it is created below.
			this.InitializeComponent();
			// The form's Text is set only here, after InitializeComponent, from the localization
			// key for the palette header.
			this.ApplyLocalizedTitle();
			// The view field is assigned here, and SetZoom2 dereferences it later, so the
			// constructor must complete before any zoom change.
			idsPaletteView = new IDSPaletteView();
			// Initial zoom of 80 is applied before the view is hosted; SetZoom2 later changes it
			// through the same IDSPaletteView.SetZoom call.
			ApplyPaletteZoom(
				idsPaletteView,
				80
			);
			SetHostChild(
				this.idsPaletteViewHost,
				this.idsPaletteView
			);
			// Form.Closed fires after the form has closed, so subscribers of PaletteClosed are
			// notified only once the window is gone.
			AddClosedHandler(
				this,
				new System.EventHandler(
					this.OnFormClosed
				));
		}
		#endregion
		#region Metody publiczne
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ApplyLocalizedTitle(
		) {
			SetControlText(
				this,
				GetLocalizedText(Configuration.AppSettings.GUI_IDS_PALETTE_HEADER)
			);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetZoom2(
			int zoom
		) {
			
			// Performs no range check here; any int is passed straight to the view's SetZoom.
			this.idsPaletteView.SetZoom(zoom);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining
		)]
		private void OnFormClosed(
			object sender,
			System.EventArgs e
		) {
			// Copying the delegate to a local means the null check and the call use the same value
			// even if the field is reassigned in between.
			EventHandler handler =
				this.PaletteClosed;
			// With no subscriber, closing the form raises nothing.
			if (null == handler)
			{
				return;
			}

			// The sender is always this form and the arguments are always EventArgs.Empty.
			handler(
				this,
				System.EventArgs.Empty
			);
		}
		#endregion
		#region Metody chronione

		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining
		)]
		protected override void Dispose(
			bool disposing
		) {
			// The components container is disposed only on the explicit Dispose path (disposing
			// true) and only when it exists; base.Dispose runs in every case and disposes the
			// child controls, including the host.
			if (disposing && this.components != null)
			{
				DisposeComponent(this.components);
			}

			base.Dispose(disposing);
		}
		#endregion
		#region Metody prywatne
		/// <summary>
		/// Layout is suspended at the start and resumed with performLayout false at the end, so the
		/// property changes in between do not each trigger a layout pass. The host is docked Fill,
		/// so its 526x622 size yields to the 420x560 client area. With Dpi scaling against a 96
		/// base, a 144 DPI screen scales sizes by 144/96 = 1.5, so the width of 420 becomes 630.
		/// Maximize and minimize are disabled, the minimum size is 400x400, and the form opens
		/// centered on its parent.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void InitializeComponent(
		) {
			this.idsPaletteViewHost = new System.Windows.Forms.Integration.ElementHost();
			SuspendControlLayout(
				this);
			SetDock(
				idsPaletteViewHost,
				System.Windows.Forms.DockStyle.Fill);
			SetLocation(
				idsPaletteViewHost,
				new System.Drawing.Point(0,0));
			SetMargin(
				idsPaletteViewHost,
				new System.Windows.Forms.Padding(
								4,
								4,
								4,
								4
							));
			SetHostName(
				idsPaletteViewHost,
				GetStringResource(
								15996
							));
			SetHostSize(
				idsPaletteViewHost,
				new System.Drawing.Size(
								526,
								622
							));
			SetTabIndex(
				idsPaletteViewHost,
				0);
			SetControlText(
				idsPaletteViewHost,
				"");
			SetHostChild(
				this.idsPaletteViewHost,
				null);
			SetAutoScaleDimensions(
				this,
				new System.Drawing.SizeF(96F,96F));
			SetAutoScaleMode(
				this,
				System.Windows.Forms.AutoScaleMode.Dpi);
			SetClientSize(
				this,
				new System.Drawing.Size(
								420,
								560
							));
			AddControl(
				GetControls(
					this),
				idsPaletteViewHost);
			SetIcon(
				this,
				GetIcon());
			SetFormMargin(
				this,
				new System.Windows.Forms.Padding(
								4,
								4,
								4,
								4
							));
			SetMaximizeBox(
				this,
				false);
			SetMinimizeBox(
				this,
				false);
			SetMinimumSize(
				this,
				new System.Drawing.Size(
								400,
								400
							));
			SetFormName(
				this,
				GetStringResource(
								16036
							));
			SetStartPosition(
				this,
				System.Windows.Forms.FormStartPosition.CenterParent);
			ResumeControlLayout(
				this,
				false);
		}
		#endregion
		#region Metody wrappery

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void InitializeRuntime(
		) {
				RuntimeSupport.Bootstrapper.Initialize();
		}

		/// <summary>
		/// The casts fail with InvalidCastException for an argument that is not an IDSPaletteView.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ApplyPaletteZoom(
			object view,
			int zoom
		) {
				((IDSPaletteView)view).SetZoom(zoom);
		}

		/// <summary>
		/// A null child clears the host's content; a non-null value that is not a UIElement throws
		/// InvalidCastException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetHostChild(
			object host,
			object child
		) {
				((System.Windows.Forms.Integration.ElementHost)host).Child = ((System.Windows.UIElement)child);
		}

		/// <summary>
		/// Subscribes through Form.Closed, which runs the handler after the form has closed.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddClosedHandler(
			object form,
			object handler
		) {
				((System.Windows.Forms.Form)form).Closed += ((System.EventHandler)handler);
		}

		/// <summary>
		/// Casts the key to string and returns the localized text as object; SetControlText casts
		/// it back to string.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetLocalizedText(
			object key
		) {
			return (
				PRIVIVEX.Localization.GetText(((string)key))
			);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlText(
			object control,
			object text
		) {
				((System.Windows.Forms.Control)control).Text = ((string)text);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void DisposeComponent(
			object component
		) {
				((System.IDisposable)component).Dispose();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SuspendControlLayout(
			object control
		) {
				((System.Windows.Forms.Control)control).SuspendLayout();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetDock(
			object control,
			System.Windows.Forms.DockStyle dock
		) {
				((System.Windows.Forms.Control)control).Dock = ((System.Windows.Forms.DockStyle)dock);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetLocation(
			object control,
			System.Drawing.Point location
		) {
				((System.Windows.Forms.Control)control).Location = ((System.Drawing.Point)location);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetMargin(
			object control,
			System.Windows.Forms.Padding margin
		) {
				((System.Windows.Forms.Control)control).Margin = ((System.Windows.Forms.Padding)margin);
		}

		/// <summary>
		/// Returns the lookup result as object; SetHostName and SetFormName cast it to string, so a
		/// non-string result would throw there.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetStringResource(
			int id
		) {
			return (
				ResourceLookup.ResourceLookup.GetString(
					id
				)
			);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetHostName(
			object control,
			object name
		) {
				((System.Windows.Forms.Control)control).Name = ((string)name);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetHostSize(
			object control,
			System.Drawing.Size size
		) {
				((System.Windows.Forms.Control)control).Size = ((System.Drawing.Size)size);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetTabIndex(
			object control,
			int tabIndex
		) {
				((System.Windows.Forms.Control)control).TabIndex = ((int)tabIndex);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleDimensions(
			object container,
			System.Drawing.SizeF dimensions
		) {
				((System.Windows.Forms.ContainerControl)container).AutoScaleDimensions = ((System.Drawing.SizeF)dimensions);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleMode(
			object container,
			System.Windows.Forms.AutoScaleMode mode
		) {
				((System.Windows.Forms.ContainerControl)container).AutoScaleMode = ((System.Windows.Forms.AutoScaleMode)mode);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetClientSize(
			object form,
			System.Drawing.Size size
		) {
				((System.Windows.Forms.Form)form).ClientSize = ((System.Drawing.Size)size);
		}

		/// <summary>
		/// Returns the form's child-control collection untyped; AddControl casts it back to
		/// ControlCollection.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetControls(
			object control
		) {
			return (
				((System.Windows.Forms.Control)control).Controls
			);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddControl(
			object controls,
			object control
		) {
				((System.Windows.Forms.Control.ControlCollection)controls).Add(((System.Windows.Forms.Control)control));
		}

		/// <summary>
		/// Supplies the window icon from the shared resource class; SetIcon casts the value to
		/// System.Drawing.Icon.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetIcon(
		) {
			return (
				BcfManagerResources.Resources.Icon
			);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetIcon(
			object form,
			object icon
		) {
				((System.Windows.Forms.Form)form).Icon = ((System.Drawing.Icon)icon);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetFormMargin(
			object form,
			System.Windows.Forms.Padding margin
		) {
				((System.Windows.Forms.Form)form).Margin = ((System.Windows.Forms.Padding)margin);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetMaximizeBox(
			object form,
			bool value
		) {
				((System.Windows.Forms.Form)form).MaximizeBox = ((bool)value);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetMinimizeBox(
			object form,
			bool value
		) {
				((System.Windows.Forms.Form)form).MinimizeBox = ((bool)value);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetMinimumSize(
			object control,
			System.Drawing.Size size
		) {
				((System.Windows.Forms.Control)control).MinimumSize = ((System.Drawing.Size)size);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetFormName(
			object control,
			object name
		) {
				((System.Windows.Forms.Control)control).Name = ((string)name);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetStartPosition(
			object form,
			System.Windows.Forms.FormStartPosition position
		) {
				((System.Windows.Forms.Form)form).StartPosition = ((System.Windows.Forms.FormStartPosition)position);
		}

		/// <summary>
		/// Passing false re-enables layout without forcing an immediate layout pass.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ResumeControlLayout(
			object control,
			bool performLayout
		) {
				((System.Windows.Forms.Control)control).ResumeLayout(((bool)performLayout));
		}

		#endregion
		#region Deklaracje

		/// <summary>
		/// Disposed in Dispose only when it is non-null.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Filled to the whole client area and holds the WPF palette view as its single child.
		/// </summary>
		private System.Windows.Forms.Integration.ElementHost idsPaletteViewHost;

		private BCF_Manager.IDSPaletteView idsPaletteView;
		#endregion
		#region Zdarzenia

		/// <summary>
		/// A public delegate field rather than an event, so outside code can also replace it or
		/// invoke it directly.
		/// </summary>
		public System.EventHandler PaletteClosed;
		#endregion
	}
}
