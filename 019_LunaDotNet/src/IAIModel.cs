using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media.TextFormatting;
using CutilDotNet.Util;
using OpenAI;
using OpenAI.Assistants;
using OpenAI.Chat;
using OpenAI.Files;


// Abstrakte Klasse zur Vereinheitlich des Aufrufs der API
//        ISPezifische API
//    ChatGPTModel : IAIModel
//    ChatModelLocalAI : IAIModel

namespace LunaDotNet
{
  /// <summary>
  /// Common base for the chat back ends. Callers only see the (text, tokens) pair returned by
  /// GetResponseAsync and never the underlying client.
  /// </summary>
  public abstract class IAIModel
  {
    public bool IsInitialized = false;

    /// <summary>
    /// Returns the reply text and the token count. Both implementations can return an error text
    /// with a count of 0 instead of throwing.
    /// </summary>
    public abstract Task<(string, int)> GetResponseAsync(string prompt, string filePath = null);

    /// <summary>
    /// Initialize the AI model with the current settings
    /// </summary>
    /// <returns></returns>
    public abstract bool Init();
  }

  // The Assistants API of the OpenAI package is marked experimental.
#pragma warning disable OPENAI001
  public class ChatGPTModel : IAIModel
  {
    // Initialization
    OpenAIClient openAI;
    ChatClient chatClient;
    AssistantClient assistant;
    Assistant currentAssistant;
    AssistantThread currentThread;
    OpenAIFileClient fileClient;

    public ChatGPTModel()
    {
      IsInitialized = false;
    }

    public override bool Init()
    {
      if (IsInitialized)
        return true;     // already initialized

      try
      {
        // Initiation might fail if an invalid key was provided (or no one was provided)
        string key = Environment.GetEnvironmentVariable("OPENAI_API_KEY");
        openAI = new OpenAIClient(key);
        chatClient = openAI.GetChatClient("gpt-4o");
        assistant = openAI.GetAssistantClient();
        currentAssistant = assistant.GetAssistant("<assistant-id>");
        fileClient = openAI.GetOpenAIFileClient();
        currentThread = null;
        IsInitialized = true;
      }
      catch (Exception ex)
      {
        IsInitialized = false;
      }
      return IsInitialized;
    }

    /// <summary>
    /// Each call adds one user message to a single assistant thread and polls the run until it
    /// ends. The token count is always 0 here.
    /// </summary>
    public override async Task<(string, int)> GetResponseAsync(string prompt, string filePath = null)
    {
      if (!IsInitialized)
      {
        // Init is retried on every call while it keeps failing, so a missing key gives the same
        // message each time instead of throwing.
        if (!Init())
        {
          return ("GPT Modell konnte nicht initialisiert werden. Möglicherweise fehlt der API Key?", 0);
        }
      }

      try
      {
        {

          // The thread is created lazily and then reused, so later prompts keep the earlier
          // conversation as context.
          if (currentThread == null)
          {
            currentThread = assistant.CreateThread();
          }

          List<MessageContent> messageContent = new List<MessageContent>()
          {
            MessageContent.FromText(prompt)
          };

          if (!String.IsNullOrEmpty(filePath))
          {
            // The attachment is uploaded on every send with the Vision purpose, and only its file
            // id is placed in the message.
            OpenAIFile fileInfo = fileClient.UploadFile(filePath, FileUploadPurpose.Vision);
            messageContent.Add(MessageContent.FromImageFileId(fileInfo.Id));
          }

          assistant.CreateMessage(currentThread.Id, MessageRole.User, messageContent);

          ThreadRun run = assistant.CreateRun(currentThread.Id, currentAssistant.Id);

          // Sleep blocks the calling thread. This is tolerable only because the control calls this
          // from Task.Run and not on the UI thread.
          do
          {
            // Sleep for 300ms between polling attempts to avoid reaching tier RPM limitations
            System.Threading.Thread.Sleep(TimeSpan.FromMilliseconds(300));
            run = assistant.GetRun(run.ThreadId, run.Id);
          } while (!run.Status.IsTerminal);

          // Takes the first message the thread listing returns as the assistant's reply. Only text
          // parts are joined, and image parts are dropped.
          var messageContents = assistant.GetMessages(run.ThreadId).First().Content;
          string resultText = "";
          foreach (MessageContent content in messageContents)
          {
            if (!string.IsNullOrEmpty(content.Text))
            {
              resultText += content.Text;
            }
          }

          return (resultText, 0);
        }
      }
      catch (Exception ex)
      {
        return ((ex.Source + " - " + ex.Message), 0);
      }
      // Any failure while sending or polling is returned above as error text with 0 tokens.
      return ("", 0);
    }
  }

#pragma warning restore OPENAI001

