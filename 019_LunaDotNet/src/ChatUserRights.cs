namespace LunaDotNet
{
  /// <summary>
  /// Die Rechte eines Chat Benutzers im System
  /// </summary>
  public enum ChatUserRights
  {
    AllRights
  }
}
