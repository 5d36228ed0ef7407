using System;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting.Lifetime;
using System.Reflection.Emit;
using OpenAI.Chat;
using OpenAI.Assistants;
using System.Windows.Media;
using System.Windows.Interop;
using System.IO;
using System.Windows;
using System.Drawing;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;
using System.Drawing.Imaging;
using Image = System.Windows.Controls.Image;
using System.Windows.Media.Media3D;
using Color = System.Windows.Media.Color;

namespace LunaDotNet
{
  /// <summary>
  /// Repräsentiert eine einzelne Nachricht
  /// </summary>
  public class ChatMessage
  {
    // Konstruktoren
    public ChatMessage()
    {
      // A random sender matches no registered user, so the caller must set Sender before the
      // message is displayed or exported.
      Sender = Guid.NewGuid();
      Content = "";
      TimeStamp = DateTime.Now;
      Tokens = 0;
      FileContent = "";
    }

    /// <summary>
    /// FileContent stays null here. GetFullContent treats null the same as empty.
    /// </summary>
    public ChatMessage(Guid sender, string content)
    {
      this.Sender = sender;         
      this.Content = content;
      this.TimeStamp = DateTime.Now;
      this.Tokens = 0;
    }

    // Attribute

    /// <summary>
    /// Info wer hat die mitteilung verfasst?
    /// </summary>
    public Guid Sender { get; set; }

    /// <summary>
    /// Wann wurde die Nachricht verfasst?
    /// </summary>
    public DateTime TimeStamp { get; set; }

    /// <summary>
    /// Um was geht es?
    /// </summary>
    public string Content { get; set; }

    /// <summary>
    /// Wenn ein Anhang vorhanden ist, wird der Pfad angegeben
    /// </summary>
    public string FileContent { get; set; }

    public string GetFullContent()
    {
      if (String.IsNullOrEmpty(this.FileContent))
        return this.Content;

      // Only the file name goes into the Markdown, so the image link is relative. For example
      // "C:\a\b.png" becomes "![img](b.png)".
      return this.Content + "\n![img](" + Path.GetFileName(FileContent) + ")";
    }

    /// <summary>
    /// Anzahl Tokens, die die Nachricht kostet
    /// </summary>
    public int Tokens { get; set; }
  }
}
