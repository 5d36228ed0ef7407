/*
 * A compact WinForms panel that shows an issue's description beside a snapshot preview. Assigning
 * Issue fills the description label, adds a tooltip with the full text when it does not fit, and
 * loads the issue's default snapshot into the picture box, falling back to an empty tile.
 * ReflowLayout keeps the picture pinned at a set distance from the right edge and sizes the
 * description to fill the space on its left. It runs on resize, padding change and width settings,
 * but is skipped while the constructor is still building the child controls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using BCF_Manager.IssueModels;
using BCF_Manager.UiHelpers;
using BcfManagerResources;
using Configuration;
using Interop.Streams;

namespace BCF_Manager
{
	public class UcQuickIssueInfo : UserControl
	{
		/// <summary>
		/// Static keys into the inherited Events list, so the custom events need no per-instance
		/// delegate fields.
		/// </summary>
		private static readonly object EVENT_SHOW_LARGE_SNAPSHOT;

		private static readonly object EVENT_SHOW_VIEWPOINT_INFO;

		/// <summary>
		/// Blocks ReflowLayout while the constructor runs, because setting sizes in
		/// InitializeComponent raises resize before the widths have been captured.
		/// </summary>
		private bool mIsInitializing = true;

		private int mSnapshotImageWidth;

		/// <summary>
		/// Gap in pixels between the picture's right edge and the client area's right edge.
		/// </summary>
		private int mSnapshotImageRight;

		private NativeObject mIssue;

		private IContainer components;

		private Label lblDescriptionLabel;

		private Label lblDescriptionText;

		private ToolTip toolTipController;

		private UcPictureBoxWithTools pictPreview;

		private static StringFormat smTooltipMesureStringFormat;

		public event EventHandler ShowLargeSnapshotClick
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				base.Events.AddHandler(EVENT_SHOW_LARGE_SNAPSHOT, value);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				base.Events.RemoveHandler(EVENT_SHOW_LARGE_SNAPSHOT, value);
			}
		}

		public event EventHandler ShowViewpointInfoClick
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				base.Events.AddHandler(EVENT_SHOW_VIEWPOINT_INFO, value);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				base.Events.RemoveHandler(EVENT_SHOW_VIEWPOINT_INFO, value);
			}
		}

		public int SnapshotImageWidth
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return mSnapshotImageWidth;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// Zero, negative and unchanged widths are ignored, so no reflow happens for them.
				if (value > 0 && value != mSnapshotImageWidth)
				{
					mSnapshotImageWidth = value;
					ReflowLayout();
				}
			}
		}

		public int SnapshotImageRight
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return mSnapshotImageRight;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// Unlike the width, zero is accepted here, which puts the picture flush with the
				// right edge.
				if (value >= 0 && value != mSnapshotImageRight)
				{
					mSnapshotImageRight = value;
					ReflowLayout();
				}
			}
		}

		internal NativeObject Issue
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return mIssue;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// Repopulates on every assignment, even when the same issue is set again.
				mIssue = value;
				PopulateDisplay();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public UcQuickIssueInfo()
		{
			mIsInitializing = true;
			InitializeComponent();
			// Captures the designer layout as the starting width and right gap. With the designer
			// sizes, the right gap is 344 minus 343, which is 1.
			ResetImageDimensions();
			mIsInitializing = false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ResetImageDimensions()
		{
			mSnapshotImageWidth = pictPreview.Width;
			mSnapshotImageRight = base.ClientSize.Width - pictPreview.Right;
			Localize();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Localize()
		{
			// The double-click tooltip on the picture is only set when a model is loaded.
			if (App_Interface.hasModel)
			{
				pictPreview.Tooltip = PRIVIVEX.Localization.GetText(AppSettings.GUI_TLTP_DOUBLECLICK_TO_ZOOM_TO);
			}
			lblDescriptionLabel.Text = PRIVIVEX.Localization.GetText(AppSettings.GUI_LBL_ISSUE_DESCRIPTION);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			ReflowLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnPaddingChanged(EventArgs e)
		{
			base.OnPaddingChanged(e);
			ReflowLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			lblDescriptionLabel.Enabled = base.Enabled;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			base.OnPaintBackground(e);
			// Frames the description area, from 2 pixels above and left of the text label to just
			// left of the picture and down near the picture's bottom.
			e.Graphics.DrawRectangle(SystemPens.ControlLight, lblDescriptionText.Left - 2, lblDescriptionText.Top - 2, pictPreview.Left - 1, pictPreview.Height - lblDescriptionText.Top + 1);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnDoubleClick(object sender, EventArgs e)
		{
			// A double-click on the picture is raised again as this control's own DoubleClick
			// event.
			OnDoubleClick(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnSnapshotDoubleClick()
		{
			EventHandler eventHandler = base.Events[EVENT_SHOW_LARGE_SNAPSHOT] as EventHandler;
			if (eventHandler != null)
			{
				eventHandler(this, EventArgs.Empty);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnTextBoxDoubleClick()
		{
			EventHandler eventHandler = base.Events[EVENT_SHOW_VIEWPOINT_INFO] as EventHandler;
			if (eventHandler != null)
			{
				eventHandler(this, EventArgs.Empty);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void ReflowLayout()
		{
			if (mIsInitializing)
			{
				return;
			}
			// Redraw stays suspended until all child bounds are set, so there is no flicker from
			// moves made part-way through.
			NativeMethods.DisableRedraw(this);
			pictPreview.Width = mSnapshotImageWidth;
			// With client width 344, right gap 1 and picture width 176, the picture's left edge is
			// 344 minus 1 minus 176 plus 1, which is 168. The text is then 164 wide.
			pictPreview.Left = base.ClientSize.Width - mSnapshotImageRight - mSnapshotImageWidth + 1;
			lblDescriptionText.Left = 2;
			lblDescriptionText.Top = lblDescriptionLabel.Bottom + 8;
			lblDescriptionText.Width = pictPreview.Left - 4;
			// Rounds the text height down to whole lines. With a picture height of 105, a text top
			// of 21 and a font height of 13, (105 − 21 − 4) / 13 is 6 lines, so the height is 78.
			int height = lblDescriptionText.Font.Height * ((pictPreview.Height - lblDescriptionText.Top - 4) / lblDescriptionText.Font.Height);
			lblDescriptionText.Height = height;
			NativeMethods.EnableRedraw(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void PopulateDisplay()
		{
			// Resets the image and tooltip first, so nothing from the previous issue survives a
			// null issue or a failed load.
			pictPreview.Image = Resources.Image_IssueTileEmpty;
			toolTipController.SetToolTip(lblDescriptionText, string.Empty);
			if (mIssue == null)
			{
				lblDescriptionText.Text = string.Empty;
				return;
			}
			lblDescriptionText.Text = mIssue.GetDescription();
			Graphics graphics = lblDescriptionText.CreateGraphics();
			try
			{
				// The text is measured at the label's width with no height limit. A
				// measured height above the label height means the text is cut off, so the full
				// text is shown as a tooltip.
				SizeF sizeF = graphics.MeasureString(lblDescriptionText.Text, lblDescriptionText.Font, lblDescriptionText.Width, smTooltipMesureStringFormat);
				if (sizeF.Height > lblDescriptionText.Height)
				{
					toolTipController.SetToolTip(lblDescriptionText, lblDescriptionText.Text);
				}
			}
			finally
			{
				if (graphics != null)
				{
					graphics.Dispose();
				}
			}
			bool flag = true;
			if (mIssue.HasDefaultSnapShot())
			{
				try
				{
					NativeStream stream = mIssue.GetDefaultSnapShot();
					if (stream != null)
					{
						// At end, the buffer is sized from the stream length and filled through
						// Append. Otherwise, if it has data, the bytes up to the current position
						// are read.
						if (stream.IsAtEnd())
						{
							uint length = stream.GetLength();
							byte[] array = new byte[length];
							stream.Append(array, length);
							pictPreview.Image = AppSettings.LoadImageFromBytes(array);
							flag = false;
						}
						else if (stream.HasData())
						{
							uint num = stream.GetPosition();
							byte[] array2 = new byte[num];
							stream.Read(array2, num);
							pictPreview.Image = AppSettings.LoadImageFromBytes(array2);
							flag = false;
						}
					}
				}
				catch
				{
				}
			}
			if (flag)
			{
				pictPreview.Image = Resources.Image_IssueTileEmpty;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				// The container owns the tooltip, so disposing it also releases the tooltip.
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			toolTipController = new System.Windows.Forms.ToolTip(components);
			lblDescriptionLabel = new System.Windows.Forms.Label();
			lblDescriptionText = new System.Windows.Forms.Label();
			pictPreview = new UcPictureBoxWithTools();
			base.SuspendLayout();
			lblDescriptionLabel.AutoSize = true;
			lblDescriptionLabel.Location = new System.Drawing.Point(0, 0);
			lblDescriptionLabel.Margin = new System.Windows.Forms.Padding(0);
			lblDescriptionLabel.Name = "lblDescriptionLabel";
			lblDescriptionLabel.Size = new System.Drawing.Size(60, 13);
			lblDescriptionLabel.TabIndex = 0;
			lblDescriptionLabel.Text = "Description";
			lblDescriptionText.AutoSize = false;
			lblDescriptionText.AutoEllipsis = true;
			lblDescriptionText.BackColor = System.Drawing.Color.Transparent;
			lblDescriptionText.Dock = System.Windows.Forms.DockStyle.None;
			lblDescriptionText.Location = new System.Drawing.Point(1, 20);
			lblDescriptionText.Margin = new System.Windows.Forms.Padding(0);
			lblDescriptionText.Name = "lblDescriptionText";
			lblDescriptionText.Size = new System.Drawing.Size(161, 83);
			lblDescriptionText.TabIndex = 2;
			pictPreview.BackColor = System.Drawing.Color.White;
			pictPreview.Location = new System.Drawing.Point(167, 0);
			pictPreview.Margin = new System.Windows.Forms.Padding(0);
			pictPreview.Name = "pictPreview";
			pictPreview.Size = new System.Drawing.Size(176, 105);
			pictPreview.SizeMode = UcPictureBoxWithTools.ImageSizeMode.Zoom;
			pictPreview.TabIndex = 13;
			pictPreview.TabStop = false;
			pictPreview.DoubleClick += new System.EventHandler(OnDoubleClick);
			base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			BackColor = System.Drawing.Color.Transparent;
			base.Controls.Add(lblDescriptionText);
			base.Controls.Add(pictPreview);
			base.Controls.Add(lblDescriptionLabel);
			base.Margin = new System.Windows.Forms.Padding(0);
			base.Name = "UcQuickIssueInfo";
			base.Size = new System.Drawing.Size(344, 106);
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static UcQuickIssueInfo()
		{
			EVENT_SHOW_LARGE_SNAPSHOT = new object();
			EVENT_SHOW_VIEWPOINT_INFO = new object();
			// One measuring format is shared by all instances. LineLimit makes measurement count
			// only whole lines.
			StringFormat stringFormat = new StringFormat(StringFormatFlags.LineLimit);
			stringFormat.Alignment = StringAlignment.Near;
			stringFormat.LineAlignment = StringAlignment.Near;
			smTooltipMesureStringFormat = stringFormat;
		}
	}
}
