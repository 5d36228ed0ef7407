using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Remoting.Lifetime;
using System.Text;
using System.Threading.Tasks;

namespace LunaDotNet
{
  /// <summary>
  /// Ein Chatthread
  /// </summary>
  public class ChatThread
  {
    /// <summary>
    /// ID
    /// </summary>
    public Guid Id { get; set; }

    /// <summary>
    /// Pro Thread kann auch ein anderer Bot ausgewählt werden
    /// </summary>
    public IAIModel AIModel { get; set; }

    public ChatThread(IAIModel model)
    {
      this.Id = Guid.NewGuid();
      this.AIModel = model;
      Messages = new List<ChatMessage>();
    }

    /// <summary>
    /// Liste mit allen geschriebenen Messages
    /// </summary>
    public List<ChatMessage> Messages { get; set; }

    /// <summary>
    /// Sende eine Message an den Ihred AI
    /// </summary>
    /// <param name="message"></param>
    /// <returns></returns>
    public async Task<(string, int)> SendMessageAsync(string message, string filePath = null)
    {
      // The thread's own Messages list is not passed on. The model keeps its own history.
      return await AIModel.GetResponseAsync(message, filePath);
    }

    /// <summary>
    /// Gib einen Titel für den Chat wieder
    /// </summary>
    /// <returns></returns>
    public string GetPreview()
    {
      return "Das ist eine Inhaltsvorschau";
    }

    /// <summary>
    /// Exportiert den Chat in eine Datei
    /// </summary>
    /// <param name="path"></param>
    /// <returns></returns>
    public bool Export(string path)
    {
      StringBuilder builder = new StringBuilder();
      builder.AppendLine(" --------------------------------------------------");
      builder.AppendLine("Thread ID: " + Id.ToString());
      builder.AppendLine("Thread Preview: " + GetPreview());
      builder.AppendLine("Thread Export Time: " + DateTime.Now.ToString());
      builder.AppendLine("Users: ");
      foreach (ChatUser user in ChatManager.Instance.Users.Values)
      {
        builder.AppendLine("  - " + user.Id.ToString() + " | " + user.Name);
      }
      // The token total is written as a fixed 0 and is not summed from the messages.
      builder.AppendLine("Used Tokens: " + "0");
      builder.AppendLine(" --------------------------------------------------\n");
      foreach (ChatMessage message in Messages)
      {
        builder.AppendLine(
          string.Format("[ {0} | {1} ] {2}", message.TimeStamp, ChatManager.Instance.GetUserById(message.Sender), message.Content ));
      }
      // Overwrites an existing file. IO errors propagate to the caller, so true only means the
      // write finished.
      File.WriteAllText(path, builder.ToString());
      return true;
    }

  }
}
