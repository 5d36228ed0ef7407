using CutilDotNet.Translation;
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;

namespace LunaDotNet
{
  /// <summary>
  /// Interaction logic for LunaChatControl.xaml
  /// </summary>
  public partial class LunaChatControl : System.Windows.Controls.UserControl
  {
    private readonly ChatManager chatModule;

    private const string cDefaultInputText = "Frag mich etwas ...";

    // Die derzeitig verwendete Nachricht durch genereller abbilden
    private ChatMessage currentMessage;

    private string tempFile = null;

    public LunaChatControl()
    {
      // AIMGR und ChatModul laden
      InitializeComponent();
      chatModule = ChatManager.Instance;
    }

    private void MessageTextBox_GotFocus(object sender, RoutedEventArgs e)
    {
      if (MessageTextBox.Text == cDefaultInputText)
      {
        MessageTextBox.Text = string.Empty;
        MessageTextBox.Foreground = System.Windows.Media.Brushes.Black;
      }
    }

    private void MessageTextBox_LostFocus(object sender, RoutedEventArgs e)
    {
      if (string.IsNullOrWhiteSpace(MessageTextBox.Text))
      {
        MessageTextBox.Text = cDefaultInputText;
        MessageTextBox.Foreground = System.Windows.Media.Brushes.Gray;
      }
    }

    // Neue Nachricht eingeben
    private void MessageTextBox_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
    {
      if (e.Key == System.Windows.Input.Key.Return)
      {
        // ENTER gedrückt
        SendButton_Click(sender, e);
      }

      // Wenn der default Text vorhanden ist, soll er gelöscht werden
      if (MessageTextBox.Text == cDefaultInputText)
      {
        MessageTextBox.Text = String.Empty;
      }
    }

    /// <summary>
    /// Zeigt eine Message im Fenster an
    /// </summary>
    /// <param name="message"></param>
    /// <param name="userMessage"></param>
    private void DisplayMessage(ChatMessage message, bool userMessage)
    {
      var messageGrid = new System.Windows.Controls.Grid
      {
        Margin = new Thickness(5),
        HorizontalAlignment = userMessage ? System.Windows.HorizontalAlignment.Right : System.Windows.HorizontalAlignment.Left,
        MaxWidth = ChatStackPanel.ActualWidth - 60
      };

      messageGrid.ColumnDefinitions.Add(new System.Windows.Controls.ColumnDefinition { Width = GridLength.Auto });
      messageGrid.ColumnDefinitions.Add(new System.Windows.Controls.ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

      var profileImage = new System.Windows.Controls.Image
      {
        Width = 40,
        Height = 40,
        Margin = new Thickness(5),
        Source = chatModule.GetUserById(message.Sender).Avatar,
        Stretch = System.Windows.Media.Stretch.UniformToFill,
        Clip = new System.Windows.Media.EllipseGeometry(new System.Windows.Point(20, 20), 20, 20)
      };

      try
      {
        MarkdownMessage messageText = new MarkdownMessage
        {
          Markdown = message.GetFullContent(),
          Margin = new Thickness(0),
          Padding = new Thickness(0),
          BorderBackground = userMessage ? "#ffe9ebf9" : "#fff5f5f5",
          Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black),
          MaxWidth = ChatStackPanel.ActualWidth - 100
        };
        messageText.Viewer.Padding = new Thickness(0);
        messageText.Viewer.Margin = new Thickness(0);

        System.Windows.Controls.Grid.SetColumn(messageText, 1);
        System.Windows.Controls.Grid.SetColumn(profileImage, 0);
        messageGrid.Children.Add(profileImage);
        messageGrid.Children.Add(messageText);
      }
      catch (Exception e) 
      { 
      }
      // The grid is added even if building the Markdown failed, leaving an empty row.
      ChatStackPanel.Children.Add(messageGrid);

      // Scroll to the top of the new message
      messageGrid.BringIntoView();
    }

    // Handle Dateiauswahl
    private void AttachFileButton_Click(object sender, System.Windows.RoutedEventArgs e)
    {
        System.Windows.Forms.OpenFileDialog ofd = new System.Windows.Forms.OpenFileDialog();
        if (ofd.ShowDialog() != DialogResult.OK)
            return;

        // The path is kept until the next message is sent, which takes it along.
        tempFile = ofd.FileName;
    }

    /// <summary>
    /// Prüft, ob aktuell Text im Eingabefeld steht
    /// </summary>
    /// <returns></returns>
    private bool InputContainsText()
    {
      return !String.IsNullOrWhiteSpace(MessageTextBox.Text) && MessageTextBox.Text != cDefaultInputText;
    }

    /// <summary>
    /// Webseilt die Eingabe zurück
    /// </summary>
    private void ResetInputLine()
    {
      MessageTextBox.Clear();
      MessageTextBox.Text = cDefaultInputText;
      MessageTextBox.Foreground = System.Windows.Media.Brushes.Gray;
      MessageTextBox.Focus();
    }

    /// <summary>
    /// Absenden der Anfrage und anschließend das Zurücksetzen des Eingabefeldes
    /// </summary>
    private async void SendButton_Click(object sender, System.Windows.RoutedEventArgs e)
    {
      // Check, ob aktuell Text im Eingabefeld steht
      if (!InputContainsText())
        return;


      // Erstelle eine neue Nachricht als Benter
      this.currentMessage = new ChatMessage
      {
        Sender = chatModule.cUserGuid,
        Content = MessageTextBox.Text,
        FileContent = tempFile
      };
      tempFile = null;       // der Content muss weg

      // Input Line löschen
      ResetInputLine();

      // Zum aktuellen Chat hinzufügen
      chatModule.CurrentChat.Messages.Add(this.currentMessage);

      // Zeit die Nachricht im UI an
      DisplayMessage(this.currentMessage, true);

      // Anfrage in ainem neuen Thread senden
      Task.Run(() => HandleBotResponseAsync(this.currentMessage));
    }

    /// <summary>
    /// Kommunzieiert mit dem AI Thread und holt die Antwort asynchron ab
    /// </summary>
    /// <param name="userMessage"></param>
    /// <returns></returns>
    private async Task HandleBotResponseAsync(ChatMessage userMessage)
    {
      try
      {
        // Frage den aktuellen Chat bzw. AI nach einer Antwort auf die Nachricht
        var response = await chatModule.CurrentChat.SendMessageAsync(userMessage.Content, userMessage.FileContent);
        string botResponse = response.Item1;
        int tokensUsed = response.Item2;

        // Führe eine Bot Nachricht im UI aus
        var botMessage = new ChatMessage
        {
          Sender = chatModule.cLunaGuid,
          Content = botResponse,
          Tokens = tokensUsed
        };

        // Load in UI Thread
        this.Dispatcher.Invoke(() =>
        {
          chatModule.CurrentChat.Messages.Add(botMessage);
          DisplayMessage(botMessage, false);
        });

      }
      catch ( Exception ex )
      {
        // Anzeige im UI Thread
        this.Dispatcher.Invoke(() =>
        {
          System.Windows.MessageBox.Show("Error while handling bot response: " + ex.Message);
        });
      }
    }

    private void Microphone_Click(object sender, System.Windows.RoutedEventArgs e)
    {
      // Only the display is cleared. The chat messages and the model history remain.
      this.ChatStackPanel.Children.Clear();
    }


  }
}
