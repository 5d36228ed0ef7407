using CutilDotNet.Translation;
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Runtime.Remoting.Lifetime;
using System.Windows.Documents;

namespace LunaDotNet
{
  /// <summary>
  /// KI Messager
  /// </summary>
  public class ChatManager
  {
    /// <summary>
    /// Created eagerly on first access to the type. The model choice below is fixed for the
    /// lifetime of the process.
    /// </summary>
    private static readonly ChatManager instance = new ChatManager();

    // Liste der Chats
    public List<ChatThread> Chats;

    // Liste der Benutzer
    public Dictionary<Guid, ChatUser> Users;

    /// <summary>
    /// These ids are new for every process, so exported ids cannot be matched across sessions.
    /// </summary>
    public Guid cUserGuid = Guid.NewGuid();
    public Guid cLunaGuid = Guid.NewGuid();

    public ChatThread CurrentChat;

    /// <summary>
    /// Private Konstruktor um die Instanzierung von außen zu verhindern
    /// </summary>
    private ChatManager() 
    {
      string model = Environment.GetEnvironmentVariable("ECAD_OPENAI_LOCALAI");
      Chats = new List<ChatThread>();
      // An empty ECAD_OPENAI_LOCALAI selects the cloud model. Any other value selects the local
      // one, and that model class applies its own length check.
      if (String.IsNullOrEmpty(model))
        CurrentChat = new ChatThread(new ChatGPTModel());
      else
        CurrentChat = new ChatThread(new ChatModelLocalAI());
      Users = new Dictionary<Guid, ChatUser>();  // wird ohnehin new aufgerufen

      // Lade die Benutzer
      LoadUsers();
    }

    public bool LoadUsers()
    {
      AddUser(new ChatUser("Benutzer", cUserGuid, "https://images.example/avatars/user.png"));
      AddUser(new ChatUser("Luna", cLunaGuid, "https://files.example/images/luna.png"));
      return true;
    }

    /// <summary>
    /// Fügt einen Benutzer hinzu
    /// </summary>
    /// <param name="user"></param>
    public void AddUser(ChatUser user)
    {
      // The indexer overwrites an existing entry with the same id instead of throwing.
      Users[user.Id] = user;
    }

    /// <summary>
    /// Einen Benutzer anhand seiner ID abrufen
    /// </summary>
    public ChatUser GetUserById(Guid id)
    {
      // Throws KeyNotFoundException for a sender that was never added, for example a message built
      // with the parameterless ChatMessage constructor.
      return Users[id];
    }

    public static ChatManager Instance
    {
      get { return instance; }
    }
  }
}
