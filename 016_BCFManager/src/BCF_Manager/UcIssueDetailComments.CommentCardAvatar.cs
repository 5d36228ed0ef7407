/*
 * Builds the avatar shown beside a comment card and orders cards for display. ComputeInitials
 * takes up to two letters from the descriptor's GetCategory value or, failing that, from the first
 * and last pieces of its label. It also sets IsCreatedByCurrentUser by comparing the descriptor's
 * GetComment value with the driver name of Configuration.AppSettings.mDataModel. LoadAvatar resets
 * the avatar type and colours, then reads the descriptor's avatar buffer and either copies a PNG
 * into mAvatarImage or pulls initials and colours out of SVG text with three regexes built once in
 * the static constructor. Compare sorts cards newest first and Dispose releases the two images a
 * card holds, while the remaining static members are thin wrappers over casts and library calls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
namespace BCF_Manager
{
	public sealed partial class UcIssueDetailComments : System.Windows.Forms.Control
	{
		private sealed partial class CommentCard : System.Collections.Generic.IComparer<UcIssueDetailComments.CommentCard>, System.IDisposable
		{
			/// <summary>
			/// Sets IsCreatedByCurrentUser and Initials from the descriptor, and a null descriptor
			/// leaves both unchanged. Example: with a blank category and a label split into
			/// ["ab","xy","cd"], the result is "A" + "C" = "AC". A single piece "ab" gives "AA",
			/// because the first and last piece are the same one.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private void ComputeInitials(global::Interop.Descriptors.NativeDescriptor descriptor)
			{
				if (descriptor == null)
				{
					return;
				}

				// Plain case-sensitive string equality, so a different case or extra spaces count
				// as a different user. Two null values compare equal.
				this.IsCreatedByCurrentUser = IsSameText(GetAuthorName(descriptor), GetDataModel(global::Configuration.AppSettings.mDataModel));

				string initials = (string)GetCommentIdentity(descriptor);
				// A null, empty or whitespace-only category falls back to building initials from
				// the label.
				if (IsBlank(initials))
				{
					string label = (string)GetCommentText(descriptor);
					if (IsBlank(label))
					{
						label = string.Empty;
					}

					// RemoveEmptyEntries drops the empty strings between consecutive separators,
					// so every piece has at least one character and Substring(0, 1) below stays in
					// range.
					string[] parts = (string[])SplitText(label, new string[] { (string)GetResourceString(16270) }, System.StringSplitOptions.RemoveEmptyEntries);
					if (parts.Length == 0)
					{
						// With no usable piece, such as a blank label, a fixed resource string
						// becomes the initials.
						initials = (string)GetResourceString(74958);
					}
					else
					{
						// ToUpper uses the current culture, so the resulting letter can differ
						// between locales.
						initials = (string)ConcatText(ToUpperText(GetSubstring(parts[0], 0, 1)), ToUpperText(GetSubstring(parts[parts.Length - 1], 0, 1)));
					}
				}

				// A category longer than two characters is cut to its first two, e.g. "ABC"
				// becomes "AB". The label path already yields exactly two.
				if (GetTextLength(initials) > 2)
				{
					initials = (string)GetSubstring(initials, 0, 2);
				}

				Initials = initials;
			}

			/// <summary>
			/// Resets AvatarType to Unknown and the colours to a white background with dark grey
			/// (48,48,48) text, then fills them from the descriptor's GetChild avatar buffer. A
			/// missing buffer or kind None keeps those defaults. Any exception inside the try is
			/// swallowed, so a bad image or colour keeps whatever was set before the failure. If
			/// this runs after ComputeInitials, initials found in an SVG replace the computed ones.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private void LoadAvatar(global::Interop.Descriptors.NativeDescriptor descriptor)
			{
				if (descriptor == null)
				{
					return;
				}

				this.AvatarType = global::AvatarType.Unknown;
				AvatarBackColor = GetDefaultBackColor();
				AvatarForeColor = MakeColor(48, 48, 48);

				global::Avatar.Interop.AvatarBuffer avatar = (global::Avatar.Interop.AvatarBuffer)GetAvatarData(descriptor);
				if (avatar == null || GetAvatarType(avatar) == global::AvatarType.None)
				{
					return;
				}

				try
				{
					uint size = GetAvatarLength(avatar);
					// A length above int.MaxValue turns negative in the cast, and the allocation
					// then throws, which the catch below absorbs.
					byte[] data = new byte[(int)size];
					// The buffer's WriteBuffer is relied on here to fill data with size bytes.
					ReadAvatarBytes(avatar, data, size);
					if (GetAvatarType(avatar) == global::AvatarType.PNG)
					{
						System.IO.MemoryStream stream = new System.IO.MemoryStream(data);
						try
						{
							// Image.FromStream needs its stream kept open for the image's
							// lifetime. Copying into a new Bitmap detaches the result so the
							// stream can be disposed in the finally block.
							using (System.Drawing.Image loaded = (System.Drawing.Image)LoadImageFromStream(stream))
							{
								mAvatarImage = new System.Drawing.Bitmap(loaded);
							}
							// Set only after the bitmap exists, so a failed decode leaves
							// AvatarType as Unknown.
							this.AvatarType = global::AvatarType.PNG;
						}
						finally
						{
							if (stream != null)
							{
								DisposeObject(stream);
							}
						}
					}
					else if (GetAvatarType(avatar) == global::AvatarType.SVG)
					{
						// The bytes are read as UTF-8 text and searched with the three compiled
						// regexes, and group 1 of each match carries the value. AvatarType is not
						// changed on this path, so it stays Unknown.
						string svg = (string)DecodeBytes(GetUtf8Encoding(), data);
						System.Text.RegularExpressions.MatchCollection initialsMatches = (System.Text.RegularExpressions.MatchCollection)MatchPattern(sRegexUserInitials, svg);
						System.Text.RegularExpressions.MatchCollection backMatches = (System.Text.RegularExpressions.MatchCollection)MatchPattern(sRegexAvatarBackgroundColor, svg);
						System.Text.RegularExpressions.MatchCollection foreMatches = (System.Text.RegularExpressions.MatchCollection)MatchPattern(sRegexAvatarForegroundColor, svg);
						// Exactly one successful match is required. Zero or several matches leave
						// the existing Initials in place.
						if (GetMatchCount(initialsMatches) == 1 && IsGroupSuccessful(GetMatchAt(initialsMatches, 0)))
						{
							Initials = (string)GetCaptureValue(GetGroupAt(GetGroups(GetMatchAt(initialsMatches, 0)), 1));
						}
						// Colours are taken only as a pair, so a lone background or foreground
						// match changes neither. ColorTranslator.FromHtml throws on text it cannot
						// parse, which ends the method through the catch, possibly with Initials
						// already replaced.
						if (GetMatchCount(backMatches) == 1 && IsGroupSuccessful(GetMatchAt(backMatches, 0)) && GetMatchCount(foreMatches) == 1 && IsGroupSuccessful(GetMatchAt(foreMatches, 0)))
						{
							AvatarBackColor = ParseHtmlColor(GetCaptureValue(GetGroupAt(GetGroups(GetMatchAt(backMatches, 0)), 1)));
							AvatarForeColor = ParseHtmlColor(GetCaptureValue(GetGroupAt(GetGroups(GetMatchAt(foreMatches, 0)), 1)));
						}
					}
				}
				catch
				{
				}
			}

			/// <summary>
			/// Orders newest first by GetEpochMicroSecModifiedOn, because y's timestamp is compared
			/// with x's, reversing the usual order. Example: x at 100 and y at 200 gives
			/// 200.CompareTo(100) = 1, so x sorts after y. Null cards sort after every non-null
			/// card, and two nulls compare equal.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public int Compare(UcIssueDetailComments.CommentCard x, UcIssueDetailComments.CommentCard y)
			{
				if (x == null)
				{
					return y == null ? 0 : 1;
				}

				if (y == null)
				{
					return -1;
				}

				ulong timestamp = GetCommentTimestamp(GetComment(y));
				return timestamp.CompareTo(GetCommentTimestamp(GetComment(x)));
			}

			/// <summary>
			/// Disposes the snapshot and avatar images and clears both fields, so a second call
			/// does nothing.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public void Dispose()
			{
				if (mSnapshotImage != null)
				{
					DisposeImage(mSnapshotImage);
					mSnapshotImage = null;
				}

				if (mAvatarImage != null)
				{
					DisposeImage(mAvatarImage);
					mAvatarImage = null;
				}
			}

			/// <summary>
			/// Calls EnsureLoaded before anything else, then creates the shared Comparer instance,
			/// the Unix epoch (DateTimeKind Unspecified) and the three regexes whose patterns come
			/// from resource strings. RegexOptions.Compiled pays a one-time cost here and speeds
			/// every later match in LoadAvatar.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static CommentCard()
			{
				EnsureLoaded();
				Comparer = new UcIssueDetailComments.CommentCard();
				Epoch = new System.DateTime(1970, 1, 1, 0, 0, 0);
				sRegexUserInitials = new System.Text.RegularExpressions.Regex((string)GetResourceString(74964), System.Text.RegularExpressions.RegexOptions.Compiled);
				sRegexAvatarBackgroundColor = new System.Text.RegularExpressions.Regex((string)GetResourceString(75020), System.Text.RegularExpressions.RegexOptions.Compiled);
				sRegexAvatarForegroundColor = new System.Text.RegularExpressions.Regex((string)GetResourceString(75094), System.Text.RegularExpressions.RegexOptions.Compiled);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static bool AlwaysTrue()
			{
				return true;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static bool AlwaysFalse()
			{
				return false;
			}

			/// <summary>
			/// Returns the comment wrapper's GetCreator result.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object GetCommentRecord(object comment)
			{
				return ((global::Entities.NativeWrapper)comment).GetCreator();
			}

			/// <summary>
			/// Returns the descriptor's GetLabel value, which ComputeInitials splits when the
			/// category is blank.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object GetCommentText(object descriptor)
			{
				return ((global::Interop.Descriptors.NativeDescriptor)descriptor).GetLabel();
			}

			/// <summary>
			/// True for null, empty or whitespace-only text. An argument that is not a string
			/// throws InvalidCastException.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static bool IsBlank(object text)
			{
				return string.IsNullOrWhiteSpace((string)text);
			}

			/// <summary>
			/// Returns the descriptor's GetComment value, which ComputeInitials compares with the
			/// data model's driver name.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object GetAuthorName(object descriptor)
			{
				return ((global::Interop.Descriptors.NativeDescriptor)descriptor).GetComment();
			}

			/// <summary>
			/// Hands the value to AppSettings.HandleIgnoredException.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static void ReleaseObject(object value)
			{
				global::Configuration.AppSettings.HandleIgnoredException(value);
			}

			/// <summary>
			/// Returns the wrapper's GetEpochCreatedOn value as a 32-bit unsigned number.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static uint GetCommentSize(object comment)
			{
				return ((global::Entities.NativeWrapper)comment).GetEpochCreatedOn();
			}

			/// <summary>
			/// Looks up a string by numeric id. In this file it supplies the split separator, the
			/// fallback initials and the three regex patterns.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object GetResourceString(int id)
			{
				return global::ResourceLookup.ResourceLookup.GetString(id);
			}

			/// <summary>
			/// The single argument fills placeholder {0} of the format, and a format referring to a
			/// higher index throws FormatException.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object FormatText(object format, object argument)
			{
				return string.Format((string)format, argument);
			}

			/// <summary>
			/// Returns the wrapper's HasViewPoint result.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static bool IsCommentEmpty(object comment)
			{
				return ((global::Entities.NativeWrapper)comment).HasViewPoint();
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object GetCommentBody(object comment)
			{
				return ((global::Entities.NativeWrapper)comment).GetViewPoint();
			}

			/// <summary>
			/// Returns the proxy's HasSnapshot result.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static bool HasValue(object proxy)
			{
				return ((global::Bindings.NativeProxy)proxy).HasSnapshot();
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object GetValue2(object proxy)
			{
				return ((global::Bindings.NativeProxy)proxy).GetItem();
			}

			/// <summary>
			/// Returns the native stream's IsAtEnd result.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static bool IsOpen(object stream)
			{
				return ((global::Interop.Streams.NativeStream)stream).IsAtEnd();
			}

			/// <summary>
			/// Returns the native stream's GetLength result.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static uint GetPosition(object stream)
			{
				return ((global::Interop.Streams.NativeStream)stream).GetLength();
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static void WriteBytes(object stream, object buffer, uint count)
			{
				((global::Interop.Streams.NativeStream)stream).Append((byte[])buffer, count);
			}

			/// <summary>
			/// Returns the native stream's HasData result.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static bool IsComplete(object stream)
			{
				return ((global::Interop.Streams.NativeStream)stream).HasData();
			}

			/// <summary>
			/// Returns the native stream's GetPosition result.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static uint GetLength(object stream)
			{
				return ((global::Interop.Streams.NativeStream)stream).GetPosition();
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static void ReadBytes(object stream, object buffer, uint count)
			{
				((global::Interop.Streams.NativeStream)stream).Read((byte[])buffer, count);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object GetDataItem(object value)
			{
				return global::Configuration.AppSettings.GetDataItem(value);
			}

			/// <summary>
			/// Runs the bootstrapper initialisation, and the static constructor calls it before
			/// creating any other static state.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static void EnsureLoaded()
			{
				global::RuntimeSupport.Bootstrapper.Initialize();
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static System.Drawing.Color GetDefaultBackColor()
			{
				return System.Drawing.Color.White;
			}

			/// <summary>
			/// Alpha is always 255, and each component must be 0 to 255 or FromArgb throws
			/// ArgumentException.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static System.Drawing.Color MakeColor(int red, int green, int blue)
			{
				return System.Drawing.Color.FromArgb(red, green, blue);
			}

			/// <summary>
			/// Casts the setting to a Messaging.Session and returns its driver name.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object GetDataModel(object session)
			{
				return ((global::Messaging.Session)session).GetDriverName();
			}

			/// <summary>
			/// Compares by value, ordinal and case-sensitive, not by reference.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static bool IsSameText(object left, object right)
			{
				return (string)left == (string)right;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object GetCommentIdentity(object descriptor)
			{
				return ((global::Interop.Descriptors.NativeDescriptor)descriptor).GetCategory();
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object SplitText(object text, object separators, System.StringSplitOptions options)
			{
				return ((string)text).Split((string[])separators, options);
			}

			/// <summary>
			/// Throws ArgumentOutOfRangeException when startIndex plus length runs past the end of
			/// the text.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object GetSubstring(object text, int startIndex, int length)
			{
				return ((string)text).Substring(startIndex, length);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object ToUpperText(object text)
			{
				return ((string)text).ToUpper();
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object ConcatText(object first, object second)
			{
				return string.Concat((string)first, (string)second);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static int GetTextLength(object text)
			{
				return ((string)text).Length;
			}

			/// <summary>
			/// Returns the descriptor's GetChild value, which LoadAvatar casts to an AvatarBuffer.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object GetAvatarData(object descriptor)
			{
				return ((global::Interop.Descriptors.NativeDescriptor)descriptor).GetChild();
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static global::AvatarType GetAvatarType(object avatar)
			{
				return ((global::Avatar.Interop.AvatarBuffer)avatar).GetKind();
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static uint GetAvatarLength(object avatar)
			{
				return ((global::Avatar.Interop.AvatarBuffer)avatar).GetSize();
			}

			/// <summary>
			/// Passes the array and count to the buffer's WriteBuffer, and LoadAvatar gets the
			/// avatar bytes through this call.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static void ReadAvatarBytes(object avatar, object buffer, uint count)
			{
				((global::Avatar.Interop.AvatarBuffer)avatar).WriteBuffer((byte[])buffer, count);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object LoadImageFromStream(object stream)
			{
				return System.Drawing.Image.FromStream((System.IO.Stream)stream);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static void DisposeObject(object value)
			{
				((System.IDisposable)value).Dispose();
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object GetUtf8Encoding()
			{
				return System.Text.Encoding.UTF8;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object DecodeBytes(object encoding, object bytes)
			{
				return ((System.Text.Encoding)encoding).GetString((byte[])bytes);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object MatchPattern(object regex, object input)
			{
				return ((System.Text.RegularExpressions.Regex)regex).Matches((string)input);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static int GetMatchCount(object matches)
			{
				return ((System.Text.RegularExpressions.MatchCollection)matches).Count;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object GetMatchAt(object matches, int index)
			{
				return ((System.Text.RegularExpressions.MatchCollection)matches)[index];
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static bool IsGroupSuccessful(object group)
			{
				return ((System.Text.RegularExpressions.Group)group).Success;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object GetGroups(object match)
			{
				return ((System.Text.RegularExpressions.Match)match).Groups;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object GetGroupAt(object groups, int index)
			{
				return ((System.Text.RegularExpressions.GroupCollection)groups)[index];
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object GetCaptureValue(object capture)
			{
				return ((System.Text.RegularExpressions.Capture)capture).Value;
			}

			/// <summary>
			/// Accepts #RRGGBB-style and named colours, and text it cannot parse throws.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static System.Drawing.Color ParseHtmlColor(object html)
			{
				return System.Drawing.ColorTranslator.FromHtml((string)html);
			}

			/// <summary>
			/// Returns the card's Comment, the wrapper whose timestamp Compare reads.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object GetComment(object card)
			{
				return ((UcIssueDetailComments.CommentCard)card).Comment;
			}

			/// <summary>
			/// Microsecond modification timestamp used as the sort key in Compare.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static ulong GetCommentTimestamp(object comment)
			{
				return ((global::Entities.NativeWrapper)comment).GetEpochMicroSecModifiedOn();
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static void DisposeImage(object image)
			{
				((System.Drawing.Image)image).Dispose();
			}
		}
	}
}
