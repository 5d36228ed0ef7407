using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Markdig.Wpf;

namespace LunaDotNet
{
  /// <summary>
  /// Eine Nachricht im Chat: der Markdown Text in einem farbig hinterlegten Rahmen
  /// </summary>
  public class MarkdownMessage : UserControl
  {
    private readonly Border border;

    public MarkdownMessage()
    {
      Viewer = new MarkdownViewer();
      border = new Border { CornerRadius = new CornerRadius(8), Padding = new Thickness(8), Child = Viewer };
      Content = border;
    }

    /// <summary>
    /// Zeigt den Markdown Text an
    /// </summary>
    public MarkdownViewer Viewer { get; }

    /// <summary>
    /// Der angezeigte Text als Markdown
    /// </summary>
    public string Markdown
    {
      get { return Viewer.Markdown; }
      set { Viewer.Markdown = value; }
    }

    /// <summary>
    /// Hintergrundfarbe des Rahmens, z.B. "#ffe9ebf9"
    /// </summary>
    public string BorderBackground
    {
      get { return border.Background?.ToString(); }
      set { border.Background = (Brush)new BrushConverter().ConvertFromString(value); }
    }
  }
}
