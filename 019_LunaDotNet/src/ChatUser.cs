using System;
using System.Runtime.Remoting.Lifetime;
using System.Windows.Media.Imaging;

namespace LunaDotNet
{
  /// <summary>
  /// EIn Chat Benutzer
  /// </summary>
  public class ChatUser
  {
    public ChatUser(string name, Guid id, string ImagePath = null) 
    {
      this.Id = id;
      this.Name = name;
      this.Rights = ChatUserRights.AllRights;

      // Versuche das "Bild" zu laden
      if (ImagePath != null)
        this.Avatar = new BitmapImage(new Uri(ImagePath, UriKind.RelativeOrAbsolute));
    }

    /// <summary>
    /// Id des Benutzers
    /// </summary>
    public Guid Id { get; set; }

    /// <summary>
    /// Name des Benutzers
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// Der Avatar des Benutzers
    /// </summary>
    public BitmapImage Avatar { get; set; }

    /// <summary>
    /// Die Rechte des Benutzers im System
    /// </summary>
    public ChatUserRights Rights { get; set; }

    public override string ToString()
    {
      return this.Name;
    }

  }
}