  /// <summary>
  /// Chatmodell, welches als OpenAI-API arbeitet. Der Endpoint ist aber ein Localer AI
  /// </summary>
  public class ChatModelLocalAI : IAIModel
  {
    // Initialization
    OpenAIClient openAI;
    ChatClient chatClient;
    List<OpenAI.Chat.ChatMessage> chatMessages;


    public ChatModelLocalAI()
    {
      IsInitialized = false;
    }

    /// <summary>
    /// Initialize the local AI connection
    /// </summary>
    /// <returns></returns>
    public override bool Init()
    {
      if (IsInitialized)
        return true;     // already initialized

      try
      {
        // Initiation might fail if an invalid key was provided (or no one was provided)
        // Just set the api key to the name of the locally running AI
        var key = new System.ClientModel.ApiKeyCredential("LM Studio");

        // Add additional options to be able to connect the local AI endpoint
        var options = new OpenAIClientOptions();
        // The local server speaks the OpenAI protocol at this fixed port, so the same client type
        // is reused with a changed endpoint.
        options.Endpoint = new Uri("http://localhost:1234/v1/");

        openAI = new OpenAIClient(key, options);
        string model = Environment.GetEnvironmentVariable("ECAD_OPENAI_LOCALAI");
        // Model names shorter than two characters are treated as unset and fall back to the
        // default model.
        if (String.IsNullOrEmpty(model) || model.Length < 2)
          model = "gemma-3-12b-it-qat";
        chatClient = openAI.GetChatClient(model);
        chatMessages = new List<OpenAI.Chat.ChatMessage>();
        IsInitialized = true;
      }
      catch (Exception ex)
      {
        IsInitialized = false;
      }
      return IsInitialized;
    }

    /// <summary>
    /// Get a response from the local AI model as a task
    /// </summary>
    /// <param name="prompt"></param>
    /// <returns></returns>
    public override async Task<(string, int)> GetResponseAsync(string prompt, string filePath = null)
    {
      if (!IsInitialized)
      {
        if (!Init())
        {
          return ("The AI model could not be initialized. Is the local server running?", 0);
        }
      }

      // If we are requested to restart - remove all contained messages
      if (prompt.Trim() == "#restart")
      {
        // History lives only in this list. Clearing it makes the next request start without
        // context, and "#restart" itself is never sent to the model.
        chatMessages.Clear();
        return ("Restart - Previous chat history cleared.", 0);
      }

      try
      {
        List<ChatMessageContentPart> messageContent = new List<ChatMessageContentPart>()
        {
          ChatMessageContentPart.CreateTextPart(prompt)
        };

        if (!String.IsNullOrEmpty(filePath))
        {
          try
          {
            var bytes = File.ReadAllBytes(filePath);
            // The image is always labelled as JPEG whatever the file type. If the file cannot be
            // read, the prompt is sent without it.
            messageContent.Add(ChatMessageContentPart.CreateImagePart(new BinaryData(bytes), "image/jpeg"));
          }
          catch(Exception ex)
          {
          }
        }

        UserChatMessage message = new UserChatMessage(messageContent);
        // The user message is added before the request, so a failed request leaves it in the
        // history without an answer.
        chatMessages.Add(message);

        // Get a response
        ChatCompletion completion = await chatClient.CompleteChatAsync(chatMessages);
        chatMessages.Add(new AssistantChatMessage(completion.Content));
        return (completion.Content[0].Text, completion.Usage.TotalTokenCount);
      }
      catch (Exception ex)
      {
        // Errors are returned as reply text, so they appear in the chat as a bot message.
        return ((ex.Source + " - " + ex.Message), 0);
      }
    }
  };
}
