using System.Drawing;
using System.Windows.Forms;

namespace BCF_Manager;
/// <summary>
/// When the user right clicks and selects edit comment the 
/// application is asked to manage Snapshot
/// </summary>
public sealed class EditCommentTakeSnapshotEventArgs :
   System.EventArgs
{

   /// <summary>
   /// True if the event has been handled.  Application will
   /// get snapshot using BCF if not handled.
   /// </summary>
   public bool IsHandled
   {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
         // Starts false, so the application takes its own snapshot using BCF unless a handler sets
         // this to true.
         return m_isHandle;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set
      {
         m_isHandle = value;
      }
   }

   /// <summary>
   /// Client optionally sets this to a custom snapshot
   /// </summary>
   public System.Drawing.Image SnapshotImage
   {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
         // Null unless a handler assigned an image; a handler can set IsHandled without supplying
         // one.
         return m_snapshotImage;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set
      {
         m_snapshotImage = value;
      }
   }

   private bool m_isHandle;
   private Image m_snapshotImage;

   /// <summary>
   /// Default constructor
   /// </summary>
   [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
   public EditCommentTakeSnapshotEventArgs()
   {
   }
}
/// <summary>
/// Event args for show large snapshot
/// </summary>
public sealed class EditCommentShowLargeSnapshotEventArgs
{
   /// <summary>
   /// The current snapshot image
   /// </summary>
   public System.Drawing.Image SnapshotImage
   {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
         // The image passed to the constructor, which may be null; there is no setter, so handlers
         // cannot replace it.
         return m_snapshotImage;
      }
   }

   private readonly System.Drawing.Image m_snapshotImage;

   /// <summary>
   /// Default constructor
   /// </summary>
   [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
   public EditCommentShowLargeSnapshotEventArgs(System.Drawing.Image image)
   {
      // Stores the caller's reference without copying it, so disposing the image elsewhere also
      // affects this instance.
      m_snapshotImage = image;
   }
}
