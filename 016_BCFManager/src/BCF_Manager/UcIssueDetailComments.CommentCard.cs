/*
 * Static helpers at the top each cast an object argument to a WinForms or GDI+ type and forward
 * one call. The nested CommentCard wraps one NativeWrapper comment and its index. Its constructor
 * checks whether a snapshot stream is available and reads the author record for initials and
 * avatar. It then holds layout rectangles that outside code assigns through public setters. The
 * snapshot image is built lazily from the stream's bytes on the first read of SnapshotImage and
 * then cached, while Name and Date are recomputed from the comment on every read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Entities;
using Interop.Descriptors;
using Bindings;
using Interop.Streams;

namespace BCF_Manager
{
	public sealed partial class UcIssueDetailComments : Control
	{
		/// <summary>
		/// Every helper in this group casts its object arguments directly, so passing the wrong
		/// type throws InvalidCastException instead of returning a default.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static float GetGraphicsDpiY(object graphics)
		{
			return ((Graphics)graphics).DpiY;
		}

		/// <summary>
		/// Brushes.Black is a shared system brush, so callers must not dispose the returned object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetBlackBrush()
		{
			return Brushes.Black;
		}

		/// <summary>
		/// GetPixel throws ArgumentOutOfRangeException when x or y lies outside the bitmap, and
		/// SetPixel below does the same.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetBitmapPixel(object bitmap, int x, int y)
		{
			return ((Bitmap)bitmap).GetPixel(x, y);
		}

		/// <summary>
		/// Color.FromArgb throws ArgumentException if any component is outside 0 to 255.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color CreateColorFromArgb(int alpha, int red, int green, int blue)
		{
			return Color.FromArgb(alpha, red, green, blue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBitmapPixel(object bitmap, int x, int y, Color color)
		{
			((Bitmap)bitmap).SetPixel(x, y, color);
		}

		/// <summary>
		/// Dispose goes through the instance method DisposeBase because a base call can only be
		/// made from an instance member of the derived class.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeControl(object control, bool disposing)
		{
			((UcIssueDetailComments)control).DisposeBase(disposing);
		}

		private void DisposeBase(bool disposing)
		{
			// Calling base directly runs Control's Dispose(bool) and skips any override declared
			// in this class.
			base.Dispose(disposing);
		}

		/// <summary>
		/// SuspendLayout calls nest, so each call here or in the helper below must be matched by a
		/// ResumeLayout before layout runs again.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendControlLayout(object control)
		{
			((Control)control).SuspendLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendControlLayoutDuplicate(object control)
		{
			((Control)control).SuspendLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlLocation(object control, Point location)
		{
			((Control)control).Location = location;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlName(object control, object name)
		{
			((Control)control).Name = (string)name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlSize(object control, Size size)
		{
			((Control)control).Size = size;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlTabIndex(object control, int tabIndex)
		{
			((Control)control).TabIndex = tabIndex;
		}

		/// <summary>
		/// The handler must be an EventHandler, or the cast throws before the subscription happens.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddScrollValueChanged(object scrollBar, object handler)
		{
			((ScrollBar)scrollBar).ValueChanged += (EventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetControlSystemColor()
		{
			return SystemColors.Control;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTooltipAutoPopDelay(object toolTip, int delay)
		{
			((ToolTip)toolTip).AutoPopDelay = delay;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTooltipInitialDelay(object toolTip, int delay)
		{
			((ToolTip)toolTip).InitialDelay = delay;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTooltipReshowDelay(object toolTip, int delay)
		{
			((ToolTip)toolTip).ReshowDelay = delay;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControlChildren(object control)
		{
			return ((Control)control).Controls;
		}

		/// <summary>
		/// Adding a control that already has a parent moves it to this collection.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddControlToCollection(object collection, object control)
		{
			((Control.ControlCollection)collection).Add((Control)control);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ApplyControlSize(object control, Size size)
		{
			((Control)control).Size = size;
		}

		/// <summary>
		/// With performLayout true, pending layout runs as soon as the suspend count drops to zero.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeControlLayout(object control, bool performLayout)
		{
			((Control)control).ResumeLayout(performLayout);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PerformControlLayout(object control)
		{
			((Control)control).PerformLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeControlLayoutCopy(object control, bool performLayout)
		{
			((Control)control).ResumeLayout(performLayout);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetGenericStringFormat()
		{
			return StringFormat.GenericDefault;
		}

		/// <summary>
		/// Both alignment setters change the StringFormat instance that is passed in, so every
		/// caller sharing that instance sees the change.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStringFormatAlignment(object format, StringAlignment alignment)
		{
			((StringFormat)format).Alignment = alignment;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStringFormatLineAlignment(object format, StringAlignment alignment)
		{
			((StringFormat)format).LineAlignment = alignment;
		}

		private sealed partial class CommentCard : IDisposable, IComparer<UcIssueDetailComments.CommentCard>
		{
			/// <summary>
			/// Built with the private constructor, so this shared instance has no comment and keeps
			/// commentIndex at uint.MaxValue; it serves only as the IComparer for cards.
			/// </summary>
			public static readonly IComparer<UcIssueDetailComments.CommentCard> Comparer = new CommentCard();

			/// <summary>
			/// Date adds a count of seconds to this UTC base and only afterwards converts to local
			/// time.
			/// </summary>
			private static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

			private readonly NativeWrapper comment;

			/// <summary>
			/// The uint.MaxValue initializer survives only on the private-constructor path, because
			/// the public constructor overwrites it.
			/// </summary>
			private readonly uint commentIndex = uint.MaxValue;

			/// <summary>
			/// Set by the constructor from the stream's state alone, so callers can know a snapshot
			/// exists without decoding it.
			/// </summary>
			private bool hasSnapshotImage;

			/// <summary>
			/// Cache filled by the SnapshotImage getter; it stays null until the first successful
			/// read.
			/// </summary>
			private Image mSnapshotImage;

			private bool isCreatedByCurrentUser;

			private string initials;

			private global::AvatarType avatarType;

			/// <summary>
			/// Defaults that remain unless code inside this class replaces them, since the property
			/// setters are private.
			/// </summary>
			private Color avatarBackColor = GetDefaultBackColor();

			private Color avatarForeColor = MakeColor(48, 48, 48);

			/// <summary>
			/// These layout rectangles and the overflow flag are only stored here; the card never
			/// computes them itself.
			/// </summary>
			private Rectangle cardWholeRectangle;

			private Rectangle cardRectangle;

			private Rectangle cardTitleRectangle;

			private Rectangle cardTextRectangle;

			private bool cardTextOverflows;

			private Rectangle cardSnapshotRectangle;

			private Image mAvatarImage;

			/// <summary>
			/// Compiled once per type from resource strings and shared by all cards.
			/// </summary>
			private static Regex sRegexUserInitials = new Regex((string)GetResourceString(75039));

			private static Regex sRegexAvatarBackgroundColor = new Regex((string)GetResourceString(75192));

			private static Regex sRegexAvatarForegroundColor = new Regex((string)GetResourceString(75214));

			public NativeWrapper Comment
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.comment;
				}
			}

			public uint CommentIndex
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.commentIndex;
				}
			}

			public bool HasSnapshotImage
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.hasSnapshotImage;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				private set
				{
					this.hasSnapshotImage = value;
				}
			}

			public Image SnapshotImage
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					// The cache is filled only when it is still empty and the same comment checks
					// as the constructor pass; if GetDataItem yields null, the work repeats on the
					// next read.
					if (this.mSnapshotImage == null && this.Comment != null && IsCommentEmpty(this.Comment))
					{
						NativeProxy proxy = (NativeProxy)GetCommentBody(this.Comment);
						if (proxy != null && HasValue(proxy))
						{
							NativeStream stream = (NativeStream)GetValue2(proxy);
							if (stream != null)
							{
								byte[] array = null;
								if (IsOpen(stream))
								{
									// An open stream is sized by its current position, e.g.
									// position 1024 gives a 1024-byte buffer, while a complete
									// stream uses its full length.
									uint position = GetPosition(stream);
									array = new byte[(int)position];
									WriteBytes(stream, array, position);
								}
								else if (IsComplete(stream))
								{
									uint length = GetLength(stream);
									array = new byte[(int)length];
									ReadBytes(stream, array, length);
								}
								// A stream that is neither open nor complete leaves array null, so
								// no image is built and null is returned.
								if (array != null)
								{
									this.mSnapshotImage = (Image)GetDataItem(array);
								}
							}
						}
					}
					return this.mSnapshotImage;
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public CommentCard(NativeWrapper comment, uint commentIndex)
			{
				this.comment = comment;
				this.commentIndex = commentIndex;
				// These defaults are set before the null check, so a card for a null comment still
				// has default initials and no snapshot.
				this.HasSnapshotImage = false;
				this.IsCreatedByCurrentUser = false;
				this.Initials = (string)GetResourceString(74958);
				if (comment == null)
				{
					return;
				}
				// This mirrors the getter's stream checks but reads no bytes, so HasSnapshotImage
				// can be true while decoding later yields null.
				if (IsCommentEmpty(comment))
				{
					NativeProxy proxy = (NativeProxy)GetCommentBody(comment);
					if (proxy != null && HasValue(proxy))
					{
						NativeStream stream = (NativeStream)GetValue2(proxy);
						if (stream != null && (IsOpen(stream) || IsComplete(stream)))
						{
							this.HasSnapshotImage = true;
						}
					}
				}
				// Any failure during the author lookup is swallowed, and the defaults are kept.
				// ComputeInitials runs first, so if it throws, LoadAvatar is skipped.
				try
				{
					NativeDescriptor author = (NativeDescriptor)GetCommentRecord(comment);
					if (author != null)
					{
						ComputeInitials(author);
						LoadAvatar(author);
					}
				}
				catch
				{
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private CommentCard()
			{
			}

			public bool IsCreatedByCurrentUser
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.isCreatedByCurrentUser;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				private set
				{
					this.isCreatedByCurrentUser = value;
				}
			}

			public string Initials
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.initials;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				private set
				{
					this.initials = value;
				}
			}

			public global::AvatarType AvatarType
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.avatarType;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				private set
				{
					this.avatarType = value;
				}
			}

			public Color AvatarBackColor
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.avatarBackColor;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				private set
				{
					this.avatarBackColor = value;
				}
			}

			public Color AvatarForeColor
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.avatarForeColor;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				private set
				{
					this.avatarForeColor = value;
				}
			}

			public Image AvatarImage
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.mAvatarImage;
				}
			}

			public Rectangle CardWholeRectangle
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.cardWholeRectangle;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.cardWholeRectangle = value;
				}
			}

			public Rectangle CardRectangle
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.cardRectangle;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.cardRectangle = value;
				}
			}

			public Rectangle CardTitleRectangle
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.cardTitleRectangle;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.cardTitleRectangle = value;
				}
			}

			public Rectangle CardTextRectangle
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.cardTextRectangle;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.cardTextRectangle = value;
				}
			}

			public bool CardTextOverflows
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.cardTextOverflows;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.cardTextOverflows = value;
				}
			}

			public Rectangle CardSnapshotRectangle
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.cardSnapshotRectangle;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.cardSnapshotRectangle = value;
				}
			}

			public string Name
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					// The value is recomputed on every read. The text from GetCommentText is
					// preferred, and the author name is the fallback when that text is blank.
					if (this.Comment == null)
					{
						return string.Empty;
					}
					string result = string.Empty;
					try
					{
						NativeDescriptor author = (NativeDescriptor)GetCommentRecord(this.Comment);
						if (author != null)
						{
							result = (string)GetCommentText(author);
							if (IsBlank(result))
							{
								result = (string)GetAuthorName(author);
							}
						}
					}
					catch (Exception ex)
					{
						// On an exception, result keeps whatever was assigned before the throw. If
						// GetAuthorName throws, that is the blank first value; otherwise it is
						// empty.
						ReleaseObject(ex);
					}
					return result;
				}
			}

			public string Date
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					if (this.Comment == null)
					{
						return string.Empty;
					}
					// For example, a value of 86400 gives 1970-01-02 00:00 UTC, which is then
					// shifted to the local zone and formatted with the resource pattern; this is
					// recomputed on each read, so it follows the current time zone.
					DateTime t = CommentCard.Epoch;
					t = t.AddSeconds(CommentCard.GetCommentSize(this.Comment));
					DateTime localTime = t.ToLocalTime();
					return (string)CommentCard.FormatText(GetResourceString(74916), localTime);
				}
			}
		}
	}
}
